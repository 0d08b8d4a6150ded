using System.Collections.Generic;
using PROTO_ARENA_ITEM;

namespace TankUnity
{
    /// <summary>
    /// The battle's item buttons (every OnClickFire registers itself) and the items the arena
    /// server hands out: the n-th item of the list goes on the n-th item button.
    /// </summary>
    public static class ArenaGoodsController
    {
        public static List<OnClickFire> sFireButtons = new List<OnClickFire>();

        private static List<OnClickFire> ItemButtons()
        {
            List<OnClickFire> lButtons = new List<OnClickFire>();
            for (int i = 0; i < sFireButtons.Count; i++)
            {
                if (sFireButtons[i] != null && sFireButtons[i].type != ArenaGood.sAttack)
                {
                    lButtons.Add(sFireButtons[i]);
                }
            }
            lButtons.Sort(delegate(OnClickFire a, OnClickFire b) { return a.type.CompareTo(b.type); });
            return lButtons;
        }

        private static OnClickFire FindButton(uint ItemID)
        {
            string lID = ItemID.ToString();
            for (int i = 0; i < sFireButtons.Count; i++)
            {
                OnClickFire lButton = sFireButtons[i];
                if (lButton != null && lButton.good != null && lButton.good.id == lID)
                {
                    return lButton;
                }
            }
            return null;
        }

        /// <summary>
        /// The item's name from the item table (DataManager.s_ItemData, column 1).
        /// </summary>
        private static string ItemName(uint ItemID)
        {
            string[] lRow = DataManager.s_ItemData[ItemID.ToString()] as string[];
            return lRow != null && lRow.Length > 1 ? lRow[1] : string.Empty;
        }

        /// <summary>
        /// Items are fired by the own tank (sTool); their cooldown is the battle's shared one and
        /// their icon is named by their id. Without a list every item button is emptied. The fire
        /// button gets its shot, cooled as long as the own tank's gun.
        /// </summary>
        public static void Init(List<TSM_ITEM_UPDATE> Items)
        {
            for (int i = 0; i < sFireButtons.Count; i++)
            {
                OnClickFire lFire = sFireButtons[i];
                if (lFire != null && lFire.type == ArenaGood.sAttack && lFire.good == null)
                {
                    ArenaGood lShot = new ArenaGood();
                    lShot.type = ArenaGood.sAttack;
                    lShot.count = 1;
                    ArenaPlayerController lPlayer = ArenaPlayerController.GetMainPlayerController();
                    lShot.cooltime = lPlayer != null ? lPlayer.GetCachedPlayer().mTankInfo.FireCoolTime : new TankDataInfo().FireCoolTime;
                    lFire.good = lShot;
                    lFire.enable = true;
                }
            }
            List<OnClickFire> lButtons = ItemButtons();
            for (int i = 0; i < lButtons.Count; i++)
            {
                OnClickFire lButton = lButtons[i];
                if (Items == null || i >= Items.Count || Items[i].Count == 0)
                {
                    lButton.DeleteIcon();
                    continue;
                }
                TSM_ITEM_UPDATE lItem = Items[i];
                ArenaGood lGood = new ArenaGood();
                lGood.id = lItem.ItemID.ToString();
                lGood.resID = (int)lItem.ItemID;
                lGood.type = ArenaGood.sTool;
                lGood.count = (int)lItem.Count;
                lGood.cooltime = OnClickFire.mCommonCoolTotalTime;
                lButton.gameObject.SetActive(true);
                // a button DeleteIcon emptied shows its icon, count, name and cooldown mark again
                foreach (UnityEngine.Transform lPart in lButton.GetComponentsInChildren<UnityEngine.Transform>(true))
                {
                    if (lPart.name == "Icon" || lPart.name == "Label" || lPart.name == "Name" || lPart.name == "Foreground")
                    {
                        lPart.gameObject.SetActive(true);
                    }
                }
                lButton.good = lGood;
                lButton.enable = true;
                lButton.SetIcon(lGood.resID.ToString(), lGood.count, ItemName(lItem.ItemID));
            }
        }

        /// <summary>
        /// A new count for an item; a count of 0 or less empties its button.
        /// </summary>
        public static void UpdateGoods(uint ItemID, int Count)
        {
            OnClickFire lButton = FindButton(ItemID);
            if (lButton == null)
            {
                return;
            }
            if (Count <= 0)
            {
                lButton.DeleteIcon();
                return;
            }
            lButton.good.count = Count;
            lButton.SetCount(Count);
        }

        public static void DeleteGoods(uint ItemID)
        {
            OnClickFire lButton = FindButton(ItemID);
            if (lButton != null)
            {
                lButton.DeleteIcon();
            }
        }

        /// <summary>
        /// The use-item flag greys the item buttons out and stops them.
        /// </summary>
        public static void SetGoodsCanUse(bool CanUse)
        {
            for (int i = 0; i < sFireButtons.Count; i++)
            {
                OnClickFire lButton = sFireButtons[i];
                if (lButton == null || lButton.type == ArenaGood.sAttack || lButton.good == null)
                {
                    continue;
                }
                lButton.enable = CanUse;
                if (CanUse)
                {
                    lButton.SetWhite();
                }
                else
                {
                    lButton.SetGray();
                }
            }
        }

        /// <summary>
        /// At the end of a battle the buttons are gone with their scene.
        /// </summary>
        public static void Clear()
        {
            sFireButtons.Clear();
        }
    }
}
