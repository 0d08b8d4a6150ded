/*
 * Click handler that reinitializes the shared shop panel with m_Index, then rebuilds its
 * sub-panel.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnActiveShopTable : MonoBehaviour
    {
        public int m_Index;

        public void OnClick()
        {
            ShopUIPanel.s_ShopUIPanel.Init(this.m_Index);
            ShopUIPanel.s_ShopUIPanel.InitSubPanel();
        }
    }
}
