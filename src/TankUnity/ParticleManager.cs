/*
 * Pools particle effects by resource path. ParticleManager maps each path to a ParticleHolder that
 * keeps the loaded template and a stack of spare instances. InstanceParticle loads the template on
 * the first request for a path and asks the holder for an instance. Each new instance gets a
 * ParticleRecycle component, which returns the object through RecycleParticle once its root system
 * has no live particles. There the object is reset, stopped, deactivated and pushed back onto the
 * stack for reuse.
 */
using UnityEngine;
using System.Collections.Generic;
namespace TankUnity
{
    class ParticleHolder
    {
        public GameObject Template;

        /// <summary>
        /// Works as a stack: Set appends at the end and Get takes from the end, so the most
        /// recently recycled instance is reused first.
        /// </summary>
        LinkedList<GameObject> Particles = new LinkedList<GameObject>();

        public GameObject Get(string ParticleTemplate, Vector3 Position)
        {
            GameObject Particle = null;
            // Unity's null check is true for destroyed objects. This loop only trims from the end,
            // so a destroyed object further down stays in the list until it reaches the end.
            while (Particles.Count > 0 && Particles.Last.Value == null)
            {
                Particles.RemoveLast();
            }
            if (Particles.Count > 0)
            {
                // Destroyed pooled objects are dropped from the list above before one is taken.
                Particle = Particles.Last.Value;

                if (Particle != null)
                {
                    Particles.RemoveLast();

                    // Rewinding to time zero and calling Play(true) restarts the child systems as
                    // well, before the object is shown again.
                    Particle.particleSystem.time = 0;
                    Particle.particleSystem.Play(true);

                    Particle.SetActive(true);
                }
            }
            else
            {
                // The pool is empty, so a fresh copy is made. ParticleRecycle is added only here,
                // so each instance gets exactly one and keeps it through every reuse.
                Particle = (GameObject)Object.Instantiate(Template);

                ParticleRecycle Recycle = Particle.AddComponent<ParticleRecycle>();

                Recycle.ParticleTemplate = ParticleTemplate;
                
                // With the optimize setting on, each child system's emission rate and maximum
                // particle size are halved once, at creation. Reused instances keep the halved
                // values.
                if (QualitySetter.OptimizePlatform())
                {
                    ParticleSystem[] parSystems = Particle.GetComponentsInChildren<ParticleSystem>();

                    for (int i = 0; i < parSystems.Length; i++)
                    {
                        parSystems[i].emissionRate = parSystems[i].emissionRate * 0.5f;
                    }
                    ParticleSystemRenderer[] parSystemsR = Particle.GetComponentsInChildren<ParticleSystemRenderer>();

                    for (int i = 0; i < parSystemsR.Length; i++)
                    {
                        parSystemsR[i].maxParticleSize = parSystemsR[i].maxParticleSize * 0.5f;
                    }
                }
            }

            if (Particle != null)
            {
                // The position is applied to both reused and newly created instances.
                Particle.transform.position = Position;
            }

            return Particle;
        }

        public void Set(GameObject particle)
        {
            Particles.AddLast(particle);
        }
    }

    public class ParticleRecycle : MonoBehaviour
    {
        public string ParticleTemplate = string.Empty;

        void Update()
        {
            // IsAlive(false) checks only the root system. RecycleParticle deactivates the object,
            // which stops this Update, so the object is handed back once per use.
            if (!particleSystem.IsAlive(false))
            {
                ParticleManager.Instance().RecycleParticle(ParticleTemplate, gameObject);
            }
        }
    }

    public class ParticleManager
    {
        Dictionary<string, ParticleHolder> mParticleTemplate = new Dictionary<string, ParticleHolder>();

        private static ParticleManager sManager = null;

        public static ParticleManager Instance()
        {
            if (sManager == null)
                sManager = new ParticleManager();
            return sManager;
        }

        public GameObject InstanceParticle(string ParticleTemplate, Vector3 Position)
        {
            if (mParticleTemplate.ContainsKey(ParticleTemplate))
            {
                // The path is passed on so that any new instance records where to return.
                return mParticleTemplate[ParticleTemplate].Get(ParticleTemplate, Position);
            }
            else
            {
                GameObject Particle = ResourceManager.LoadResource<GameObject>(ParticleTemplate);

                // A template without a root ParticleSystem is not cached, so every later request
                // for that path loads it and logs the error again.
                if (Particle != null && Particle.particleSystem != null)
                {
                    ParticleHolder Holder = new ParticleHolder();
                    Holder.Template = Particle;
                    mParticleTemplate.Add(ParticleTemplate, Holder);

                    return Holder.Get(ParticleTemplate, Position);
                }
                else
                {
                    GameUtil.LogError("Particle : " + ParticleTemplate + " NOT found!!!", true);
                }
            }

            return null;
        }

        static void ResetParticles(GameObject Par)
        {
            ParticleSystem[] Pss = Par.GetComponentsInChildren<ParticleSystem>();

            int Count = 0;

            while (Count < Pss.Length)
            {
                Pss[Count].time = 0;//不不然第二次读取时特效不出现在1秒左右，原因不确定
                ++Count;
            }
        
        }

        public void RecycleParticle(string ParticleTemplate, GameObject particle)
        {
            // If the path is unknown, the object is left active and is not pooled.
            if (mParticleTemplate.ContainsKey(ParticleTemplate))
            {
                ResetParticles(particle);

                particle.particleSystem.Stop(true);
                particle.SetActive(false);

                mParticleTemplate[ParticleTemplate].Set(particle);

            }
        }

        public void Clear()
        {
            // Drops every holder along with its template and pooled references. The pooled objects
            // themselves are not destroyed, and later requests load their templates again.
            mParticleTemplate.Clear();
        }
    }
}
