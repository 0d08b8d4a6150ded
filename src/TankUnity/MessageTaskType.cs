/*
 * Names the commands the task screen handles, each equal to a GameMessageEvent value.
 */
namespace TankUnity
{
    /// <summary>
    /// 任务界面的消息（MessageObject.mCmd，GameMessageEvent 的值）：任务列表到了、领奖的结果。
    /// </summary>
    public enum MessageTaskType
    {
        TASK_INFO_NTY = (int)GameMessageEvent.UI_Task_Type_Init,
        TASK_DRAW = (int)GameMessageEvent.UI_Task_Draw_Handle,
    }
}
