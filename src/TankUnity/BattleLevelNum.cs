/*
 * On wake, asks the server for the PVP level rank range on the online main stage, sending no
 * payload.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// /// 对战等级界面
    /// </summary>
    public class BattleLevelNum : MonoBehaviour
    {
        void Awake()
        {
            DepotMessage.SendRoomMessage((int)MsgID.MSG_PVP_LEVEL_RANK_RANGE, (int)StageID.STAGE_ONLINE_MAIN, null);
        }

    }
}
