/*
 * Shows or hides the sCorn marker object for an upgrade hint. sShow points to the most recently
 * awakened instance and is cleared when any instance is destroyed.
 */
namespace TankUnity
{
    using UnityEngine;
    using Proto;
    public class TipStrengthShow : MonoBehaviour
    {
        public static TipStrengthShow sShow;

        public GameObject sCorn;

        private void Awake()
        {
            sShow = this;
        }

        public void Show()
        {
            // Does nothing when sCorn is unassigned or already in the requested state.
            if (sCorn)
                if (!sCorn.activeSelf)
                    sCorn.SetActive(true);
        }

        public void Hide()
        {
            if (sCorn)
                if (sCorn.activeSelf)
                    sCorn.SetActive(false);
        }

        void OnDestroy()
        {
            sShow = null;
        }
    }
}
