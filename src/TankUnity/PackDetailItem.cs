/*
 * Fills the shared detail panel for the PackageItem on this object or on its parent when clicked,
 * then shows the panel.
 */
using UnityEngine;


namespace TankUnity
{
    //点击item时弹出详细
    public class PackDetailItem : MonoBehaviour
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
                // Falls back to the parent when neither the inspector nor this object supplies the
                // item.
                m_pItem = gameObject.transform.parent.GetComponent<PackageItem>();
            }
        }

        void OnClick()
        {
            if (PackageItemDetailpanel.s_curDetailPanel != null)
            {
                PackageItemDetailpanel.s_curDetailPanel.Refresh(m_pItem.GetData(), m_pItem.m_type);
                PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(true);
            }
        }
    }
}
