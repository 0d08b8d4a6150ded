/*
 * Gamepad support for the friend menu, removed outright when joysticks are disabled; widgets are
 * rebuilt on each SetMenu call and dropped whenever the panel is disabled.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    /// <summary>
    /// 好友菜单（社交界面的 0MenuPanle，子物体 menu0、menu1 …）的手柄操作：SetMenu 在菜单项改变后
    /// 把显示着的菜单项按顺序放进一层；B 关闭菜单。
    /// </summary>
    public class FriendMenuPanel : JSPanel
    {
        void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        public override void OnDisable()
        {
            RemoveAllWidget();
            base.OnDisable();
        }

        public void SetMenu()
        {
            RemoveAllWidget();
            JSLayer layer = AddLayer();
            for (int i = 0; i < transform.childCount; i++)
            {
                // Children are looked up by name, not position; a gap such as a missing menu2 is
                // skipped, while later indices are still tried up to childCount.
                Transform item = transform.FindChild("menu" + i);
                if (item != null && item.gameObject.activeInHierarchy)
                {
                    JSButton b = new JSButton(item.gameObject);
                    // Each button starts unfocused, and base.OnFocus runs after all of them are
                    // added.
                    b.OnLostFocus();
                    layer.AddWidget(b);
                }
            }
            base.OnFocus();
        }

        public override void OnButton(Button button)
        {
            if (button == Button.B)
            {
                // Hiding the menu triggers OnDisable, which drops its widgets.
                gameObject.SetActive(false);
            }
            else
            {
                base.OnButton(button);
            }
        }
    }
}
