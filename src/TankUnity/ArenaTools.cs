/*
 * Turns a pickup into a trigger. When an object on layer 8 enters it, it plays the main player's
 * pickup feedback, sends the index to the server, shows any tip text and clears the item. Once
 * bDestory is set, Update lifts the object for mCurTime seconds and then destroys it.
 */
using System;
using UnityEngine;

namespace TankUnity
{
	public class ArenaTools : MonoBehaviour
	{
		public int Index;
		public float mCurTime = 1.0f;
        public bool bDestory;
        public int mStdID;

        void Start()
        {
            gameObject.AddComponent<BoxCollider>().isTrigger = true;
        }

        void Update()
        {
            if (bDestory == true)
            {
                // At 2 units per second and the default 1.0 s, the object rises about 2 units
                // before it is destroyed.
                mCurTime -= Time.deltaTime;

                Vector3 lPosition = transform.position;
                lPosition.y += Time.deltaTime * 2.0f;
                transform.position = lPosition;

                if (mCurTime < 0)
                {
                    Destroy(gameObject);
                }
            }
        }

        void OnTriggerEnter(Collider collision)
        {
            if (collision.gameObject.layer != 8) return;
            ArenaPlayerController.GetMainPlayerController().PlayGetTools();
            ArenaMessage.SendToServerTouchTrigger((uint)Index);
            string showTriggerTip = FlyDropItem.GetTriggerTips(Index);
            if (!string.IsNullOrEmpty(showTriggerTip))
            {
                UIHero hero = ArenaPlayerController.GetHeroUI();
                if (hero != null)
                {
                    hero.OnShowEffectName("[ff6000]" + showTriggerTip);
                }
            }
            // The item is cleared after its tip has been read, because GetTriggerTips looks it up
            // by the same Index.
            FlyDropItem.ClearItem(Index);
        }
    }
}
