/*
 * Fills the panel for an owned part: its name, description, level and the attributes of its
 * current strengthen stage. The wear button sends the stored part id to onBtnWearPress.
 * UpdateWearSellUI must run before a press, since it sets ID. The replace button is wired but
 * hidden at start, so its delegate fires only if the button is shown again later.
 */
namespace TankUnity
{
    using PROTO_TANK;
using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;

    public class UnitWearSellUI : MonoBehaviour
    {
        public UnitGridUI mSelectUI;
        public UILabel mSelectName;
        public UILabel mSelectDesc;
        public UILabel mMoneyLabel;
        public UILabel mLevel;
        public UIPressed mBtnReplace;
        public UIPressed mBtnWear;
        public OnUnitClick onBtnReplacePress;
        public OnUnitClick onBtnWearPress;

        public UILabel mAttr_1;
        public UILabel mAttr_2;
        public UILabel mAttr_3;

        public int ID { get; set; }

        void Start()
        {
            if (mBtnReplace)
            {
                mBtnReplace.onPress = OnClickReplace;
            }
            if (mBtnWear)
            {
                mBtnWear.onPress = OnClickWear;
            }

            if(mBtnReplace)
            {
                mBtnReplace.gameObject.SetActive(false);
            }
        }

        private void OnClickReplace()
        {
            if (onBtnReplacePress != null)
            {
                onBtnReplacePress(ID);
            }
        }

        private void OnClickWear()
        {
            if (onBtnWearPress != null)
            {
                onBtnWearPress(ID);
            }
        }

        /// <summary>
        /// sId selects the record; level selects the colors, the level text and the strengthen
        /// stage.
        /// </summary>
        public void UpdateWearSellUI(int sId, uint level)
        {
            // Set before the lookup, so a missing record still changes the id the buttons send
            // while the visuals keep showing the previous part.
            ID = sId;
            DataPart dataPartById = DataManager.GetDataPartById(sId);
            if (dataPartById == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(dataPartById.mIcon))
            {
                mSelectUI.mIcon.spriteName = string.Empty + dataPartById.mIcon;
            }
            else
            {
                mSelectUI.mIcon.spriteName = string.Empty + dataPartById.mLoc;
            }
            mSelectUI.mBg.spriteName = TankEnums.PartBgColorName((int) level);
            string str = TankEnums.PartColor((int)level);
            mSelectName.text = str + dataPartById.mName;
            mSelectDesc.text = "[a4a4a4]" + dataPartById.mDesc;
            // The money label is always hidden on this panel, and the wear button is always shown.
            this.mMoneyLabel.gameObject.SetActive(false);
            mLevel.text = str + "LV." + level;
            if(mBtnWear)
            {
                mBtnWear.gameObject.SetActive(true);
            }
            // Only the current stage is read. An empty attribute name clears that row's text
            // rather than hiding the row.
            StrengthMsg msg1;
            MsgData((int) level, dataPartById, out msg1);
            if (!string.IsNullOrEmpty(msg1.mAttrName_1))
            {
                this.mAttr_1.text = "[a4a4a4]" + string.Format(msg1.mAttrName_1, msg1.mAttrValue_1);
            }
            else
            {
                mAttr_1.text = string.Empty;
            }
            if (!string.IsNullOrEmpty(msg1.mAttrName_2))
            {
                this.mAttr_2.text = "[a4a4a4]" + string.Format(msg1.mAttrName_2, msg1.mAttrValue_2);
            }
            else
            {
                this.mAttr_2.text = string.Empty;
            }
            if (!string.IsNullOrEmpty(msg1.mAttrName_3))
            {
                this.mAttr_3.text = "[a4a4a4]" + string.Format(msg1.mAttrName_3, msg1.mAttrValue_3);
            }
            else
            {
                this.mAttr_3.text = string.Empty;
            }
        }

        /// <summary>
        /// Level n maps to mStrengthMsg n+1; for example, level 4 gives mStrengthMsg5. Values
        /// outside 0 to 6 fall back to mStrengthMsg1.
        /// </summary>
        private void MsgData(int level, DataPart sDataPart, out StrengthMsg sMsg1)
        {
            switch (level)
            {
                case 0:
                    sMsg1 = sDataPart.mStrengthMsg1;
                    break;
                case 1:
                    sMsg1 = sDataPart.mStrengthMsg2;
                    break;
                case 2:
                    sMsg1 = sDataPart.mStrengthMsg3;
                    break;
                case 3:
                    sMsg1 = sDataPart.mStrengthMsg4;
                    break;
                case 4:
                    sMsg1 = sDataPart.mStrengthMsg5;
                    break;
                case 5:
                    sMsg1 = sDataPart.mStrengthMsg6;
                    break;
                case 6:
                    sMsg1 = sDataPart.mStrengthMsg7;
                    break;
                default:
                    sMsg1 = sDataPart.mStrengthMsg1;
                    break;
            }
        }

        public delegate void OnUnitClick(int sId);
    }
}
