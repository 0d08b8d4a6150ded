/*
 * Routes gamepad input to a stack of JSPanel objects. Panels call PushPanel and PopPanel, and each
 * frame Update sends newly pressed buttons and a single press of the arrow direction to the top
 * panel only. When no panel is open in the arena, Update runs UpdateArenaButtons instead, which
 * turns holding and releasing a key into press, release and click on the matching OnClickFire
 * buttons. Awake sets the static sEnableJs flag, and while that flag is false Update does nothing.
 */
using System.Collections.Generic;
using TankUnity;
using UnityEngine;

namespace JoyStick
{
    /// <summary>
    /// 手柄（电视）模式的中枢：手柄版本的场景中的一个物体，有它时 sEnableJs 为 true；没有时各面板
    /// 自行移除，界面按触屏方式使用。打开着的 JSPanel 在 OnEnable/OnDisable 时入栈、出栈，手柄的按键与
    /// 方向键每帧交给栈顶的面板。战场中（sInArean）没有打开的面板（死亡面板）时，方向由战场的
    /// ArenaInputController 读取（GetDirection），按键按下带着它们图标的开火按钮。
    /// </summary>
    public class JSHub : MonoBehaviour
    {
        public static bool sEnableJs = false;
        public static bool sInArean = false;

        //方向超过这个值算按下
        public const float AXIS_PRESS = 0.6f;

        /// <summary>
        /// A key's position in this array is the Button value passed through the (Button)i cast.
        /// The same position also indexes sArenaFireTypes and mArenaHeld, so all three must keep
        /// the same length and order.
        /// </summary>
        private static readonly KeyCode[] sButtonKeys =
        {
            KeyCode.JoystickButton0,    //A
            KeyCode.JoystickButton1,    //B
            KeyCode.JoystickButton2,    //X
            KeyCode.JoystickButton3,    //Y
            KeyCode.JoystickButton4,    //LB
            KeyCode.JoystickButton5,    //RB
        };

        //战场中各键按下的开火按钮（OnClickFire.type，手柄版本画着 A/B/X/Y 的图标），LB 没有，RB 开炮
        private static readonly int[] sArenaFireTypes = { ArenaGood.sJianSu, 3, ArenaGood.sChenMo, ArenaGood.sNingZhi, -1, ArenaGood.sAttack };

        private List<JSPanel> mPanels = new List<JSPanel>();
        /// <summary>
        /// This is true while the direction was pressed on the last frame, so holding a direction
        /// sends OnAxis only on the first frame.
        /// </summary>
        private bool mAxisHeld = false;
        private bool[] mArenaHeld = new bool[sButtonKeys.Length];
        /// <summary>
        /// These are the fire buttons that got OnPress(true). Only they get the release and the
        /// click, so a button that was disabled at the press is not clicked when the key is
        /// released.
        /// </summary>
        private List<OnClickFire> mArenaPressed = new List<OnClickFire>();

        void Awake()
        {
            sEnableJs = true;
        }

        public JSPanel GetCurrentPanel()
        {
            if (mPanels.Count == 0)
            {
                return null;
            }
            return mPanels[mPanels.Count - 1];
        }

        /// <summary>
        /// 面板放到栈顶并取得焦点，原来的栈顶失去焦点。
        /// </summary>
        public void PushPanel(JSPanel Panel)
        {
            JSPanel Current = GetCurrentPanel();
            if (Current == Panel)
            {
                return;
            }
            if (Current != null)
            {
                Current.OnLostFocus();
            }
            // Removing the panel first moves a panel that is lower in the stack to the top instead
            // of adding it twice. The old top loses focus before the new top gains it.
            mPanels.Remove(Panel);
            mPanels.Add(Panel);
            Panel.OnFocus();
        }

        /// <summary>
        /// 面板出栈；出栈的是栈顶时，下面的面板重新取得焦点。
        /// </summary>
        public void PopPanel(JSPanel Panel)
        {
            // Only popping the top changes focus: the popped panel gets OnLostFocus and the panel
            // beneath it gets OnFocus. A panel removed from lower down gets neither call.
            bool bTop = GetCurrentPanel() == Panel;
            mPanels.Remove(Panel);
            if (bTop)
            {
                Panel.OnLostFocus();
                JSPanel Current = GetCurrentPanel();
                if (Current != null)
                {
                    Current.OnFocus();
                }
            }
        }

