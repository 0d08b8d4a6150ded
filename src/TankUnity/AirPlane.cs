/*
 * Moves the supply plane in a straight line and tracks dropped items in two static maps shared by
 * all callers. sItems holds items by arena index, and sPending holds items that stay hidden until
 * their show time. StartFly activates the plane, and Update moves it from mFrom to mTo and hides
 * it on arrival. Update also calls ShowPending to reveal items that are due. DropItem,
 * DisappearItem and Clear are static and change the maps directly.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 空投: the supply plane of the arena scene flies from one point to another, and the items
    /// it drops lie on the ground as ArenaTools pickups (by arena index) until taken or removed.
    /// </summary>
    public class AirPlane : MonoBehaviour
    {
        private static AirPlane sInstance = null;
        /// <summary>
        /// Live items by arena index, one per index, so a new drop at an index already in use
        /// replaces the old item.
        /// </summary>
        private static Dictionary<int, ArenaTools> sItems = new Dictionary<int, ArenaTools>();
        /// <summary>
        /// Hidden items, each with the Time.time at which it should appear.
        /// </summary>
        private static Dictionary<GameObject, float> sPending = new Dictionary<GameObject, float>();

        private Vector3 mFrom;
        private Vector3 mTo;
        private float mFlyTime;
        private float mCurTime;
        private bool mFlying = false;

        public static AirPlane Instance()
        {
            return sInstance;
        }

        void Awake()
        {
            sInstance = this;
        }

        void OnDestroy()
        {
            if (sInstance == this)
            {
                sInstance = null;
            }
        }

        public void StartFly(Vector3 From, Vector3 To, float FlyTime, int Camp)
        {
            mFrom = From;
            mTo = To;
            mFlyTime = FlyTime;
            mCurTime = 0.0f;
            mFlying = true;
            transform.position = From;
            // Aiming is skipped when both points are the same, because LookRotation needs a
            // non-zero direction.
            if ((To - From).sqrMagnitude > 0.0f)
            {
                transform.rotation = Quaternion.LookRotation(To - From);
            }
            gameObject.SetActive(true);
        }

        void Update()
        {
            ShowPending();
            if (!mFlying)
            {
                return;
            }
            mCurTime += Time.deltaTime;
            // Progress runs from 0 to 1. With FlyTime 4 and 1 second gone, the plane is a quarter
            // of the way. A FlyTime of 0 or less puts it at the end on the first Update.
            float lFactor = mFlyTime > 0.0f ? Mathf.Clamp01(mCurTime / mFlyTime) : 1.0f;
            transform.position = Vector3.Lerp(mFrom, mTo, lFactor);
            if (lFactor >= 1.0f)
            {
                mFlying = false;
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The pickup model of StdID shows at Position after Delay seconds.
        /// </summary>
        public static void DropItem(int Index, int StdID, Vector3 Position, float Delay, int ObjType, int Camp)
        {
            // Retiring any item already at this index keeps sItems to one object per index.
            DisappearItem(Index);
            GameObject lTemplate = ResourceManager.LoadResource<GameObject>("arena/DropItem_" + StdID);
            // If there is no prefab for StdID, a bare GameObject is used and ArenaTools is added
            // below. For example, StdID 12 and Index 3 load arena/DropItem_12 and name the object
            // DropItem_3.
            GameObject lObj = lTemplate != null ? (GameObject)Instantiate(lTemplate) : new GameObject();
            lObj.name = "DropItem_" + Index;
            lObj.transform.position = Position;
            ArenaTools lTools = lObj.GetComponent<ArenaTools>();
            if (lTools == null)
            {
                lTools = lObj.AddComponent<ArenaTools>();
            }
            lTools.Index = Index;
            lTools.mStdID = StdID;
            sItems[Index] = lTools;
            // Without the plane in the scene nothing counts the delay, so the item shows at once.
            if (Delay > 0.0f && sInstance != null)
            {
                lObj.SetActive(false);
                // For example, Delay 2 at Time.time 10 keeps the item hidden until Time.time 12.
                sPending[lObj] = Time.time + Delay;
            }
        }

        private static void ShowPending()
        {
            // Due items are gathered first because a Dictionary cannot change while it is being
            // enumerated. Keys whose objects were destroyed compare equal to null under Unity and
            // are dropped as well.
            List<GameObject> lDue = new List<GameObject>();
            foreach (KeyValuePair<GameObject, float> lPair in sPending)
            {
                if (lPair.Key == null || Time.time >= lPair.Value)
                {
                    lDue.Add(lPair.Key);
                }
            }
            for (int i = 0; i < lDue.Count; i++)
            {
                sPending.Remove(lDue[i]);
                if (lDue[i] != null)
                {
                    lDue[i].SetActive(true);
                }
            }
        }

        /// <summary>
        /// The item rises and vanishes (ArenaTools.bDestory).
        /// </summary>
        public static void DisappearItem(int Index)
        {
            ArenaTools lTools;
            if (sItems.TryGetValue(Index, out lTools))
            {
                sItems.Remove(Index);
                if (lTools != null)
                {
                    // A still-hidden item is taken off the pending list and shown so that its
                    // vanish can play. The object itself is not destroyed here.
                    sPending.Remove(lTools.gameObject);
                    lTools.gameObject.SetActive(true);
                    lTools.bDestory = true;
                }
            }
        }

        public static void Clear()
        {
            // Destroys every tracked item, including hidden ones because they are also in sItems,
            // then empties both maps. The plane itself is left alone.
            foreach (ArenaTools lTools in sItems.Values)
            {
                if (lTools != null)
                {
                    Destroy(lTools.gameObject);
                }
            }
            sItems.Clear();
            sPending.Clear();
        }
    }
}
