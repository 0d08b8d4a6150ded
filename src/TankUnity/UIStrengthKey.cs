/*
 * Confirms a one-key strengthen. Awake binds the submit and cancel buttons, finding them by child
 * name when they are not assigned. UpdateUI writes a received cost onto a label, and submit sends
 * a request with no fields set to the depot server and hides the dialog. It unregisters itself on
 * destroy but never registers itself, so it must be registered elsewhere to receive the cost.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 一键强化的确认框：UIStrength 先把它显示出来并向服务器询问费用，服务器回复的费用
    /// （界面消息 UI_Strength_OneKey_Update）显示在 mCost 上；确认（mBtnSubmit）发出一键强化
    /// （TCM_TANK_INTENSIFY_ONEKEY，(35, 11)），取消只关闭。
    /// </summary>
    public class UIStrengthKey : MonoBehaviour, IUIUpdate
    {
        public const int TANK_FAMILY = 35;
        public const int TANK_INTENSIFY_ONEKEY = 11;

        public UIPressed mBtnSubmit;
        public UIPressed mBtnCancel;
        public UILabel mCost;

        void Awake()
        {
            if (mBtnSubmit == null)
            {
                Transform Submit = transform.FindChild("BtnSubmit");
                if (Submit != null)
                {
                    // An existing UIPressed on the child is reused; otherwise one is added.
                    mBtnSubmit = Submit.GetComponent<UIPressed>() ?? Submit.gameObject.AddComponent<UIPressed>();
                }
            }
            if (mBtnCancel == null)
            {
                Transform Cancel = transform.FindChild("BtnCancel");
                if (Cancel != null)
                {
                    mBtnCancel = Cancel.GetComponent<UIPressed>() ?? Cancel.gameObject.AddComponent<UIPressed>();
                }
            }
            if (mBtnSubmit != null)
            {
                // Assigning onPress with = rather than += replaces any handler already set on that
                // button.
                mBtnSubmit.onPress = OnSubmit;
            }
            if (mBtnCancel != null)
            {
                mBtnCancel.onPress = OnCancel;
            }
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        public void UpdateUI(MessageObject Msg)
        {
            // Other messages are ignored, and mObj is shown through ToString, so the cost prints
            // in whatever form the sender gave it.
            if (Msg.mType == (int)GameMessageType.Game_UI_Message && Msg.mCmd == (int)GameMessageEvent.UI_Strength_OneKey_Update)
            {
                if (mCost != null && Msg.mObj != null)
                {
                    mCost.text = Msg.mObj.ToString();
                }
            }
        }

        private void OnSubmit()
        {
            MessageObject Msg = new MessageObject(TANK_FAMILY, TANK_INTENSIFY_ONEKEY, new PROTO_TANK.TCM_TANK_INTENSIFY_ONEKEY());
            GameManager.SendMessage(SendType.Send_Depot, Msg);
            // The dialog closes right after sending, without waiting for the server's answer.
            gameObject.SetActive(false);
        }

        private void OnCancel()
        {
            gameObject.SetActive(false);
        }
    }
}
