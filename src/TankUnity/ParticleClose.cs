/*
 * Deactivates the assigned particle system's object once it has stopped playing and has no live
 * particles. An object that is already inactive is left alone.
 */
using UnityEngine;

namespace TankUnity
{
    public class ParticleClose : MonoBehaviour
    {
        public ParticleSystem sSystem;

        void Update()
        {
            if (sSystem.isPlaying)
            {
                return;
            }

            if (sSystem.IsAlive())
            {
                return;
            }

            if (!sSystem.gameObject.activeSelf)
                return;
            sSystem.gameObject.SetActive(false);
        }
    }
}
