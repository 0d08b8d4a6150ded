/*
 * Checks the new name locally before it asks the depot server for the rename, and reacts to the
 * server's price, error and success updates while the panel is open.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 改名面板的“确认”按钮。面板打开时向车库服务器要改名的价格（显示在 m_PriceLabel），确认时把
    /// m_NameInput 的新名字发过去；服务器的错误显示出来，改名成功后面板关闭（新名字由
    /// DepotUIDataUpdate 显示）。空名字和含屏蔽字的名字不发送。关闭按钮是 OnCloseChangeNamePanel。
    /// </summary>
    public class OnClickChangeQueRen : MonoBehaviour, IUIUpdate
    {
        public UIInput m_NameInput;
        public UILabel m_PriceLabel;
        public GameObject m_ChangeNamePanel;

        /// <summary>
        /// Registered only while enabled, so updates that arrive while the panel is closed are
        /// missed; the price is requested again each time the panel opens.
        /// </summary>
        void OnEnable()
        {
            GameManager.RegisterUIUpdateObserver(this);
            DepotMessage.InfoPanelGetNameChange();
        }

        void OnDisable()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        void OnClick()
        {
            string lName = m_NameInput.text.Trim();
            if (lName.Length == 0)
            {
                DepotMessage.ShowErrorMessage(Str.L("请输入新的名字"));
                return;
            }
            // Replacing banned words with '*' changes the text only when one is present, so any
            // difference rejects the name.
            if (!lName.Equals(TrieFilter.Instance().Replace(lName, '*')))
            {
                DepotMessage.ShowErrorMessage(Str.L("名字包含非法字符!"));
                return;
            }
            DepotMessage.InfoPanelSetName(lName);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != MessageConst.GAME_DATA_UPDATE)
            {
                return;
            }
            if (Msg.mCmd == MessageConst.ROOM_RES_NAME_CHANGE)
            {
                if (m_PriceLabel)
                {
                    // A body that isn't a string leaves the label empty.
                    m_PriceLabel.text = Msg.mObj as string;
                }
            }
            else if (Msg.mCmd == MessageConst.ROOM_RES_NAME_CHANGEERROR)
            {
                // The body is appended as is, whatever its type.
                DepotMessage.ShowErrorMessage(Str.L("改名失败") + " : " + Msg.mObj);
            }
            else if (Msg.mCmd == MessageConst.ROOM_RES_NAME_CHANGEOK)
            {
                if (m_ChangeNamePanel)
                {
                    m_ChangeNamePanel.SetActive(false);
                }
            }
        }
    }
}
