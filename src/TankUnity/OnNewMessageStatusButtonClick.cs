using UnityEngine;

namespace TankUnity
{
  public class OnNewMessageStatusButtonClick : MonoBehaviour
  {
    /// <summary>
    /// What the button does to the mail list (see ActionIndex).
    /// </summary>
    public int type = 0;//0为删除这封邮件，1为领取附件，2为删除全部邮件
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
