using UnityEngine;

namespace TankUnity
{
  public class OnNewMessageStatusButtonClick : MonoBehaviour
  {
    /// <summary>
    /// Picks which request list opens.
    /// </summary>
    public int type = 0;//0为查看离线消息，1为查看好友请求，2为查看战队请求
    void OnClick()
    {
      if(type == 0)
      {
        DepotMessage.SendGameMessage(ActionIndex.GET_MESSAGE);
      }
      else if(type == 1)
      {
        DepotMessage.SendGameMessage(ActionIndex.GUILD_FRIEND_REQUEST);
      }
      else if(type == 2)
      {
        DepotMessage.SendGameMessage(ActionIndex.GUILD_TEAM_REQUEST);
      }
    }
  }
}
