/*
 * Forwards the update button's click to the shared ResCheckUI instance, and does nothing while
 * that instance has not been set.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 更新对话框（ResPanel）的“去更新”按钮：打开登录服务器给的更新地址，然后退出游戏（ResCheckUI.OpenUrl）。
    /// </summary>
    public class OnClickOpenUrl : MonoBehaviour
    {
        void OnClick()
        {
            if (ResCheckUI.s_UICheckManger != null)
            {
                ResCheckUI.s_UICheckManger.OpenUrl();
            }
        }
    }
}
