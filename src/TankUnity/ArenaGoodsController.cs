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

        private static OnClickFire FindButton(string ItemID)
        {
            for (int i = 0; i < sFireButtons.Count; i++)
            {
                OnClickFire lButton = sFireButtons[i];
                if (lButton != null && lButton.good != null && lButton.good.id == ItemID)
                {
                    return lButton;
                }
            }
            return null;
        }

        /// <summary>
        /// Without a list every item button is emptied.
        /// </summary>
        public static void Init(List<TArenaItem> Items)
        {
            List<OnClickFire> lButtons = ItemButtons();
            for (int i = 0; i < lButtons.Count; i++)
            {
                OnClickFire lButton = lButtons[i];
                if (Items == null || i >= Items.Count)
                {
                    lButton.DeleteIcon();
                    continue;
                }
                TArenaItem lItem = Items[i];
                ArenaGood lGood = new ArenaGood();
                lGood.id = lItem.ItemID;
                lGood.resID = (int)lItem.StdID;
                lGood.type = (int)lItem.Type;
                lGood.count = (int)lItem.Count;
                lGood.cooltime = lItem.CD / 1000f;
                lButton.gameObject.SetActive(true);
                lButton.good = lGood;
                lButton.enable = true;
                lButton.SetIcon(lItem.Icon, lGood.count, lItem.Name);
            }
        }

        /// <summary>
        /// A new count for an item; a count of 0 or less empties its button.
        /// </summary>
        public static void UpdateGoods(string ItemID, int Count)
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

        public static void DeleteGoods(string ItemID)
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
