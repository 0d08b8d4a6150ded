/*
 * Opens the repair screen from the main screen's repair button and keeps a static flag that other
 * screens clear.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 主界面上的维修按钮：点击打开维修界面。s_IsClickMyRePair 记着维修界面是从这里打开的，
    /// 其他界面（组队、挑战、新手引导）打开或关闭维修界面时把它清掉。
    /// </summary>
    public class OnClickMyRepair : MonoBehaviour
    {
        public static bool s_IsClickMyRePair = false;

        void OnClick()
        {
            if (MainUI.s_MainUI)
            {
                MainUI.s_MainUI.ShowRepair();
            }
        }
    }
}
