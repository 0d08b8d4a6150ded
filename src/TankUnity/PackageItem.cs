/*
 * Shows one ItemData in a pooled item view. Init stores the data, fills the icon, background and
 * count, and clears the pressed highlight; the getters let callers read the data or sprites. Child
 * references not set in the editor are looked up by name the first time they are needed.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 道具格: one item of the package, shop, use or depot list (m_type): its icon, the
    /// icon's background by quality, the count, and the pressed highlight.
    /// </summary>
    public class PackageItem : MonoBehaviour
    {
        public ItemType m_type;
        public UISprite m_Icon;
        public UISprite m_IconBg;
        public UILabel m_Count;
        public GameObject m_Pressed;
        private ItemData mData;

        /// <summary>
        /// Fills only the references that are still null, from children named Icon, IconBg and
        /// Count. A missing child leaves its reference null, and every later use skips it;
        /// m_Pressed is never looked up.
        /// </summary>
        private void FindParts()
        {
            if (m_Icon == null)
            {
                Transform lIcon = transform.FindChild("Icon");
                m_Icon = lIcon != null ? lIcon.GetComponent<UISprite>() : null;
            }
            if (m_IconBg == null)
            {
                Transform lBg = transform.FindChild("IconBg");
                m_IconBg = lBg != null ? lBg.GetComponent<UISprite>() : null;
            }
            if (m_Count == null)
            {
                Transform lCount = transform.FindChild("Count");
                m_Count = lCount != null ? lCount.GetComponent<UILabel>() : null;
            }
        }

        public void Init(ItemData Data, ItemType Type)
        {
            FindParts();
            // Holds the caller's object, not a copy, so later changes to it show up through
            // GetData.
            mData = Data;
            m_type = Type;
            if (m_Icon != null)
            {
                m_Icon.spriteName = Data.icon;
            }
            if (m_IconBg != null)
            {
                m_IconBg.spriteName = TankEnums.PartBgColorName(Data.level);
            }
            if (m_Count != null)
            {
                // Counts of 0 and 1 show no number; a count of 5 shows "5".
                m_Count.text = Data.nCount > 1 ? Data.nCount.ToString() : string.Empty;
            }
            // A view reused from the pool may still be highlighted, so the highlight is cleared.
            SetPressed(false);
        }

        public ItemData GetData()
        {
            return mData;
        }

        public UISprite GetIcon()
        {
            FindParts();
            return m_Icon;
        }

        public UISprite GetIconBg()
        {
            FindParts();
            return m_IconBg;
        }

        public void SetPressed(bool Pressed)
        {
            if (m_Pressed != null)
            {
                m_Pressed.SetActive(Pressed);
            }
        }
    }
}
