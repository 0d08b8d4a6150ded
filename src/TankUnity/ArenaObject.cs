/*
 * Tracks placed arena objects in one static list shared by every instance. CreateDiLei builds an
 * object from a server appear message, hides it from other camps and registers it.
 * DiLeiExplosionShow and DestoryObject look objects up by mIndex. Destroy takes an object out of
 * the list and, when the removal starts on this client, reports its index to the server first.
 * ClearArenaObject only empties the list and destroys no objects.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace TankUnity
{
	public class ArenaObject : MonoBehaviour
	{
        /// <summary>
        /// Static, so entries stay until Destroy or ClearArenaObject removes them, whatever scene
        /// is loaded.
        /// </summary>
        public static List<ArenaObject> sArenaObjectList = new List<ArenaObject>();
        public int mCamp;
        public string mName;
        public int mIndex;
        public int mObjType;

        void Start()
        {
            // Needs a BoxCollider already on the object, here the one from the loaded prefab.
            // Making it a trigger means contacts raise trigger events instead of physical
            // collisions.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
        }

        public static void ClearArenaObject()
        {
            sArenaObjectList.Clear();
        }

        public static void DestoryObject(int index)
        {
            if (sArenaObjectList.Count == 0)
            {
                GameUtil.LogError("ArenaObjectList Count = 0", true);
                return;
            }
            int num = sArenaObjectList.Count;
            for (int i = 0; i < num; ++i)
            {
                if (sArenaObjectList[i].mIndex == index)
                {
                    // true marks the removal as coming from the server, so no trigger message goes
                    // back. The loop breaks at once because Destroy removes the entry from the
                    // list being walked.
                    sArenaObjectList[i].Destroy(true);
                    break;
                }
            }
        }

        public static void DiLeiExplosionShow(int mTrapIndex)
        {
            int num = sArenaObjectList.Count;
            for (int i = 0; i < num; ++i)
            {
                if (sArenaObjectList[i].mIndex == mTrapIndex)
                {
                    GameObject particle_01 = ParticleManager.Instance().InstanceParticle(
                        "particles/tank_fx_dilei/tank_fx_dilei", Vector3.zero);
                    if (particle_01 != null)
                    {
                        Vector3 pos = sArenaObjectList[i].transform.position;
                        // The effect sits 1.5 units above the object's position.
                        pos.y += 1.5f;
                        particle_01.transform.position = pos;
                        Vector3 lpos = particle_01.transform.localEulerAngles;
                        particle_01.transform.localEulerAngles = lpos;
                        particle_01.particleSystem.Play();
                    }
                    break;
                }
            }
        }

        public static void CreateDiLei(PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR_OBJ obj)
        {
            if (obj == null) return;
            GameObject go = (GameObject)GameObject.Instantiate(
                ResourceManager.LoadResource<UnityEngine.Object>("Items/DiLei"));
            // Objects of another camp than the main player's are still created and registered,
            // with their collider, but their MeshRenderer is switched off.
            if (ArenaPlayerController.GetMainPlayerController().mCamp != (int)obj.Camp)
            {
                go.GetComponent<MeshRenderer>().enabled = false;
            }
            ArenaObject ao = go.AddComponent<ArenaObject>();
            ao.mCamp = (int)obj.Camp;
            ao.mName = obj.Name;
            go.name = obj.Name;
            ao.mIndex = (int)obj.Index;
            ao.mObjType = (int)obj.ObjType;
            // Message Y and Z are swapped: pos_Z becomes Unity's vertical y, and pos_Y becomes z.
            go.transform.position = new Vector3(obj.Position.pos_X, obj.Position.pos_Z, obj.Position.pos_Y);
            sArenaObjectList.Add(ao);
        }

        public void Destroy(bool fromServer)
        {
            if (fromServer == false)
            {
                ArenaMessage.SendToServerTrigger(mIndex);
            }
            sArenaObjectList.Remove(this);
            // The list entry goes at once while the GameObject lasts another 0.1 s, so index
            // lookups stop finding it before it disappears.
            Destroy(gameObject, 0.1F);
        }
    }
}
