/*
 * Shows the daily login rewards from the shared DepotMessage.sAwardData. UpdateUI picks the action
 * from the command: rebuild the day cells, show today's reward popup, or hide the popup and close
 * the panel. Closing also calls TaskUIPanel's SetOtherUIAutoShowCountJian. All three actions read
 * the same static data, so it must be set before any of these messages arrive.
 */
using System.Collections.Generic;
using UnityEngine;
using PROTO_ROWLOGIN;

namespace TankUnity
{
    /// <summary>
    /// 连续登录奖励界面（SeqLoginUI_21，车库界面在 DepotMessage.sAwardData 到了后打开并发 207）：
    /// 每天一格（Day1、Day2 ...：这天第一种奖励的图标与数量，已登录过的天打勾，今天亮起），领取（210）弹出今天的奖励，
    /// 关闭奖励（208）或关闭界面（209）关掉界面。奖励由服务器在登录时发放，这里只是展示。
    /// </summary>
    public class SeqLoginUI : MonoBehaviour, IUIUpdate
    {
        public UILabel mDays;
        public GameObject mAward;
        public UISprite mAwardIcon;
        public UILabel mAwardName;

        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != (int)GameMessageType.Game_UI_Message)
            {
                return;
            }
            if (Msg.mCmd == (int)GameMessageEvent.UI_SeqLogin_Refresh)
            {
                //界面已经打开，车库不用再等着打开它
                DepotMessage.isSeqLogin = false;
                // Refresh hides the popup first, so a reopened panel starts with only the day
                // cells showing.
                Refresh(DepotMessage.sAwardData);
            }
            else if (Msg.mCmd == (int)CommandId.TaskGet)
            {
                ShowAward(DepotMessage.sAwardData);
            }
            else if (Msg.mCmd == (int)CommandId.TaskComplete || Msg.mCmd == (int)CommandId.NewActivity)
            {
                mAward.SetActive(false);
                PanelUIController.GetUI().ClosePanelUI(PanelUI.SeqLoginUI_21, true);
                TaskUIPanel.sTaskUIPanel.SetOtherUIAutoShowCountJian();
            }
        }

        /// <summary>
        /// Each award day needs a child named Day plus its number, such as Day3, with Icon, Count,
        /// Got and Today children; otherwise this throws NullReferenceException. With Data.day = 3,
        /// Day1 and Day2 get the tick and Day3 is lit.
        /// </summary>
        private void Refresh(TSM_ROWLOGIN_AWARD Data)
        {
            mAward.SetActive(false);
            mDays.text = Data.day.ToString();
            List<uint> Shown = new List<uint>();
            foreach (TRowLoginAward Award in Data.awards)
            {
                //一天有几种奖励时格子里放第一种
                if (Shown.Contains(Award.day))
                {
                    // Keeps the first award per day in list order: for day 2 with items A then B,
                    // the Day2 cell shows A.
                    continue;
                }
                Shown.Add(Award.day);
                Transform Day = transform.FindChild("Day" + Award.day);
                string[] Item = (string[])DataManager.s_ItemData[Award.itemid.ToString()];
                if (Item != null)
                {
                    // Index 8 of the item row is used as the sprite name. An unknown item id
                    // leaves the old icon, but the count is still written.
                    Day.FindChild("Icon").GetComponent<UISprite>().spriteName = Item[8];
                }
                Day.FindChild("Count").GetComponent<UILabel>().text = Award.itemcount.ToString();
                Day.FindChild("Got").gameObject.SetActive(Award.day < Data.day);
                Day.FindChild("Today").gameObject.SetActive(Award.day == Data.day);
            }
        }

        //今天的奖励：名字*数量，一行一种
        private void ShowAward(TSM_ROWLOGIN_AWARD Data)
        {
            string Names = string.Empty;
            foreach (TRowLoginAward Award in Data.awards)
            {
                string[] Item = (string[])DataManager.s_ItemData[Award.itemid.ToString()];
                // Only today's awards with a known item are listed. If none match, the text is
                // empty and the popup still opens.
                if (Award.day != Data.day || Item == null)
                {
                    continue;
                }
                // With several awards the icon ends up as the last one's. Two items give text such
                // as A*5 and B*2 on separate lines.
                mAwardIcon.spriteName = Item[8];
                Names += (Names.Length > 0 ? "\n" : string.Empty) + Item[1] + "*" + Award.itemcount;
            }
            mAwardName.text = Names;
            mAward.SetActive(true);
        }
    }
}
