/*
 * Sends the typed gift code to the depot server on click.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 兑换码页的兑换按钮：把输入的礼包码交给服务器（TCM_GIFT_DRAW，60/6）；结果（TSM_GIFT_DRAW）由
    /// OnActivityUIRefresh 显示，输入框也由它清空。
    /// </summary>
    public class OnClickActivityExchange : MonoBehaviour
    {
        public UIInput mInput;

        void OnClick()
        {
            PROTO_TASK_INFO.TCM_GIFT_DRAW lReq = new PROTO_TASK_INFO.TCM_GIFT_DRAW();
            // Spaces at either end are trimmed; an empty code is still sent.
            lReq.code = mInput.text.Trim();
            GameManager.SendMessage(SendType.Send_Depot, new MessageObject(60, 6, lReq));
        }
    }
}
