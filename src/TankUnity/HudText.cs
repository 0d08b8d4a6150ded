/*
 * Shows one centred on-screen message that clears itself. Setting Text restarts a three-second
 * timer, and Update blanks the text once GameManager's delta time takes the timer below zero.
 * Instance creates the single holder object the first time it is used.
 */
using UnityEngine;

namespace TankUnity
{
    [RequireComponent(typeof(GUIText))]
    public class HudText : MonoBehaviour
    {
        public Color Color
        {
            set
            {
                guiText.color = value;
            }
        }

        public string Text
        {
            set
            {
                guiText.text = value;
                mLifeTime = 3.0f;
            }
        }

        float mLifeTime;

        private static HudText mHud = null;
        public static HudText Instance()
        {
            if(mHud == null)
            {
                GameObject HudTextObj = new GameObject();

                mHud = HudTextObj.AddComponent<HudText>();
            }

            return mHud;
        }

        void Start()
        {
            name = "_HUD_";

            // GUIText positions are in viewport units, so this places the text at half the screen
            // width and 80% of its height.
            transform.position = new Vector3(0.5f, 0.8f, 1.0f);

            guiText.anchor = TextAnchor.MiddleCenter;
            guiText.alignment = TextAlignment.Center;
            guiText.fontSize = 32;
        }

        // Update is called once per frame
        void Update () {
            mLifeTime -= GameManager.GetDeltaTime();
            if (mLifeTime < 0.0f)
                guiText.text = string.Empty;
        }
    }
}
