using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 领取奖励: claims the award of a finished task (TCM_TASK_DRAW, 60/3); the task list fills
    /// m_TaskID.
    /// </summary>
    public class OnClickTaskGetAward : MonoBehaviour
    {
        public uint m_TaskID;

        public void OnClick()
        {
            PROTO_TASK_INFO.TCM_TASK_DRAW lReq = new PROTO_TASK_INFO.TCM_TASK_DRAW();
            lReq.id = m_TaskID;
            GameManager.SendMessage(SendType.Send_Depot, new MessageObject(60, 3, lReq));
        }
    }
}
