/*
 * Draws one VIP level card: a title naming the level, a background sprite chosen by comparing the
 * card's level with the player's current VIP level, and a numbered list of that level's
 * descriptions from DataManager's VIP table. The owner calls OnInit with the level; if that
 * happens before Start has found the child widgets, the level is stored and isUpdate defers the
 * redraw until Start or Update can run UpdateUI.
 */
using UnityEngine;

namespace TankUnity
{
    public class VipItemUI : MonoBehaviour
    {
        /// <summary>
        /// isInit turns true only at the end of Start, after the child labels and sprite are looked
        /// up; isUpdate marks a redraw requested before then.
        /// </summary>
        private bool isInit = false; 
        private bool isUpdate = false;
        private UILabel mTitle = null; 
        private UILabel mVipDesc = null; 
        private int mVip = 0;
        private UISprite mUIBg = null; 

	    // Use this for initialization
	    void Start ()
        {
            Transform mTrans = transform.FindChild("2_Title"); 
            if (mTrans != null)
            {
                mTitle = mTrans.GetComponent<UILabel>(); 
                mTitle.text = string.Empty;
            }
            mTrans = transform.FindChild("3_Context/Desc");
            if (mTrans != null)
            {
                mVipDesc = mTrans.GetComponent<UILabel>();
                mVipDesc.text = string.Empty;
            }
            mTrans = transform.FindChild("1_Bg"); 
            if (mTrans != null)
            {
                mUIBg = mTrans.GetComponent<UISprite>(); 
            }
            isInit = true;
            UpdateUI(); 
	    }
        //< 初始化
        public void OnInit(int vip)
        {
            mVip = vip;
            if (!isInit)
            {
                isUpdate = true; 
                return; 
            }
            UpdateUI(); 
        }
        //< 更新UI
        public void UpdateUI()
        {
            if (mTitle != null)
            {
                mTitle.text = "VIP" + mVip; 
            }
            if (mUIBg != null)
            {
                // A card above the player's level gets Frame_R and the others get Frame_L: with
                // the player at VIP 2, card 3 shows Frame_R while cards 1 and 2 show Frame_L.
                int vip = System.Convert.ToInt32(TankNetDataHolder.sVipLv); 
                if (vip < mVip)
                {
                    mUIBg.spriteName = "Frame_R"; 
                }
                else
                {
                    mUIBg.spriteName = "Frame_L"; 
                }
            }
            // Both the table entry and the label are required; otherwise the description keeps
            // whatever it last held, which is empty after Start.
            if (DataManager.s_TankVipDatas.ContainsKey(mVip) && mVipDesc != null)
            {
                DataVip data = DataManager.s_TankVipDatas[mVip] as DataVip;
                string insertString = "";
                // Numbering starts at 1 for mDec1 and goes up only before each later non-empty
                // entry, so with mDec1 and mDec3 set and mDec2 empty the text is "1:a", a newline,
                // then "2:c".
                int nOrderIndex = 1;
                if (!string.IsNullOrEmpty(data.mDec1))
                {
                    insertString += nOrderIndex + ":" + data.mDec1;
                }
                if (!string.IsNullOrEmpty(data.mDec2))
                {
                    insertString += "\n" + (++nOrderIndex) + ":" + data.mDec2;
                }
                if (!string.IsNullOrEmpty(data.mDec3))
                {
                    insertString += "\n" + (++nOrderIndex) + ":" + data.mDec3;
                }
                if (!string.IsNullOrEmpty(data.mDec4))
                {
                    insertString += "\n" + (++nOrderIndex) + ":" + data.mDec4;
                }
                if (!string.IsNullOrEmpty(data.mDec5))
                {
                    insertString += "\n" + (++nOrderIndex) + ":" + data.mDec5;
                }
                if (!string.IsNullOrEmpty(data.mDec6))
                {
                    insertString += "\n" + (++nOrderIndex) + ":" + data.mDec6;
                }
                if (!string.IsNullOrEmpty(data.mDec7))
                {
                    insertString += "\n" + (++nOrderIndex) + ":" + data.mDec7;
                }
                mVipDesc.text = insertString;
            }
            isUpdate = false; 
        }

        void Update()
        {
            // Start's own UpdateUI call clears isUpdate, so this only redraws if the flag is still
            // set once Start has run.
            if (isUpdate && isInit)
            {
                UpdateUI(); 
            }
        }
    }
}
