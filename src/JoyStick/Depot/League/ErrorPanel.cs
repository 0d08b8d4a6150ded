/*
 * Gives a league error popup gamepad support. OnEnable finds the TeamWarPanel in the scene, hands
 * this panel to it through SetActivedPanel, and then calls OnFocus itself. OnFocus builds one
 * layer holding the ErrorPanelButton, if that object is active, and OnLostFocus removes every
 * widget again.
 */
using UnityEngine;
using TankUnity;

/// <summary>
/// ErrorPanel.cs
/// 联赛赛场报名判定界面
/// </summary>

namespace JoyStick.Depot.League
{
    public class ErrorPanel : JSPanel
    {
        /// <summary>
        /// Holds the first instance whose Awake ran with joystick support on.
        /// </summary>
        public static ErrorPanel mErrorPanel;
        private TeamWarPanel teamWarPanel;//赛事界面

        public ErrorPanel()
        {

        }

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }

            if (null == mErrorPanel)
            {
                mErrorPanel = gameObject.GetComponent<ErrorPanel>();
            }
        }

        void Start()
        {

        }
        void Update()
        {
            
        }

        public override void OnFocus()
        {
            JSLayer layer = AddLayer();
            AddButton("ErrorPanelButton", layer);
            base.OnFocus();
        }
        public override void OnLostFocus()
        {
            RemoveAllWidget();
            base.OnLostFocus();
        }

        private JSButton AddButton(string name, JSLayer layer)
        {
            JSButton button = null;
            // The path is fixed under the team war panel's ErrorPanel node. A collider of 100 by
            // 40 gives a hover sprite of 120 by 60, centered at (0, 0, -1).
            string byName = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/MyLeague/ErrorPanel/" + name;
            GameObject go = GameObject.Find(byName);
            if (go != null && go.activeInHierarchy)
            {
                button = new JSButton(go);
                BoxCollider bc = go.gameObject.GetComponent<BoxCollider>();
                if (null != bc)
                {
                    button.InitHoverSprite("BTN_Hover1", new Vector3(bc.size.x + 20, bc.size.y + 20, 1), new Vector3(0, 0, -1));
                }
                layer.AddWidget(button);
            }
            return button;
        }

        /// <summary>
        /// Registration happens before OnFocus, and base.OnEnable is not called here.
        /// </summary>
        public override void OnEnable()
        {
            teamWarPanel = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
            if (teamWarPanel !=null)
            {
                teamWarPanel.SetActivedPanel(this);
            }
            OnFocus();
        }

        public override void OnButton(Button button)
        {
            base.OnButton(button);
        }
    }
}
