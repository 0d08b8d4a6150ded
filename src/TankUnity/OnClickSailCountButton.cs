/*
 * Steps the quantity on either the sell panel or the buy panel, chosen by m_SailType, and repeats
 * the step while the button stays held.
 */
using UnityEngine;


namespace TankUnity
{
    public class OnClickSailCountButton : MonoBehaviour
    {
        public SaiLButtonType m_Type;
        public SailPanelType m_SailType;

        /// <summary>
        /// Time held since the last step, reset on press, on release and after each repeat.
        /// </summary>
        float pressTime;
        bool bPressed;

        void OnPress(bool isPressed)
        {
            if (isPressed)
            {
                bPressed = true;
                pressTime = 0;
                Action();
            }
            else
            {
                bPressed = false;
                pressTime = 0;
            }
        }

        void Update()
        {
            if (bPressed)
            {
                pressTime += Time.deltaTime;
                // Repeats every 0.15 s of holding. A press at t=0 released at t=0.5 gives one step
                // on press plus about three repeats, depending on frame timing.
                if (pressTime >= 0.15f)
                {
                    pressTime = 0;
                    Action();
                }
            }
        }

        void OnClick()
        {
            if (JoyStick.JSHub.sEnableJs)
            {
                Action();
            }
        }

        void Action()
        {
            // Any value other than SailPanel goes to the buy panel.
            if (m_SailType == SailPanelType.SailPanel)
            {
                PackageSailPanel.s_SailPanel.ReCount(m_Type);
            }
            else
            {
                PackageBuyPanel.s_BuyPanel.ReCount(m_Type);
            }
        }
    }
}
