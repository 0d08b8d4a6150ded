/*
 * A pulsing guide button: each frame it sets the "_percent" property of its material, which uses
 * the TankWar/MoveLight shader. When clicked while EnableButton is true, it closes the panel held
 * in me if that is not NULL_PANEL, opens ModelPanelUI_19, and sends a game message with type 1002
 * and command 74.
 */
using UnityEngine;
namespace TankUnity
{
    public class GuideStep1_Onclick : MonoBehaviour
    {
        PanelUI me;
        public Renderer m_MoveLight;
        public float m_MovePositon = -1;
        public float m_MoveValue = 0.001f;

        PanelUI panelNeedOpen = PanelUI.ModelPanelUI_19;

        public bool EnableButton = true;

        void OnEnable()
        {
            m_MovePositon = -1;
        }

        void Start()
        {
            m_MoveLight = this.GetComponent<Renderer>();
            m_MoveLight.material.shader = Shader.Find("TankWar/MoveLight");
        }

        void Update()
        {
            // PingPong makes the value climb from 0 to 2 and fall back, a 4-second cycle; at
            // Time.time = 2.5 it returns 1.5. This overwrites the -1 set in OnEnable from the
            // first frame on.
            m_MovePositon = Mathf.PingPong(Time.time, 2);
            m_MoveLight.material.SetFloat("_percent", m_MovePositon);
        }

        public void OnClick()
        {
            if (EnableButton)
            {
                if (me != PanelUI.NULL_PANEL)
                {
                    PanelUIController.GetUI().ClosePanelUI(me);
                    if(me == PanelUI.RepariUI_5)
                    {
                        OnClickMyRepair.s_IsClickMyRePair = false;
                    }
                }

                if (panelNeedOpen != PanelUI.NULL_PANEL)
                {
                    PanelUIController.GetUI().GoToPanelUI(panelNeedOpen);
                }

                MessageObject mo = new MessageObject();
                mo.mType = 1002;
                mo.mCmd = 74;
                GameManager.SendMessage(SendType.Send_Game, mo);
            }
        }
    }
}
