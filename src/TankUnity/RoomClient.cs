/*
 * Declares only a nested enum whose single member carries the value 3.
 */
namespace TankUnity
{
    /// <summary>
    /// 车库服务器的好友请求：SendType_Game 是关系的改变（TCM_FRIEND_MOVE，63/3）。
    /// </summary>
    public class RoomClient
    {
        public enum SendType
        {
            SendType_Game = 3,
        }
    }
}
