using System.Collections.Generic;
using UnityEngine;

namespace JoyStick
{
    /// <summary>
    /// 手柄（电视）模式的中枢：手柄版本的场景中的一个物体，有它时 sEnableJs 为 true；没有时各面板
    /// 自行移除，界面按触屏方式使用。打开着的 JSPanel 在 OnEnable/OnDisable 时入栈、出栈，手柄的按键与
    /// 方向键每帧交给栈顶的面板。战场中（sInArean）按键由战场自己的控制读取，不交给面板。
    /// </summary>
    public class JSHub : MonoBehaviour
    {
        public static bool sEnableJs = false;
        public static bool sInArean = false;

        //方向超过这个值算按下
        public const float AXIS_PRESS = 0.6f;

        private static readonly KeyCode[] sButtonKeys =
        {
            KeyCode.JoystickButton0,    //A
            KeyCode.JoystickButton1,    //B
            KeyCode.JoystickButton2,    //X
            KeyCode.JoystickButton3,    //Y
            KeyCode.JoystickButton4,    //LB
            KeyCode.JoystickButton5,    //RB
        };

        private List<JSPanel> mPanels = new List<JSPanel>();
        private bool mAxisHeld = false;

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
            mPanels.Remove(Panel);
            mPanels.Add(Panel);
            Panel.OnFocus();
        }

        /// <summary>
        /// 面板出栈；出栈的是栈顶时，下面的面板重新取得焦点。
        /// </summary>
        public void PopPanel(JSPanel Panel)
        {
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
            if (!sEnableJs || sInArean)
            {
                return;
            }
            // 被销毁的面板（场景切换）不再接收输入
            mPanels.RemoveAll((JSPanel P) => P == null);
            JSPanel Panel = GetCurrentPanel();
            if (Panel == null)
            {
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

            float Horizontal = 0.0f;
            float Vertical = 0.0f;
            if (Input.GetKey(KeyCode.RightArrow)) Horizontal = 1.0f;
            if (Input.GetKey(KeyCode.LeftArrow)) Horizontal = -1.0f;
            // 手柄的纵轴向下为正：面板的层、格子从上往下排，向下移到下一个
            if (Input.GetKey(KeyCode.UpArrow)) Vertical = -1.0f;
            if (Input.GetKey(KeyCode.DownArrow)) Vertical = 1.0f;

            // 方向按住不放只算一次
            bool bPressed = Mathf.Abs(Horizontal) >= AXIS_PRESS || Mathf.Abs(Vertical) >= AXIS_PRESS;
            if (bPressed && !mAxisHeld)
            {
                Panel.OnAxis(Axis.DPAD, Horizontal, Vertical);
            }
            mAxisHeld = bPressed;
        }
    }
}
