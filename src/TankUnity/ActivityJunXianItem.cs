/*
 * Renders one rank-reward row: the rank badge and title from the activity entry, the first reward
 * item's icon and count, and a claim button. The button's look and target depend on the entry's
 * draw status. Awake caches the widgets under the "daoju" and "junxian" children and the "Get"
 * button. Init writes the id and type into the button's claim component only when the reward can
 * be claimed, so a click in any other state carries 0.
 */
using UnityEngine;

namespace TankUnity
{
    public class ActivityJunXianItem : MonoBehaviour
    {
        private UISprite mDaojuCountBg;
        private UISprite mDaojuIcon;
        private UILabel mDaojuCount;
        private GameObject mGetButton;
        private UIImageButton mGetIma;
        private UISprite mGetButtonBG;

        private UISprite mJunxianCountBg;
        private UISprite mJunxianIcon;
        private UILabel mJunxianName;

        void Awake()
        {
            // The same local is reassigned to the "junxian" subtree below, so the "daoju" lookups
            // must finish before that.
            Transform trans = this.transform.FindChild("daoju");
            mDaojuCountBg = trans.FindChild("BG").GetComponent<UISprite>();
            mDaojuIcon = trans.FindChild("Icon").GetComponent<UISprite>();
            mDaojuCount = trans.FindChild("Count").GetComponent<UILabel>();

            mGetButton = this.transform.FindChild("Get").gameObject;
            mGetButtonBG = mGetButton.transform.FindChild("Background").GetComponent<UISprite>();
            mGetIma = mGetButton.GetComponent<UIImageButton>();

            trans = this.transform.FindChild("junxian");
            mJunxianCountBg = trans.FindChild("BG").GetComponent<UISprite>();
            mJunxianIcon = trans.FindChild("Icon").GetComponent<UISprite>();
            mJunxianName = trans.FindChild("Name").GetComponent<UILabel>();
        }

        public void Init(PROTO_TASK_INFO.ActiveInfo tInfo, uint tType)
        {
            string id = string.Empty;
            // Only the first entry of vecitem is shown; any further reward items are not displayed
            // by this row.
            if (tInfo.vecitem != null && tInfo.vecitem.Count > 0)
            {
                id = tInfo.vecitem[0].itemid.ToString();
            }
            string[] datas = (string[])DataManager.s_ItemData[id];
            // Stays 0 unless the item table returns a row, in which case it takes column 8 of that
            // row.
            int resToUpLoadIcon = 0;
            if (datas != null)
            {
                resToUpLoadIcon = int.Parse(datas[8]);
            }

            if (mJunxianIcon)
            {
                // The badge sprite name is the image id plus 196, so imgid 4 gives sprite "200".
                mJunxianIcon.spriteName = (tInfo.imgid + 196) + "";
            }
            if (mJunxianName)
            {
                mJunxianName.text = tInfo.title;
            }

            if (mDaojuIcon)
            {
				mDaojuIcon.spriteName = resToUpLoadIcon + "" ;
            }
            if (mDaojuCount)
            {
                if (tInfo.vecitem != null && tInfo.vecitem.Count > 0)
                {
                    // When vecitem is null or empty, the count label keeps its previous text.
                    mDaojuCount.text = tInfo.vecitem[0].itemcount + "";
                }
            }

            // The id and type set on this component below are what a click on the Get button will
            // claim.
            OnClickActivityGetJunXianAward aw = mGetButton.GetComponent<OnClickActivityGetJunXianAward>();
            // A status outside the three handled cases leaves the button sprites, and the claim id
            // and type, as the last Init set them.
            switch (tInfo.drawstatus)
            {
                case (uint)ACTIVE_UC_GIF_STATUS.ACTIVE_DRAW_NOT_PASS:
                    if (mGetButtonBG)
                    {
                        mGetButtonBG.spriteName = "AGetBlack3";
                    }
                    if (mGetIma)
                    {
                        mGetIma.normalSprite = "AGetBlack3";
                        mGetIma.hoverSprite = "AGetBlack3";
                        mGetIma.pressedSprite = "AGetBlack3";
                    }
                    aw.id = 0;
                    aw.type = 0;
                    break;
                case (uint)ACTIVE_UC_GIF_STATUS.ACTIVE_CAN_DRAW:
                    if (mGetButtonBG)
                    {
                        mGetButtonBG.spriteName = "AGetUp3";
                    }
                    if (mGetIma)
                    {
                        mGetIma.normalSprite = "AGetUp3";
                        // Only the claimable state has separate hover and pressed sprites. The
                        // other two states use one sprite for all three, so the button shows no
                        // press feedback.
                        mGetIma.hoverSprite = "AGetDown3";
                        mGetIma.pressedSprite = "AGetDown3";
                    }
                    aw.id = tInfo.id;
                    aw.type = tType;
                    break;
                case (uint)ACTIVE_UC_GIF_STATUS.ACTIVE_HAS_DRAW:
                    if (mGetButtonBG)
                    {
                        mGetButtonBG.spriteName = "AHaveGetBlack3";
                    }
                    if (mGetIma)
                    {
                        mGetIma.normalSprite = "AHaveGetBlack3";
                        mGetIma.hoverSprite = "AHaveGetBlack3";
                        mGetIma.pressedSprite = "AHaveGetBlack3";
                    }
                    aw.id = 0;
                    aw.type = 0;
                    break;
            }
        }
    }
}
