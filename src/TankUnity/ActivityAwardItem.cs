/*
 * Shows one reward slot with the item's icon, quality background, count and optional animation. On
 * click it asks the activity UI to show the detail for that item. Init looks the item up by id in
 * the static item table and caches the row's fields. Awake must have found the child widgets
 * first.
 */
using UnityEngine;


namespace TankUnity
{    public class ActivityAwardItem : MonoBehaviour
    {
        private UISprite itemIcon;
        private UILabel itemCount;

        private UIImageButton itemIma;
        private UISprite baseBg;
        private UISprite itemAnimation;
        private UISpriteAnimation itemSpriteAnimation;

        private int mIcon;
        private string mName;
        private string detail1;
        private string detail2;
        private int mQuality;
        private int mEffect;
        private string resID;
        // Use this for initialization
        void Awake()
        {
            itemIcon = this.transform.FindChild("Icon").GetComponent<UISprite>();
            itemCount = this.transform.FindChild("Count").GetComponent<UILabel>();

            itemIma = this.transform.GetComponent<UIImageButton>();
            baseBg = this.transform.FindChild("baseBG").GetComponent<UISprite>();
            itemAnimation = this.transform.FindChild("Animation").GetComponent<UISprite>();
            itemSpriteAnimation = itemAnimation.GetComponent<UISpriteAnimation>();

        }

        /// <summary>
        /// If no row exists for the id, the icon is left as it is, and the quality and effect
        /// fields keep whatever an earlier Init stored (0 on a fresh slot). The effect, background
        /// and count are still applied from those values.
        /// </summary>
        public void Init(uint iconId, uint count)
        {
            resID = iconId.ToString();
            string[] datas = (string[])DataManager.s_ItemData[resID];
            if(datas != null)
            {
                mIcon = int.Parse(datas[8]);
                mName = datas[1];
                detail1 = datas[2];
                detail2 = datas[3];
                mQuality = int.Parse(datas[13]);
                mEffect = int.Parse(datas[14]);
                if (itemIcon)
                {
					itemIcon.spriteName = mIcon.ToString() ;
                }
            }

            if (mEffect == 1)
            {
                itemAnimation.gameObject.SetActive(true);
                itemSpriteAnimation.enabled = true;
            }
            else
            {
                itemAnimation.gameObject.SetActive(false);
                itemSpriteAnimation.enabled = false;
            }
            

            if(baseBg)
            {
                // Quality is one-based and the sprites zero-based, so quality 2 gives "QBG1".
                baseBg.spriteName = "QBG" + (mQuality - 1);
            }


            if(itemCount)
            {
                itemCount.text = count.ToString();
            }
        }

        /// <summary>
        /// resID is the id passed to Init, so the detail lookup uses the same key as this slot.
        /// </summary>
        void OnClick()
        {
            OnActivityUIRefresh.mIns.UpdateActivityAwardItem(resID);
        }
    }
	
}
