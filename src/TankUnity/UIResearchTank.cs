using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发所里一辆坦克的条目（名为 TankItem 的物体）：记着它是哪辆坦克（战车ID），旁边的研发、
    /// 详情按钮（OnClickTankDevelop、OnDelegateButton）按它打开这辆坦克。
    /// </summary>
    public class UIResearchTank : MonoBehaviour
    {
        public int tankid;
    }
}