        void Update()
        {
            if (!sEnableJs)
            {
                return;
            }
            // 被销毁的面板（场景切换）不再接收输入
            mPanels.RemoveAll((JSPanel P) => P == null);
            JSPanel Panel = GetCurrentPanel();
            if (Panel == null)
            {
                if (sInArean)
                {
                    UpdateArenaButtons();
                }
                return;
            }

            for (int i = 0; i < sButtonKeys.Length; i++)
            {
                if (Input.GetKeyDown(sButtonKeys[i]))
                {
                    Panel.OnButton((Button)i);
                }
            }
            // 返回键当作 B
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Panel.OnButton(Button.B);
            }

            // Pressing Up alone gives Direction (0, 1), so Vertical is -1 and the panel moves to
            // the row above.
            Vector2 Direction = GetDirection();
            float Horizontal = Direction.x;
            // 面板的纵轴向下为正：面板的层、格子从上往下排，向下移到下一个
            float Vertical = -Direction.y;

            // 方向按住不放只算一次
            bool bPressed = Mathf.Abs(Horizontal) >= AXIS_PRESS || Mathf.Abs(Vertical) >= AXIS_PRESS;
            // Arrow keys only give 0 or ±1, so any held arrow passes AXIS_PRESS. Releasing every
            // arrow resets mAxisHeld and lets the next press through.
            if (bPressed && !mAxisHeld)
            {
                Panel.OnAxis(Axis.DPAD, Horizontal, Vertical);
            }
            mAxisHeld = bPressed;
        }

        /// <summary>
        /// 手柄的方向（D-pad）：x 向右、y 向上为正。
        /// </summary>
        public static Vector2 GetDirection()
        {
            // Later checks overwrite earlier ones: with Left and Right both held x is -1, and with
            // Up and Down both held y is -1.
            Vector2 Direction = Vector2.zero;
            if (Input.GetKey(KeyCode.RightArrow)) Direction.x = 1.0f;
            if (Input.GetKey(KeyCode.LeftArrow)) Direction.x = -1.0f;
            if (Input.GetKey(KeyCode.UpArrow)) Direction.y = 1.0f;
            if (Input.GetKey(KeyCode.DownArrow)) Direction.y = -1.0f;
            return Direction;
        }

        /// <summary>
        /// 按键同手指按开火按钮一样：按下 OnPress(true)，松开 OnPress(false) 与 OnClick（按住开炮键连发，喷火按住才喷）；碰撞体关着的按钮不接按下，也不接点击。
        /// </summary>
        private void UpdateArenaButtons()
        {
            for (int i = 0; i < sButtonKeys.Length; i++)
            {
                // GetKey reads whether the key is held. Comparing that with mArenaHeld turns it
                // into press and release edges, and a key that has not changed is skipped.
                bool bDown = Input.GetKey(sButtonKeys[i]);
                if (bDown == mArenaHeld[i])
                {
                    continue;
                }
                mArenaHeld[i] = bDown;
                foreach (OnClickFire Fire in ArenaGoodsController.sFireButtons)
                {
                    if (Fire == null || Fire.type != sArenaFireTypes[i] || !Fire.gameObject.activeInHierarchy)
                    {
                        continue;
                    }
                    // 手指点不到的按钮（碰撞体关着，如变异后禁用的按钮）手柄也按不到；松开只给按下过的按钮
                    Collider Hit = Fire.GetComponent<Collider>();
                    bool bHit = Hit == null || Hit.enabled;
                    // On a press, a button whose collider is off is skipped. On a release, Remove
                    // both tests and clears the pressed record, so only buttons this key actually
                    // pressed get released.
                    if (bDown ? !bHit : !mArenaPressed.Remove(Fire))
                    {
                        continue;
                    }
                    if (bDown)
                    {
                        mArenaPressed.Add(Fire);
                    }
                    Fire.gameObject.SendMessage("OnPress", bDown, SendMessageOptions.DontRequireReceiver);
                    // The click follows the release only while the collider is still on or absent,
                    // like a finger lifting off an enabled button.
                    if (!bDown && bHit)
                    {
                        Fire.OnClick();
                    }
                }
            }
        }
    }
}
