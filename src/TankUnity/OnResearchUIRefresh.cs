using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研究所面板（ResearchUINew/ResearchUIPanel）上的新手指引标记：指引第 9 步换好坦克后置上，
    /// 关闭研究所时（OnClickResearchClose）据此进入第 10 步，第 10 步的按钮按下后清掉。
    /// </summary>
    public class OnResearchUIRefresh : MonoBehaviour
    {
        public bool isEnableGuideStep10 = false;
    }
}
