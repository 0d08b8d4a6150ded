using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发界面的研发按钮：请研发界面（OnTankInfoDevUIRefresh，1002/96）研发它正显示的坦克。
    /// </summary>
    public class OnClickDevelop : MonoBehaviour
    {
        public void OnClick()
        {
            DepotMessage.SendGameMessage(96);
        }
    }
}
