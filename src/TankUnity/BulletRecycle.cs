/*
 * Pools bullet GameObjects by template path. The BulletManager singleton maps each path to a
 * BulletHolder, which hands out a parked bullet or creates a new one fitted with SimpleBullet and
 * BulletRecycle. Each frame BulletRecycle checks its bullet. Once the bullet is no longer live, it
 * revives it, deactivates the object and returns it to its holder by path. Clear drops every
 * holder.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{  
    public class BulletRecycle : MonoBehaviour
    {
        public SimpleBullet mBullet;
        public string BulletTemplate = string.Empty;

        void Update()
        {
            if (!mBullet.Islive())
            {
                mBullet.Relive();
                gameObject.SetActive(false);
                BulletManager.Instance().RecycleBullet(BulletTemplate, gameObject);
            }
        }
    }

    class BulletHolder
    {
        public GameObject Template;
        private LinkedList<GameObject> mBullets = new LinkedList<GameObject>();

        public GameObject Get(string BulletTemplate)
        {
            GameObject lBullet = null;
            if (mBullets.Count > 0)
            {
                // Reuse takes the most recently returned bullet first. Only the rotation is reset,
                // so the caller sets the position.
                lBullet = mBullets.Last.Value;
                mBullets.RemoveLast();
                lBullet.SetActive(true);
                lBullet.transform.localEulerAngles = Vector3.zero;
            }
            else
            {
                lBullet = (GameObject)GameObject.Instantiate(Template);
                BulletRecycle lRecycle = lBullet.AddComponent<BulletRecycle>();
                lRecycle.mBullet = lBullet.AddComponent<SimpleBullet>();
                // The template path is stored so the bullet can find its pool again when recycled.
                lRecycle.BulletTemplate = BulletTemplate;
            }
            return lBullet;
        }

        public void Set(GameObject particle)
        {
            mBullets.AddLast(particle);
        }
    }
    public class BulletManager
    {
        private Dictionary<string, BulletHolder> mBulletTemplate = new Dictionary<string, BulletHolder>();

        private static BulletManager sManager = null;
        public static BulletManager Instance()
        {
            if(sManager == null)
            {
                // Created on the first call and kept afterward; AsynLoadScene's Start empties it
                // through Clear.
                sManager = new BulletManager();
            }
            return sManager;
        }

        public GameObject InstanceBullet(string BulletTemplate)
        {
            if (mBulletTemplate.ContainsKey(BulletTemplate))
            {
                return mBulletTemplate[BulletTemplate].Get(BulletTemplate);
            }
            // The first request for a path loads the prefab and registers a new holder for it.
            GameObject BulletPrefab = ResourceManager.LoadResource<GameObject>(BulletTemplate);
            BulletHolder lHolder = new BulletHolder();
            lHolder.Template = BulletPrefab;
            mBulletTemplate.Add(BulletTemplate, lHolder);
            return lHolder.Get(BulletTemplate);
        }

        public void RecycleBullet(string BulletTemplate, GameObject Bullet)
        {
            // After Clear, an unknown template means the deactivated bullet is not pooled again.
            if (mBulletTemplate.ContainsKey(BulletTemplate))
            {
                mBulletTemplate[BulletTemplate].Set(Bullet);
            }
        }

        public void Clear()
        {
            mBulletTemplate.Clear();
        }
    }
}
