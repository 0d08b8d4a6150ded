/*
 * Creates two particle objects and one bullet object once, when the component wakes, places them
 * at the world origin and leaves them inactive. Particle paths go through ParticleManager and the
 * bullet path through BulletManager. The public fields keep the results for other code to use.
 */
using UnityEngine;

namespace TankUnity
{
    public class PreloadObject: MonoBehaviour
    {
        public GameObject ZhaLanSmoke;
        public GameObject ZiDanSmoke;
        public GameObject ZiDanObject;
        private Vector3 InitPosition = new Vector3(0, 0, 0);
        void Awake()
        {
            ZhaLanSmoke = InitProloadObject("particles/tk_fx_tongyong_zhalanyanche/tk_fx_tongyong_zhalanyanche", 0);
            ZiDanSmoke = InitProloadObject("particles/tk_fx_zhadanbaozha/tk_fx_zhadanbaozha", 0);
            ZiDanObject = InitProloadObject("bullets/bulletPrefab", 1);
        }
        /// <summary>
        /// m_type 0 creates a particle at InitPosition, and 1 creates a bullet and then moves it
        /// there; any other value returns null.
        /// </summary>
        GameObject InitProloadObject(string m_path, int m_type)
        {
            GameObject objParticle = null;
            if (m_type == 0)
            {
                objParticle = ParticleManager.Instance().InstanceParticle(m_path, InitPosition);
            }
            else if (m_type == 1)
            {
                objParticle = BulletManager.Instance().InstanceBullet(m_path);
                objParticle.transform.position = InitPosition;
            }
            if (objParticle != null)
            {
                objParticle.SetActive(false);
            }
            return objParticle;
        }

    }
}
