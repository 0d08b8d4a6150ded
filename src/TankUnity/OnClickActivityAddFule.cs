using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 补给油料的领取按钮：有可领取的一项时（OnActivityUIRefresh 填了 id 和 type）领取（TCM_ACTIVE_DRAW，60/4）。
    /// </summary>
    public class OnClickActivityAddFule : MonoBehaviour
    {
        public uint id;
        public uint type;

        public void OnClick()
        {
            if (id == 0)
            {
                return;
            }
            PROTO_TASK_INFO.TCM_ACTIVE_DRAW lReq = new PROTO_TASK_INFO.TCM_ACTIVE_DRAW();
            lReq.id = id;
            lReq.type = type;
            GameManager.SendMessage(SendType.Send_Depot, new MessageObject(60, 4, lReq));
        }
    }
}
