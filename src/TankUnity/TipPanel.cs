/*
 * Fills and shows the tip box from a gold message or for the rating prompt, and tells the sure
 * button which kind of confirmation it is. UITip and the sure handler are looked up on the first
 * Show and cached.
 */
using UnityEngine;
using PROTO_COMMON;

namespace TankUnity
{
    /// <summary>
    /// 提示框（UITip 所在的物体，UITipPanel 把它注册给 UIManager）。服务器的钻石提示
    /// （TSM_COMMON_MESSAGE_GOLD，254/4）带着一条备好的请求时，确定把这条请求原样发回车库服务器
    /// （OnClickTipSure 类型 0）；不带请求是钻石不足，确定打开充值界面（类型 1）。
    /// ShowAccess 显示评价提示（类型 3）。
    /// </summary>
    public class TipPanel : MonoBehaviour, IUIUpdate
    {
        private UITip mTip;
        private OnClickTipSure mSure;

        private void Show(string Text, int SureType)
        {
            if (!mTip)
            {
                mTip = GetComponent<UITip>();
                // Uses the first OnClickTipSure found, including ones on inactive children; if
                // there is none, this line throws.
                mSure = GetComponentsInChildren<OnClickTipSure>(true)[0];
            }
            mTip.m_Lable.text = Text;
            mSure.m_Type = SureType;
            gameObject.SetActive(true);
        }

        public void ShowAccess()
        {
            Show(Str.L("喜欢这个游戏吗？去给我们评价一下吧！"), 3);
        }

        public void UpdateUI(MessageObject Msg)
        {
            TSM_COMMON_MESSAGE_GOLD Data = Msg.mObj as TSM_COMMON_MESSAGE_GOLD;
            if (Data == null)
            {
                return;
            }
            if (Data.Data != null && Data.Data.Length > 0)
            {
                Show(Data.Msg, 0);
                // The prepared request is handed to UITip after Show because Show is where mTip
                // gets cached.
                mTip.Init(Data.Data, Data.Type, Data.Cmd);
            }
            else
            {
                Show(Data.Msg, 1);
            }
        }
    }
}
