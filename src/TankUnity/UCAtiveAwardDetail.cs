/*
 * Fills a popup from one channel gift record and hides it when either close button is clicked.
 * Awake finds its labels and sprites by child name, Start wires the buttons, and Refresh writes
 * the title, text, item list and icon from rows of DataManager.s_ItemData keyed by id. Refresh
 * uses the fields that Awake sets, so the popup's object must have been active once before Refresh
 * is called.
 */
using UnityEngine;
using PROTO_CHANNEL_GIFT;

namespace TankUnity
{
    /// <summary>
    /// 渠道礼包的详情弹窗（OnActivityUIRefresh.UpdateActivityRefreshGift 打开）：
    /// 标题、说明、图标与礼包里的物品，任一关闭按钮把它隐藏。
    /// </summary>
    public class UCAtiveAwardDetail : MonoBehaviour
    {
        private UILabel m_Title;
        private UILabel m_Detail;
        private UILabel m_Items;
        private UISprite m_Icon;
        private UISprite m_BG;
        public GameObject mCloseButton;
        public GameObject mCloseButton2;

        void Awake()
        {
            // The prefab must have these five children with these components, because each lookup
            // result is used directly.
            m_Title = this.transform.FindChild("DName").GetComponent<UILabel>();
            m_Detail = this.transform.FindChild("DDetail").GetComponent<UILabel>();
            m_Items = this.transform.FindChild("DDetail2").GetComponent<UILabel>();
            m_Icon = this.transform.FindChild("Icon").GetComponent<UISprite>();
            m_BG = this.transform.FindChild("IconBG").GetComponent<UISprite>();
        }

        void Start()
        {
            if (mCloseButton)
            {
                UIEventListener.Get(mCloseButton).onClick = OnClickMarkClose;
            }
            if (mCloseButton2)
            {
                UIEventListener.Get(mCloseButton2).onClick = OnClickMarkClose;
            }
        }

        public void Refresh(CHANNEL_GIFT_INSTANCE gift)
        {
            m_Title.text = gift.title;
            m_Detail.text = gift.content;

            // 礼包里的物品：每行一个“名字*数量”，表里没有的物品不列
            string items = string.Empty;
            for (int i = 0; i < gift.items.Count; i++)
            {
                // Column 1 of an item's row supplies the name shown in the list.
                string[] datas = (string[])DataManager.s_ItemData[gift.items[i].id.ToString()];
                if (datas != null)
                {
                    if (items.Length > 0)
                    {
                        items += "\n";
                    }
                    items += datas[1] + "*" + gift.items[i].number;
                }
            }
            m_Items.text = items;

            string[] icon = (string[])DataManager.s_ItemData[gift.icon_id.ToString()];
            // Columns 8 and 13 of the icon's row give the sprite name and the quality, so quality
            // 3 gives QBG2. When the id has no row, the icon and frame keep whatever the previous
            // gift set.
            if (icon != null)
            {
                m_Icon.spriteName = icon[8];
                // 表里的品质从 1 开始，底框从 QBG0 开始
                m_BG.spriteName = "QBG" + (uint.Parse(icon[13]) - 1);
            }
        }

        private void OnClickMarkClose(GameObject g)
        {
            this.gameObject.SetActive(false);
        }
    }
}
