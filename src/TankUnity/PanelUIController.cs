/*
 * Opens and closes panels under a fixed UI root through one shared controller, and keeps a list of
 * the panels it opened so they can all be closed together. GoToPanelUI finds the panel object,
 * activates it, lets the panel scripts fill themselves, records the panel and can hide the main
 * UI. ClosePanelUI does the reverse in the opposite order and can show the main UI again. The
 * sCloseZhanBaoList_100 value is not a panel and only switches mCloseZhanBaoListFlag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 车库界面上各功能面板的开关。面板是 "UI Root (2D)/Camera" 下的物体，名字是 PanelUI 去掉
    /// 编号后缀（StrengthenUI_1 → StrengthenUI）；别的脚本按另一个名字找的面板用那个名字
    /// （ActivityPanel、LotteryPanel、TaskPanel、MessageUINew、ChatPanel、PackagePanel……）。
    /// 打开、关闭时 bMainUI 为 true 则同时隐藏、恢复主界面；关闭主界面（MainUI_6）是隐藏它的内容
    /// （MainUI.Hiden），主界面的 Show 再显示它。
    /// 强化（UIStrength）与配件（UnitsMainUI）界面打开时调它们的 Show。
    /// 主界面销毁（离开车库）时 OnDestroy 丢掉记录，下次进入车库重新开始。
    /// </summary>
    public class PanelUIController
    {
        public const string PANEL_ROOT = "UI Root (2D)/Camera";

        /// <summary>
        /// Created on the first GetUI call. OnDestroy clears it, so the next call starts with an
        /// empty panel list and a cleared flag.
        /// </summary>
        private static PanelUIController sUI = null;

        //战报列表关闭期间（sCloseZhanBaoList_100 打开着），主界面显示、隐藏时不带新手引导面板
        public bool mCloseZhanBaoListFlag = false;

        /// <summary>
        /// Panels that were opened and not yet closed, each listed at most once and never MainUI_6;
        /// CloseAllPanel closes exactly these.
        /// </summary>
        private List<PanelUI> mOpenPanels = new List<PanelUI>();

        public static PanelUIController GetUI()
        {
            if (sUI == null)
            {
                sUI = new PanelUIController();
            }
            return sUI;
        }

        public static void OnDestroy()
        {
            sUI = null;
        }

        public static string GetPanelName(PanelUI Panel)
        {
            switch (Panel)
            {
                case PanelUI.ActivityUI_4: return "ActivityPanel";
                case PanelUI.LotteryUI_12: return "LotteryPanel";
                case PanelUI.TaskUIPanel_25: return "TaskPanel";
                case PanelUI.MessageUI_23: return "MessageUINew";
                case PanelUI.ChatPanelUI_35: return "ChatPanel";
                case PanelUI.PackageUI_30: return "PackagePanel";
                case PanelUI.GamerInfoUI_17: return "GamerInfoPanel";
                //联赛的 LeagueUIPanel 在一直显示的 TeamWarPanel 上，打开联赛是显示它的内容（LeagueUIPanel.Show）
                case PanelUI.LeagueUIPanel_24: return "TeamWarPanel/RealPanel";
                case PanelUI.DepotUI_39: return "DepotPanel";
                case PanelUI.OilPanelUI_18: return "OilPanel";
                case PanelUI.SettingUI_2: return "UI_Setting";
                case PanelUI.ZhanbaoPanel_27: return "ZhanBaoPanel";
            }
            // Every other panel uses the enum name up to its last underscore, so "A_B_3" gives
            // "A_B". A name with no underscore, or with one only at index 0, is used whole.
            string Name = Panel.ToString();
            int Index = Name.LastIndexOf('_');
            if (Index > 0)
            {
                Name = Name.Substring(0, Index);
            }
            return Name;
        }

        private static GameObject FindPanel(PanelUI Panel)
        {
            // GameObject.Find only sees active objects, so the root must be active. The child
            // lookup below also finds inactive panels, and closed panels are inactive.
            GameObject Root = GameObject.Find(PANEL_ROOT);
            if (Root == null)
            {
                return null;
            }
            // The name may be a path below the root, as it is for the league panel.
            Transform Trans = Root.transform.FindChild(GetPanelName(Panel));
            if (Trans == null)
            {
                return null;
            }
            return Trans.gameObject;
        }

        /// <summary>
        /// 打开面板；找不到面板时返回 false。
        /// </summary>
        public bool GoToPanelUI(PanelUI Panel, bool bMainUI = true)
        {
            if (Panel == PanelUI.sCloseZhanBaoList_100)
            {
                mCloseZhanBaoListFlag = true;
                return true;
            }
            GameObject Obj = FindPanel(Panel);
            // Nothing is changed when the panel is missing.
            if (Obj == null)
            {
                GameUtil.LogWarning("GoToPanelUI : panel not found " + Panel, true);
                return false;
            }
            // The panel is activated first so the Show calls below run on an active panel.
            Obj.SetActive(true);
            //邮件、聊天界面打开时由自己的脚本填好内容
            if (Panel == PanelUI.MessageUI_23 && NewMessage.sNewMessageUI)
            {
                NewMessage.sNewMessageUI.Show();
            }
            else if (Panel == PanelUI.ChatPanelUI_35 && OnChatMessageUpdate.mIns)
            {
                OnChatMessageUpdate.mIns.Show();
            }
            //强化、配件界面打开时自己填内容；填不了（如这辆坦克没有配件）就不打开
            UIStrength Strength = Obj.GetComponent<UIStrength>();
            UnitsMainUI Units = Obj.GetComponent<UnitsMainUI>();
            // If either Show fails, the method returns false before the panel is recorded or the
            // main UI is hidden.
            if ((Strength != null && !Strength.Show()) || (Units != null && !Units.Show()))
            {
                return false;
            }
            //主界面（引导回到主界面时）不算打开着的面板：关闭所有面板时它保持原样
            if (Panel != PanelUI.MainUI_6 && !mOpenPanels.Contains(Panel))
            {
                mOpenPanels.Add(Panel);
            }
            if (bMainUI && MainUI.s_MainUI)
            {
                MainUI.s_MainUI.Hiden();
            }
            return true;
        }

        public void ClosePanelUI(PanelUI Panel, bool bMainUI = true)
        {
            if (Panel == PanelUI.sCloseZhanBaoList_100)
            {
                mCloseZhanBaoListFlag = false;
                return;
            }
            // Removing a panel that is not listed does nothing, and the remaining steps still run.
            mOpenPanels.Remove(Panel);
            if (Panel == PanelUI.MainUI_6 && MainUI.s_MainUI)
            {
                // The main UI object itself stays active; only its content is hidden, and the main
                // UI is not shown again afterwards.
                MainUI.s_MainUI.Hiden();
                return;
            }
            if (Panel == PanelUI.MessageUI_23 && NewMessage.sNewMessageUI)
            {
                NewMessage.sNewMessageUI.Hiden();
            }
            else if (Panel == PanelUI.ChatPanelUI_35 && OnChatMessageUpdate.mIns)
            {
                OnChatMessageUpdate.mIns.Hiden();
            }
            GameObject Obj = FindPanel(Panel);
            if (Obj != null)
            {
                //强化界面的消息按内容是否显示处理（它隐藏的是内容）
                UIStrength Strength = Obj.GetComponent<UIStrength>();
                if (Strength != null)
                {
                    Strength.Hiden();
                }
                Obj.SetActive(false);
            }
            // This runs even when the panel object was not found.
            if (bMainUI && MainUI.s_MainUI)
            {
                MainUI.s_MainUI.Show();
            }
        }

        /// <summary>
        /// 关闭所有打开着的面板，主界面保持原样。
        /// </summary>
        public void CloseAllPanel()
        {
            // ClosePanelUI removes each panel from mOpenPanels, so a copy is walked; stepping
            // through the live list while it shrinks would skip every second panel.
            PanelUI[] Panels = mOpenPanels.ToArray();
            for (int i = 0; i < Panels.Length; i++)
            {
                ClosePanelUI(Panels[i], false);
            }
        }
    }
}
