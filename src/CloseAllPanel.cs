/*
 * Click handler that closes every garage panel through PanelUIController and then shows the main
 * UI, when one exists.
 */
using UnityEngine;
using TankUnity;

/// <summary>
/// 关闭按钮：关掉车库里所有打开着的面板，回到主界面。
/// </summary>
public class CloseAllPanel : MonoBehaviour
{
    void OnClick()
    {
        PanelUIController.GetUI().CloseAllPanel();
        if (MainUI.s_MainUI)
        {
            MainUI.s_MainUI.Show();
        }
    }
}
