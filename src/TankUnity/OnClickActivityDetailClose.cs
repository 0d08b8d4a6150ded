/*
 * Asks the activity screen to close its award details on click; nothing happens if that screen is
 * gone.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 奖励详情框（ActivityAwardDetail）的关闭按钮：活动界面收起详情。
    /// </summary>
    public class OnClickActivityDetailClose : MonoBehaviour
    {
        void OnClick()
        {
            if (OnActivityUIRefresh.mIns != null)
            {
                OnActivityUIRefresh.mIns.UpdateActivityCloseDetail();
            }
        }
    }
}
