/*
 * Holds the state of a sell dialog for one item. Init shows the item and starts the sell count at
 * the whole stack, nCount. ReCount steps that count and clamps it to the range 1..nCount, and
 * RefreshCount rewrites the count and total price labels from m_SailCount. GetSailCount reads the
 * quantity back from the input label rather than from the field.
 */
using System;
using UnityEngine;
using JoyStick;

namespace TankUnity
{
    public class PackageSailPanel : MonoBehaviour
    {
        public static PackageSailPanel s_SailPanel = null;
        public static uint s_SailID;
        public ItemData m_dItemData = null;
        public int m_SailCount;
        public UILabel m_Price;
        public UILabel m_AllPrice;
        public UISprite m_Icon;
        public UILabel m_Count;
        public UILabel m_InputCount;
        public UILabel m_Detail;
        public UISprite m_IconBG;
        public UILabel m_IName;
        public UILabel m_Level;

        public uint GetSailCount()
        {
            // The text before the first "|" is parsed; with no "|" the whole text is used, and a
            // "|" at index 0 yields 1. For example, "12|" gives 12. uint.Parse throws if what
            // remains is not a non-negative integer.
            int isplitInput = m_InputCount.text.IndexOf("|");
            string spliting = string.Empty;
            if (isplitInput > 0)
            {
                spliting = m_InputCount.text.Substring(0, isplitInput);
            }
            else if (isplitInput < 0)
            {
                spliting = m_InputCount.text.Substring(0, m_InputCount.text.Length);
            }
            else
            {
                spliting = "1";
            }
            return uint.Parse(spliting.Trim());
        }

        public void RefreshCount(bool reInput)
        {
            m_Count.text = m_SailCount + string.Empty;
            // Total is the unit sell price times m_SailCount; for example, 30 × 4 shows 120.
            m_AllPrice.text = string.Empty +  m_dItemData.sailPrice*m_SailCount;
            // Passing false updates the count and total but keeps whatever the input label
            // currently shows.
            if(reInput)
                m_InputCount.text = m_SailCount+string.Empty;
        }
        public void Init(ItemData data)
        {
            m_dItemData = data;
            m_Icon.spriteName = data.icon;
            m_Icon.color = Color.white;
            m_IconBG.color = Color.white;
            m_Icon.MakePixelPerfect();
            
            if (data.icon.Equals("38") || data.icon.Equals("39") || data.icon.Equals("40"))
            {
               m_IconBG.spriteName = "QBG3";
            }
            else
            {
               m_IconBG.spriteName = "QBG4";
            }
            
            m_Price.text = string.Empty + data.sailPrice;
            m_AllPrice.text = string.Empty + data.sailPrice * data.nCount;
            m_Count.text = data.nCount + string.Empty;
            m_InputCount.text = data.nCount + string.Empty;
            m_Detail.text = data.detail;
            // The starting count is the whole stack, which matches the input label set above.
            m_SailCount = (int)data.nCount;
            m_IName.text = data.name;
        }
        public void ReCount(SaiLButtonType type)
        {
            // LeftType increases the count and any other type decreases it. For example, with
            // nCount 5 and count 5, Left keeps 5; with count 1, a decrease keeps 1.
            if (type == SaiLButtonType.LeftType)
            {
                m_SailCount++;
                if (m_SailCount >= m_dItemData.nCount)
                    m_SailCount = (int)m_dItemData.nCount;
            }
            else
            {
                m_SailCount --;
                if (m_SailCount <= 1)
                    m_SailCount = 1;
            }
            // Passes true so the input label is rewritten to the clamped count.
            RefreshCount(true);
        }

    }
}
