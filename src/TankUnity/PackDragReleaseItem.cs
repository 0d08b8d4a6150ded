/*
 * Start finds the PackageItem: the assigned field first, then this object, then the parent. On
 * click, shop items fill and show the shared detail panel. Other items are handed to a joystick
 * PackagePanel, and only while joystick input is enabled.
 */
using UnityEngine;


namespace TankUnity
{
    public class PackDragReleaseItem : MonoBehaviour
    {
        public PackageItem m_pItem;

        void Start()
        {
            if (m_pItem == null)
            {
               m_pItem = GetComponent<PackageItem>();
            }
            if (m_pItem == null)
            {
                m_pItem = gameObject.transform.parent.GetComponent<PackageItem>();
            }
        }

        void OnClick()
        {
            // Shop items open the detail panel; other items are used only with joystick input.
            if (m_pItem.m_type == ItemType.Shop)
            {
                PackageItemDetailpanel.s_curDetailPanel.Refresh(m_pItem.GetData(), m_pItem.m_type);
                PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(true);
            }
            else
            {
                if (JoyStick.JSHub.sEnableJs)
                {
                    PackageItem tempItem = m_pItem;
                    JoyStick.Function.PackagePanel tempPanel;
                    if (m_pItem.m_type == ItemType.Package)
                    {
                        // Backpack items look up the panel by its scene path; others take it from
                        // the great-grandparent.
                        tempPanel = GameObject.Find("UI Root (2D)/Camera/PackagePanel").gameObject.GetComponent<JoyStick.Function.PackagePanel>();
                    }
                    else
                    {
                        // This depends on the item sitting exactly three levels below its panel;
                        // moving it deeper or shallower makes the lookup read a different object.
                        tempPanel = this.gameObject.transform.parent.parent.parent.GetComponent<JoyStick.Function.PackagePanel>();
                    }
                    // When no PackagePanel component is found, the click has no effect.
                    if (tempPanel != null)
                    {
                        tempPanel.SetUseGoods(tempItem);
                    }
                }
            }
        }
    }
}
