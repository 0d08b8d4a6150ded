/*
 * On click, opens the oil panel and hides the main panel, touching each only when it is assigned
 * and not already in the target state.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickOil : MonoBehaviour
    {
        public GameObject m_MainUI;
        public GameObject m_OilUI;
        void OnClick()
        {
            if (m_OilUI && !m_OilUI.activeSelf)
            {
                m_OilUI.SetActive(true);
            }

            if (m_MainUI && m_MainUI.activeSelf)
            {
                m_MainUI.SetActive(false);
            }
        }
    }
}
