/*
 * The click is ignored until UISettings.mSettingUI exists; after that it calls Show on that shared
 * instance.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 功能栏的设置按钮：打开设置界面（UISettings.Show，第一次打开时找到各个控件并接上响应）。
    /// </summary>
    public class OnClickSetting : MonoBehaviour
    {
        void OnClick()
        {
            if (UISettings.mSettingUI)
            {
                UISettings.mSettingUI.Show();
            }
        }
    }
}
