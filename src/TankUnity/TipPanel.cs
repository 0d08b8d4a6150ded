using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 车库的提示框（UITipPanel 打开它）：服务器请玩家评价游戏时（TSM_ASSESS）记下评价的地址，
    /// 由 UITipPanel 在主线程上显示；ShowAccess 把提示（UITip 的文字）换成评价，确定按钮去评价（OnClickTipSure 的 3）。
    /// </summary>
    public class TipPanel : MonoBehaviour, IUIUpdate
    {
        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mObj is PROTO_TASK_INFO.TSM_ASSESS)
            {
                UITipPanel.s_AssessData = (PROTO_TASK_INFO.TSM_ASSESS)Msg.mObj;
                UITipPanel.s_ShowAess = true;
            }
        }

        public void ShowAccess()
        {
            GetComponent<UITip>().m_Lable.text = Str.L("喜欢3D坦克争霸吗？去给我们评个分吧！");
            GetComponentInChildren<OnClickTipSure>().m_Type = 3;
        }
    }
}
