/*
 * Holds per-tank player records keyed by tank index, on a GameObject kept across scene loads until
 * DestorySelf clears the records and destroys it. SetPlayer is the only method that adds a record;
 * the other setters only change fields of a record that already exists.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace TankUnity
{
    public class ArenaPlayerInfo : MonoBehaviour
    {
        public class PlayerInfo
        {
            public string Name = string.Empty;
            public int Camp;
            public string TankName = string.Empty;
            public int TankType;
            public int State;
            public float Prograss;
            public int Level;
            public uint Evolution;
        }
        private Dictionary<int, PlayerInfo> Infos = new Dictionary<int, PlayerInfo>();

        /// <summary>
        /// Made by the message that loads the battle scene, in the same frame: kept from Awake, since
        /// the level changes before this object's Start.
        /// </summary>
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        void Start()
        {
            transform.position = new Vector3(0.01f, 0.98f, 20f);
        }

        public void DestorySelf()
        {
            Infos.Clear();
            Destroy(gameObject);
        }

        public Dictionary<int, PlayerInfo> GetInfo()
        {
            // Returns the live dictionary, not a copy, so callers see later updates and can change
            // it.
            return Infos;
        }

        public PlayerInfo GetInfo(int nIndex)
        {
            // The indexer throws KeyNotFoundException for an index that no SetPlayer call has
            // added.
            return Infos[nIndex];
        }

        public void SetPlayer(int TankIndex, string Name, int Camp, int TankType, string TankName, uint m_Evolution)
        {
            PlayerInfo pInfo = null;
            // An existing record is reused, so State, Prograss and Level set earlier survive a
            // repeated SetPlayer call for the same tank.
            if (Infos.ContainsKey(TankIndex))
            {
                pInfo = Infos[TankIndex];
            }
            else
            {
                pInfo = new PlayerInfo();
                Infos.Add(TankIndex, pInfo);
            }
            pInfo.Name = Name;
            pInfo.Camp = Camp;
            pInfo.TankType = TankType;
            pInfo.TankName = TankName;
            pInfo.Evolution = m_Evolution;
        }

        public void SetCamp(int TankIndex, int Camp)
        {
            // An unknown index is ignored silently, here and in SetState, SetProgress and
            // SetLevel, so SetPlayer has to run first.
            if (Infos.ContainsKey(TankIndex))
            {
                Infos[TankIndex].Camp = Camp;
            }
        }

        public void SetState(int TankIndex, int State)
        {
            if (Infos.ContainsKey(TankIndex))
            {
                Infos[TankIndex].State = State;
            }
        }

        public void SetProgress(int TankIndex, uint Progress)
        {
            if (Infos.ContainsKey(TankIndex))
            {
                // The unsigned progress is stored in the float field Prograss.
                Infos[TankIndex].Prograss = Progress;
            }
        }

        public void SetLevel(int TankIndex, uint Level)
        {
            if (Infos.ContainsKey(TankIndex))
            {
                Infos[TankIndex].Level = (int)Level;
            }
        }
    }
}
