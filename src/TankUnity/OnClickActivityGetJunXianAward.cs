/*
 * Claims one rank reward on click, using the id and type set on the button.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 军衔奖励一行的领取按钮（ActivityJunXianItem 填 id 和 type，不能领取时为 0）：领取这一项（TCM_ACTIVE_DRAW，60/4）。
    /// </summary>
    public class OnClickActivityGetJunXianAward : MonoBehaviour
    {
        public uint id;
        public uint type;

        public void OnClick()
        {
            // Zero marks an item that can't be claimed, so no request goes out.
            if (id == 0)
            {
                return;
            }
            DepotMessage.SendActivityDraw(id, type);
        }
    }
}
