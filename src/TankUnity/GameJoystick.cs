using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Touch-driven virtual stick; mPosition is the output, scaled so its length never exceeds 1
    /// after each Update.
    /// </summary>
    [RequireComponent(typeof(GUITexture))]
    public class GameJoystick : MonoBehaviour
    {
        public Vector2 mPosition; //The output from this script that gives us the direction and magnitude
        public int mTapCount; //Input tap count
        public bool mEnableEditor = false; //Enable or Disable joystick in Editor mode for debugging ability
        private GUITexture mGui;
        private static Rect mTouchRect;
        private Rect mDefaultRect; //The default joystick area rect

        private Vector2 mGuiTouchOffset; //Stored Pixel offsets for the joystick controls
        private Vector2 mGuiCenter; //Center of the joystick
        public GUITexture mBackground;

        public bool bDebug = false;
        public GUITexture mGuideTexture = null;

        private int mLastFingerId = -1;

        float lastTouchTime = 0;
        private static GameJoystick sJoystick = null;

        void Start()
        {
            // The knob is a square one ninth of the screen width, e.g. 1080 px wide gives 120 px,
            // offset 120 / 1.75 ≈ 68.6 px from the bottom-left corner.
            float xPos = Screen.width / 9;

            mGui = GetComponent<GUITexture>();

            float xPosTemp = xPos / 1.75f;
            float yPosTemp = xPos / 1.75f;

            mGui.pixelInset = new Rect(xPosTemp,
                                        yPosTemp,
                                        xPos, xPos);

            if (mBackground != null)
            {
                // Centres the background under the knob; the background is 1.6 times the knob
                // size.
                xPosTemp += (mGui.pixelInset.width / 2 - xPos);
                yPosTemp += (mGui.pixelInset.height / 2 - xPos);

                mBackground.pixelInset = new Rect(xPosTemp,
                                                yPosTemp,
                                                xPos * 1.6f, xPos * 1.6f);

                mBackground.transform.position = Vector3.zero;
            }

            // Everything after this point is measured from this rect, so the knob's size and
            // resting position must be set before this line.
            mDefaultRect = mGui.pixelInset;

            transform.position = Vector2.zero;
            //Pixel Offsets
            mGuiTouchOffset.x = mDefaultRect.width * 0.3f;
            mGuiTouchOffset.y = mDefaultRect.height * 0.3f;

            //Center
            mGuiCenter.x = mDefaultRect.x + mDefaultRect.width * 0.5f;
            mGuiCenter.y = mDefaultRect.y + mDefaultRect.height * 0.5f;

            // This rect reads mBackground without the null check used above, so the background
            // must be assigned. It extends 1.3 background sizes from the bottom-left corner and is
            // flipped to a top-left origin.
            mTouchRect = new Rect(0, Screen.height - (mBackground.pixelInset.yMin + mBackground.pixelInset.height * 1.3f),
                mBackground.pixelInset.xMin + mBackground.pixelInset.width * 1.3f, mBackground.pixelInset.yMin + mBackground.pixelInset.height * 1.3f);

            sJoystick = this;

            TankLog.Instance().Log("---------> Create JoyStick");

            // When the other joystick hub is enabled, this whole joystick hierarchy is removed
            // after setup.
            if (JoyStick.JSHub.sEnableJs)
            {
                Destroy(transform.parent.gameObject);
            }
        }

        /// <summary>
        /// Only one joystick is tracked; Index is ignored and zero is returned before any joystick
        /// has started.
        /// </summary>
        public static Vector2 GetPosition(int Index = 0)
        {
            if(sJoystick != null)
                return sJoystick.mPosition;

            return Vector2.zero;
        }

        /// <summary>
        /// Returns true when the point is outside the joystick zone, so a true result means the
        /// touch is free for other controls.
        /// </summary>
        public static bool CheakTouchInArea(Vector2 TouchPos)
        {
            return !mTouchRect.Contains(TouchPos);
        }

        /// <summary>
        /// Returns -1 when no finger is latched or no joystick exists.
        /// </summary>
        public static int GetTouchID(int Index = 0)
        {
            if (sJoystick != null)
                return sJoystick.mLastFingerId;
            return -1;
        }

        void Disable()
        {
            gameObject.SetActive(false);
        }

        void ResetJoystick()
        {
            mGui.pixelInset = mDefaultRect;
            mLastFingerId = -1;
            mPosition = Vector2.zero;
        }

        bool IsFingerDown()
        {
            return (mLastFingerId != -1);
        }
        void LatchedFinger(int fingerId)
        {
            if (mLastFingerId == fingerId)
            {
                ResetJoystick();
            }
        }
        void Update()
        {
            //Get the number of touches
            int TouchCount = Input.touchCount;

            //Reset the joystick while there is no touch input
            if (TouchCount == 0)
                ResetJoystick();
            for (int Count = 0; Count < TouchCount; Count++)
            {
                Touch T = Input.GetTouch(Count);
                if(T.phase == TouchPhase.Began)
                {
                    float CurrentTouchTime = Time.time;

                    // A second touch beginning within 0.5 s zeroes the stick and skips the rest of
                    // this frame, including the knob redraw.
                    if (CurrentTouchTime - lastTouchTime < 0.5f)//双击了
                    {
                        mPosition = Vector2.zero;
                        return;
                    }
                    lastTouchTime = CurrentTouchTime;
                }
                bool TapMatchesFinger = false;
                //Check for a valid HitTest on joystick, guarantees a touch matches a joystick
                if (mGui.HitTest(T.position))
                {
                    TapMatchesFinger = true;
                }
                if (TapMatchesFinger)
                {
                    //Set the finger ID for the joystick as long as it hasn't been set yet
                    if (mLastFingerId == -1 || mLastFingerId != T.fingerId)
                    {
                        mLastFingerId = T.fingerId;
                    }
                }
                if (mLastFingerId == T.fingerId)
                {
                    //Calculations
                    mPosition.x = (T.position.x - mGuiCenter.x) / mGuiTouchOffset.x;
                    mPosition.y = (T.position.y - mGuiCenter.y) / mGuiTouchOffset.y;



                    //Check if the touch has ended, if so we reset the joystick

                    //Just call our reset function to reset the joystick
                    if (T.phase == TouchPhase.Ended || T.phase == TouchPhase.Canceled)
                        ResetJoystick();

                    //Break out of the loop so that another touch doesn't take over
                    break;
                }
            }

            //Normalise the input vectors
            float Magnitude = mPosition.magnitude;
            // Clamps to the unit circle while keeping the direction, e.g. (2, 0) becomes (1, 0).
            if (Magnitude > 1.0f)
            {
                mPosition /= Magnitude;
            }

            //GUI Location Updating
            Rect GuiPosition = mGui.pixelInset;
            GuiPosition.x = (mPosition.x * mGuiTouchOffset.x) + mGuiCenter.x - (GuiPosition.width / 2);
            GuiPosition.y = (mPosition.y * mGuiTouchOffset.y) + mGuiCenter.y - (GuiPosition.height / 2);

            mGui.pixelInset = GuiPosition;

            if (mBackground != null)
            {
                Rect GuiBGPos = mBackground.pixelInset;
                // The background stays at its resting place; only the knob follows the finger.
                GuiBGPos.x = mDefaultRect.x + (mGui.pixelInset.width / 2) - (GuiBGPos.width / 2);
                GuiBGPos.y = mDefaultRect.y + (mGui.pixelInset.height/2) - (GuiBGPos.height / 2);
                mBackground.pixelInset = GuiBGPos;


                if (GameManager.bGuide)
                {
                    GuideController.sGuideController.UpdateJoystickKuang(GuiBGPos);
                }
            }
        }

        class Boundary
        {
            public Vector2 min = Vector2.zero;
            public Vector2 max = Vector2.zero;
        }
    }
}
