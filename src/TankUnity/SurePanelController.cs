/*
 * Init fills a confirmation dialog with an action type and text. Either button clears the type and
 * sends the close event. The sure button first maps the stored type to its command through
 * CommandOf.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 战队确认框: asks about a team action (TeamPanelPressType); its sure button hands the
    /// action to TeamPanelController (GameMessageEvent 284 to 287) and both buttons close it
    /// (280).
    /// </summary>
    public class SurePanelController : MonoBehaviour
    {
        public static bool sSurePanelOpen = false;
        public UILabel mContent;
        public GameObject mSure;
        public GameObject mCancel;
        /// <summary>
        /// -1 means no pending action, so OnSure sends no command until Init sets a type.
        /// </summary>
        private int mType = -1;

        void Awake()
        {
            if (mContent == null)
            {
                // Falls back to the first UILabel under the panel when none is assigned in the
                // inspector.
                mContent = GetComponentInChildren<UILabel>();
            }
            if (mSure != null)
            {
                UIEventListener.Get(mSure).onClick = OnSure;
            }
            if (mCancel != null)
            {
                UIEventListener.Get(mCancel).onClick = OnCancel;
            }
        }

        public void Init(int Type, string Content)
        {
            mType = Type;
            sSurePanelOpen = true;
            if (mContent != null)
            {
                mContent.text = Content;
            }
        }

        /// <summary>
        /// The TeamPanelController command of an action.
        /// </summary>
        public static int CommandOf(TeamPanelPressType Type)
        {
            switch (Type)
            {
                case TeamPanelPressType.TPPT_Change:
                    return 284;     // UI_Yijiao_Duizhang
                case TeamPanelPressType.TPPT_Del:
                    return 285;     // UI_Team_QingLi
                case TeamPanelPressType.TPPT_Destory:
                    return 286;     // UI_Team_Jiesan
                // Every other action, including any TeamPanelPressType value not listed above,
                // maps to the exit command.
                default:
                    return 287;     // UI_Team_Exit
            }
        }

        public void OnSure(GameObject go)
        {
            if (mType >= 0)
            {
                DepotMessage.SendGameMessage(CommandOf((TeamPanelPressType)mType));
            }
            // Going through OnCancel resets mType to -1, so a second press of sure before the next
            // Init sends only the close event.
            OnCancel(go);
        }

        public void OnCancel(GameObject go)
        {
            mType = -1;
            DepotMessage.SendGameMessage(280);  // UI_Sure_Panel_Close
        }
    }
}
