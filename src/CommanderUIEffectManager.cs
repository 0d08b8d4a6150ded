/*
 * Plays one-shot particle effects as children of the object this component sits on, and hides them
 * once they stop. Start publishes the instance through the static manager field, so
 * GetCurrentUIEffectManager returns null until then. PlayEffec reuses a child that has the
 * effect's name or instantiates a new one, then adds it to the cache that Update scans every
 * frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using TankUnity;

public class CommanderUIEffectManager : MonoBehaviour
{
    #region 公共的成员变量
    public static CommanderUIEffectManager manager;
    #endregion 公共的成员变量

    #region 私有的成员变量
    /// <summary>
    /// Each effect object is added once. Entries stay in the list and are reactivated by later
    /// PlayEffec calls.
    /// </summary>
    private List<GameObject> particleCache;
    #endregion 私有的成员变量

    #region 公共的成员函数

    public static CommanderUIEffectManager GetCurrentUIEffectManager()
    {
        return manager;
    }

    #endregion 公共的成员函数
    #region MonoBehavior函数

    void Start()
    {
        manager = this;
        particleCache = new List<GameObject>();
    }

    void Update()
    {
        for (int ii = 0; ii < particleCache.Count; ii++)
        {
            if (particleCache[ii].particleSystem.isStopped)
            {
                particleCache[ii].SetActive(false);
            }
        }
    }
    #endregion // MonoBehaviour    

    public void PlayEffec(string effectName, string effectFile = "")
    {
        Transform child = this.gameObject.transform.FindChild(effectName);
        GameObject particle = child != null ? child.gameObject : null;
        if (particle == null)
        {            
            string particlePath = string.IsNullOrEmpty(effectFile) ? effectName : effectFile;
            particle = ParticleManager.Instance().InstanceParticle(particlePath, Vector3.zero);
            particle.transform.parent = this.gameObject.transform;
            // The effect is fetched again by effectName, so the instantiated object has to end up
            // as a child with exactly that name.
            particle = this.gameObject.transform.FindChild(effectName).gameObject;
        }
        particle.SetActive(true);
        particle.particleSystem.loop = false;
        particle.particleSystem.Play(true);
        if (!particleCache.Contains(particle))
        {
            particleCache.Add(particle);
        }
    }
}
