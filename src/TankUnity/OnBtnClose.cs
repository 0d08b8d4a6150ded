using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The close button of a message panel (its parent): the panel hides and the UI it stood
    /// over (otherUI, mainUI) shows again; m_RotateControl gives the camera back to the player.
    /// </summary>
    public class OnBtnClose : MonoBehaviour
    {
        public GameObject otherUI;
        public GameObject mainUI;
        public bool m_RotateControl = false;

        void OnClick()
        {
            if (transform.parent != null)
            {
                transform.parent.gameObject.SetActive(false);
            }
            if (otherUI != null)
            {
                otherUI.SetActive(true);
            }
            if (mainUI != null)
            {
                mainUI.SetActive(true);
                MainUI lMain = mainUI.GetComponent<MainUI>();
                if (lMain != null)
                {
                    lMain.Show();
                }
            }
            if (m_RotateControl && Camera.main != null)
            {
                RotateAroundController lRotate = Camera.main.GetComponent<RotateAroundController>();
                if (lRotate != null)
                {
                    lRotate.m_AutoRotateOnly = false;
                }
            }
        }
    }
}
