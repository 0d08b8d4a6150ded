using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 连续登录奖励界面（PanelUI.SeqLoginUI_21）：登录后主界面自动打开它并发出 UI_SeqLogin_Refresh，
    /// 收到后不再自动打开；关闭按钮（OnClickSeqLoginClose）关掉界面，回到主界面，其他自动弹出的界面可以继续。
    /// </summary>
    public class SeqLoginUI : MonoBehaviour, IUIUpdate
    {
        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != MessageConst.GAME_DATA_UPDATE)
            {
                return;
            }
            if (Msg.mCmd == (int)GameMessageEvent.UI_SeqLogin_Refresh)
            {
                DepotMessage.isSeqLogin = false;
            }
            else if (Msg.mCmd == (int)CommandId.NewActivity && gameObject.activeSelf)
            {
                PanelUIController.GetUI().ClosePanelUI(PanelUI.SeqLoginUI_21, true);
                TaskUIPanel.sTaskUIPanel.SetOtherUIAutoShowCountJian();
            }
        }
    }
}
