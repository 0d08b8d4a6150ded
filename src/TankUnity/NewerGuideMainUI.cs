/*
 * Coordinates a three-step trial guide from server state held in the static sStateInfo and
 * sStdItem. Show maps the state to one panel: START shows NewerGuideUI1; ING hides it and shows
 * NewerGuideUI2; NORMAL_END hides the second and shows NewerGuideUI3 with the reward list;
 * RECHAGE_END hides everything; NULL clears the stored data. Show returns true only when a panel
 * was actually shown. It turns sMark on for the first and third steps and off for the others.
 * ShowDetail is the shared popup that the guide slots call with an item id.
 */
using System.Collections.Generic;
using UnityEngine;
namespace TankUnity
{
    public class NewerGuideMainUI : MonoBehaviour
    {
        public NewerGuideUI1 sGuide1;
        public NewerGuideUI2 sGuide2;
        public NewerGuideUI3 sGuide3;

        public DetailItem sDetailItem;
        public UISprite sMark;

        public static List<PROTO_TESTDRIVE.StdItem> sStdItem;
        public static PROTO_TESTDRIVE.TSM_TESTDRIVE_INFO sStateInfo;

        public static NewerGuideMainUI sMainUI = null;
        void Awake()
        {
            sMainUI = this;
        }
        /// <summary>
        /// True for START, ING and NORMAL_END, the states for which Show can open a panel. False
        /// for NULL, RECHAGE_END, any other value, or when no state has arrived.
        /// </summary>
        public bool NeedOpen()
        {
            if (sStateInfo == null)
                return false;

            switch ((STATE)sStateInfo.state)
            {
                case STATE.START:
                    return true;
                case STATE.NORMAL_END:
                    return true;
                case STATE.ING:
                    return true;
            }
            return false;
        }

        public void Hide()
        {
            if (NewerGuideUI1.sGuide1)
            {
                NewerGuideUI1.sGuide1.Hide();
            }
            if (NewerGuideUI2.sGuide2)
            {
                NewerGuideUI2.sGuide2.Hide();
            }
            if (NewerGuideUI3.sGuide3)
            {
                NewerGuideUI3.sGuide3.Hide();
            }
        }

        public bool Show()
        {
            // Without the main UI, nothing is shown and the stored state is kept for a later call.
            if (MainUI.s_MainUI == null)
                return false;

            if (sStateInfo != null)
            {
                int state = (int)sStateInfo.state;
                int count = (int)sStateInfo.count;
                int tankid = (int)sStateInfo.tankid;

                // A NULL state clears both statics, so later NeedOpen and Show calls return false
                // until new data is stored.
                if (state == (int)STATE.NULL)
                {
                    sStdItem = null;
                    sStateInfo = null;
                    return false;
                }

                if (state == (int)STATE.START)
                {
                    if (NewerGuideUI1.sGuide1)
                    {
                        // If the first panel refuses because its tank id is not in the tank list,
                        // Show fails and sMark is left as it was.
                        if (!NewerGuideUI1.sGuide1.Show(tankid, count, (int)sStateInfo.tankitemid))
                            return false;
                        if (sMark)
                        {
                            sMark.gameObject.SetActive(true);
                        }
                        return true;
                    }
                    return false;
                }
                if (state == (int)STATE.ING)
                {
                    if (NewerGuideUI1.sGuide1)
                    {
                        NewerGuideUI1.sGuide1.Hide();
                    }
                    if (NewerGuideUI2.sGuide2)
                    {
                        if (!NewerGuideUI2.sGuide2.Show(tankid, count, (int)sStateInfo.tankitemid))
                            return false;
                        if (sMark)
                        {
                            sMark.gameObject.SetActive(false);
                        }
                        return true;
                    }
                    return false;
                }
                if (state == (int)STATE.RECHAGE_END)
                {
                    // Hide already closes all three panels; this state also clears the mark and
                    // reports false.
                    Hide();
                    if (NewerGuideUI3.sGuide3)
                    {
                        NewerGuideUI3.sGuide3.Hide();
                    }
                    if (sMark)
                    {
                        sMark.gameObject.SetActive(false);
                    }
                    return false;
                }
                if (state == (int)STATE.NORMAL_END)
                {
                    if (NewerGuideUI2.sGuide2)
                    {
                        NewerGuideUI2.sGuide2.Hide();
                    }
                    if (NewerGuideUI3.sGuide3)
                    {
                        // Passes the stored reward list. After the close button clears sStdItem,
                        // this call returns false.
                        if (!NewerGuideUI3.sGuide3.Show(sStdItem))
                            return false;
                        if (sMark)
                        {
                            sMark.gameObject.SetActive(true);
                        }
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        public void ShowDetail(int sId)
        {
            if (sDetailItem == null)
                return;

            // Item rows are keyed by the id as a string. Column 8 gives the icon, 1 the name, 2
            // the description, 3 the attributes, 13 the background and 14 the animation flag. A
            // column 13 value of 3 gives sprite QBG2, and only a flag of 1 shows the animation.
            // Unknown ids leave the popup closed.
            if (DataManager.s_ItemData.ContainsKey("" + sId))
            {
                string[] values = (string[])DataManager.s_ItemData["" + sId];
                sDetailItem.mIcon.spriteName = "" + values[8];
                sDetailItem.mName.text = values[1];
                sDetailItem.mDesc.text = values[2];
                sDetailItem.mAttrs.text = values[3];
                sDetailItem.mBg.spriteName = "QBG" + (int.Parse(values[13]) - 1);
                int animation = int.Parse(values[14]);
                if (animation == 1)
                {
                    sDetailItem.mAnimation.gameObject.SetActive(true);
                }
                else
                {
                    sDetailItem.mAnimation.gameObject.SetActive(false);
                }
                sDetailItem.gameObject.SetActive(true);
            }
        }

        void OnDestroy()
        {
            sMainUI = null;
        }
        /// <summary>
        /// The numeric values match the raw state field: NULL 0, START 1, ING 2, RECHAGE_END 3,
        /// NORMAL_END 4.
        /// </summary>
        enum STATE
        {
            NULL,
            START,
            ING,
            RECHAGE_END,
            NORMAL_END
        }
    }
}
