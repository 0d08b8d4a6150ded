/*
 * Click handler that takes the ShopMember on its parent and opens the package detail view when
 * ShopUIPanel.s_ShopInfo is null; otherwise it stores the member as current and opens the member
 * detail view.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickShopMember : MonoBehaviour
    {
        private void OnClick()
        {
            ShopMember member = base.transform.parent.GetComponent<ShopMember>();
            if (member)
            {
                if (ShopUIPanel.s_ShopInfo == null)
                {
                    ShopUIPanel.s_ShopUIPanel.ShowLibaoDetail(member.curPackageNew);
                }
                else
                {
                    ShopUIPanel.s_curShopMember = member;
                    ShopUIPanel.s_ShopUIPanel.ShowDetail();
                }
            }
        }
    }
}
