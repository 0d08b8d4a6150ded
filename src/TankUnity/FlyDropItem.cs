/*
 * Finds a dropped item by its scene object name, reads its ArenaTools standard id and returns that
 * item's name column, or an empty string at any missing step; ClearItem hands removal to AirPlane.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 空投物品（AirPlane 投下、名为 "DropItem_" + 战场序号 的 ArenaTools）被捡起时：
    /// 提示捡到的物品名（物品表第 1 列），并让它升起消失。
    /// </summary>
    public static class FlyDropItem
    {
        public static string GetTriggerTips(int Index)
        {
            GameObject Obj = GameObject.Find("DropItem_" + Index);
            if (Obj == null)
            {
                return string.Empty;
            }
            ArenaTools Tools = Obj.GetComponent<ArenaTools>();
            if (Tools == null || DataManager.s_ItemData == null)
            {
                return string.Empty;
            }
            // The item table is keyed by the id as text, hence the empty-string concatenation; a
            // row shorter than two columns gives an empty tip.
            string[] Data = DataManager.s_ItemData[Tools.mStdID + string.Empty] as string[];
            if (Data == null || Data.Length < 2)
            {
                return string.Empty;
            }
            return Data[1];
        }

        public static void ClearItem(int Index)
        {
            AirPlane.DisappearItem(Index);
        }
    }
}
