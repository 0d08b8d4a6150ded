/*
 * Fills one award slot of a task item. Awake caches the child widgets; Init picks gold or blue
 * button sprites by type and reads the item's icon, name, detail text and quality from the
 * DataManager.s_ItemData row keyed by the icon id. A click passes that id to the live
 * OnTaskUIRefresh to open its detail popup.
 */
using PMessage;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 任务奖励ItemUI脚本
    /// </summary>
    public class TaskAwardItem : MonoBehaviour
    {
        //ui对象初始化
        private UIImageButton itemIma;
        private UISprite itemBG;
        private UISprite itemIconBG;
        private UILabel itemCount;
        private UISprite itemIcon;

        //xml数据配置ui
        private int mIcon;
        private string mName;
        private string detail1;
        private string detail2;
        private string resID;
        private uint mQuality;

        //奖励初始化
        private void Awake()
        {
            if (!itemIma)
            {
                itemIma = transform.GetComponent<UIImageButton>();
            }
            if (!itemBG)
            {
                itemBG = transform.FindChild("baseBG").GetComponent<UISprite>();
            }
            if (!itemIconBG)
            {
                itemIconBG = transform.FindChild("IconBG").GetComponent<UISprite>();
            }
            if (!itemCount)
            {
                itemCount = transform.FindChild("Count").GetComponent<UILabel>();
            }
            if (!itemIcon)
            {
                itemIcon = transform.FindChild("Icon").GetComponent<UISprite>();
            }

        }
        
        //奖励初始化
        public void Init(uint iconId, uint count, uint type)
        {
            // Types 9 and above get the gold sprite set; all lower types get blue.
            if (type >= 9)
            {
                //金色APP
                //砖石、金币、声望
                itemBG.spriteName = "TAwardItemGoldUp";
                itemIma.normalSprite = "TAwardItemGoldDown";
                itemIma.hoverSprite = "TAwardItemGoldDown";
                itemIma.pressedSprite = "TAwardItemGoldDown";
                itemIma.disabledSprite = "TAwardItemGoldUp";
                //金色完了
            }
            else
            {
                //蓝色APP
                itemBG.spriteName = "TAwardItemUp";
                itemIma.normalSprite = "TAwardItemUp";
                itemIma.hoverSprite = "TAwardItemDown";
                itemIma.pressedSprite = "TAwardItemDown";
                itemIma.disabledSprite = "TAwardItemUp";
                //道具、战纹等
                //蓝色完了
            }
            resID = iconId.ToString();
            // The config row is a string array: column 8 is the icon, 1 the name, 2 and 3 the
            // detail texts, and 13 the quality. An empty icon or quality column keeps the previous
            // mIcon or mQuality.
            string[] tConfig = (string[])DataManager.s_ItemData[resID];

            if (tConfig != null)
            {
                if (!string.IsNullOrEmpty(tConfig[8]))
                {
                    mIcon = int.Parse(tConfig[8]);
                }
                mName = tConfig[1];
                detail1 = tConfig[2];
                detail2 = tConfig[3];
                if (!string.IsNullOrEmpty(tConfig[13]))
                {
                    mQuality = uint.Parse(tConfig[13]);
                }
                if (itemIcon)
                {
                    itemIcon.spriteName = mIcon.ToString();
                }
                if (itemIconBG)
                {
                    // The background is chosen by quality minus one; quality 3 gives "QBG2".
                    itemIconBG.spriteName = "QBG" + (mQuality - 1);
                }
            }
            if (itemCount)
            {
                // Shows the count as, for example, "X5".
                itemCount.text = "X" + count.ToString();
            }
        }

        //条目点击
        private void OnClick()
        {
            // The click does nothing when no task panel instance is live.
            if (OnTaskUIRefresh.mIns)
            {
                OnTaskUIRefresh.mIns.ShowRefreshPanel(resID);
            }
        }
    }
  
}
