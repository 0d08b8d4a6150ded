/*
 * Calls Show(0) on the shared ResearchUI instance; the click carries no other state.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发面板与坦克信息页的关闭按钮：回到研究树。
    /// </summary>
    public class OnClickTankInfoClose : MonoBehaviour
    {
        void OnClick()
        {
            ResearchUI.sResearchUI.Show(0);
        }
    }
}
