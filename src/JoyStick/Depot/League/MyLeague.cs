/*
 * Registers itself with the scene's TeamWarPanel on every enable and then focuses. Its button
 * layer is built only once, because focusLayer keeps the first layer and OnLostFocus leaves the
 * widgets in place. AddButton looks up each button under the RealPanel node and skips any that are
 * missing or inactive at that moment.
 */
using UnityEngine;

/// <summary>
/// MyLeague.cs
/// 我的联赛界面
/// </summary>

namespace JoyStick.Depot.League
{
    /// <summary>
    /// League overview: one layer with the shop and rank-info buttons, added on the first enable.
    /// </summary>
    public class MyLeague : JSPanel
    {
        JSSlider sliderCurrent = null;
        /// <summary>
        /// Stays null until the first OnFocus. Once it is set, later focuses add no layer, so a
        /// button that was inactive on the first focus is never added.
        /// </summary>
        JSLayer focusLayer = null;

        public MyLeague()
        {
        }

        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        void Start()
        {

        }
        void Update()
        {
            
        }
        /// <summary>
        /// Returns null and adds nothing when the object is missing or inactive. Otherwise the
        /// hover sprite is the collider size plus 20, centered at (0, 0, -1).
        /// </summary>
        private JSButton AddButton(string name, JSLayer layer)
        {
            JSButton button = null;
            string byName = "UI Root (2D)/Camera/TeamWarPanel/RealPanel/" + name;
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

        public override void OnFocus()
        {
            if (focusLayer == null)
            {
                focusLayer = AddLayer();
                AddButton("ButtonObject/ShangDian", focusLayer);
                AddButton("MyLeague/MyLeagueInfoPanel/DengJiJieShao/InfomationBut", focusLayer);
            }
            base.OnFocus();
        }

        /// <summary>
        /// Keeps the widget only when it is a JSSlider; for any other widget it clears
        /// sliderCurrent.
        /// </summary>
        public void Focus(JSWidget widget)
        {
            if (widget is JSSlider)
            {
                sliderCurrent = widget as JSSlider;
            }
            else
            {
                sliderCurrent = null;
            }
        }

        public override void OnButton(Button button)
        {
            base.OnButton(button);
        }

        public override void OnLostFocus()
        {
            // Widgets are not removed on lost focus; the layer is kept and reused on the next enable.
            base.OnLostFocus();
        }

        public override void OnEnable()
        {
            // OnFocus is called directly, without base.OnEnable.
            TeamWarPanel a = FindObjectOfType(typeof(TeamWarPanel)) as TeamWarPanel;
            if (a != null)
            {
                a.SetActivedPanel(this);
            }
            OnFocus();
        }
    }
}
