using System;
using System.Collections.Generic;
using System.Linq;
using JoyStick;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The gamepad build run from the start: the scene holds a JSHub (JSHub.sEnableJs), the run adds
    /// the pad panels beside the screens' own scripts, and the pad's buttons and the D-pad are the
    /// start's `key` command. A focused widget shows its hover sprite (`hoverSprite-name`).
    /// </summary>
    internal class Pad : IDisposable
    {
        public const string A = "JoystickButton0", B = "JoystickButton1", X = "JoystickButton2", Y = "JoystickButton3";
        public const string LB = "JoystickButton4", RB = "JoystickButton5";
        public const string Up = "UpArrow", Down = "DownArrow", Left = "LeftArrow", Right = "RightArrow";

        public readonly LoginScene Scene;

        /// <summary>A fresh player in the login scene of the gamepad build (the announcement's PAGES served, as LoginScene).</summary>
        public Pad(Dictionary<string, string> pages = null)
        {
            JSHub.sEnableJs = false;
            JSHub.sInArean = false;
            Scene = new LoginScene(pages);
            Scene.Run("add Pad JoyStick.JSHub");
        }

        /// <summary>The same player through the login into the depot, whose scene has its own hub and then the lines SCENE.</summary>
        public void EnterDepot(params string[] scene)
        {
            Lobby.Reset();
            ActivityDepot.Reset();
            Scene.EnterDepot("tom", Lobby.Player, new[] { "add Pad JoyStick.JSHub" }.Concat(scene).ToArray());
            Scene.Run("frames 3");
        }

        /// <summary>The depot's shared state put back (the fuel shop's info left behind stops another depot's data script).</summary>
        public void Dispose()
        {
            Scene.Dispose();
            JSHub.sEnableJs = false;
            JSHub.sInArean = false;
            Lobby.Reset();
            ActivityDepot.Reset();
        }

        public void Run(params string[] lines)
        {
            Scene.Run(lines);
        }

        /// <summary>Presses the pad's buttons and directions in turn, each for a frame and released for one (a direction held counts once).</summary>
        public void Keys(params string[] keys)
        {
            Scene.Run(keys.SelectMany(k => new[] { "key " + k, "frames 1" }).ToArray());
        }

        /// <summary>Whether the widget at PATH has the pad's focus (its hover sprite shows).</summary>
        public static bool Focused(string path)
        {
            GameObject hover = EngineHost.FindPath(path + "/hoverSprite-name");
            return (object)hover != null && hover.activeInHierarchy;
        }

        /// <summary>The panel that takes the pad's input.</summary>
        public static JSPanel Top
        {
            get
            {
                JSHub hub = (JSHub)UnityEngine.Object.FindObjectOfType(typeof(JSHub));
                return hub == null ? null : hub.GetCurrentPanel();
            }
        }
    }

    /// <summary>
    /// The depot's main screen of the gamepad build as a run builds it: MainUI and its data script,
    /// the buttons where the pad panel JoyStick.Depot.DepotUI looks for them (its layers: the top bar
    /// Function, Oil, Gold, Message, Setting; the event buttons; ... ; the tank arrows on LB and RB),
    /// the fuel panel and the confirm dialog with their pad panels, the settings; then the room
    /// server's data (Lobby.Data).
    /// </summary>
    internal static class PadDepot
    {
        public const string C = "\"UI Root (2D)/Camera";
        public const string M = C + "/MainUI";
        public const string P = M + "/MainUIPanel";
        public const string Top = P + "/TopLeftAnchor/LeftOffset";
        public const string TopRight = P + "/TopRightAnchor/RightOffset";
        public const string Oil = C + "/OilPanel";
        public const string Settings = C + "/UI_Setting/Anchor";

        /// <summary>A path of these without its quote, as EngineHost.FindPath takes it.</summary>
        public static string At(string path)
        {
            return path.Trim('"');
        }

        public static string[] Scene()
        {
            List<string> s = new List<string>(Lobby.TankSummary(Lobby.D + "/TankInfo"))
            {
                "tag \"Main Camera\" MainCamera", "add \"Main Camera\" UnityEngine.Camera", "add " + C + "\" UICamera",
                "add " + M + "\" TankUnity.MainUI", "link " + M + "\" TankUnity.MainUI mBase " + P + "\"",
                "add " + M + "/DepotData\" TankUnity.DepotUIDataUpdate", "add " + M + "/TaskAuto\" TankUnity.TaskUIPanel",
                "link " + M + "/DepotData\" TankUnity.DepotUIDataUpdate m_TankInfoSimple " + M + "/DepotData/TankInfo\"",
                "link " + M + "/DepotData\" TankUnity.DepotUIDataUpdate mOilItemSprites F/1,F/2,F/3,F/4,F/5,F/6",
                "add " + Top + "/Oil\" TankUnity.OnClickOil", "link " + Top + "/Oil\" TankUnity.OnClickOil m_MainUI " + P + "\"",
                "link " + Top + "/Oil\" TankUnity.OnClickOil m_OilUI " + Oil + "\"",
                "add " + TopRight + "/Setting\" TankUnity.OnClickSetting",
                "add " + P + "/CenterAnchor/CenterOffset/LeftB\" TankUnity.OnClickCurTank",
                "set " + P + "/CenterAnchor/CenterOffset/LeftB\" TankUnity.OnClickCurTank m_Step -1",
                "add " + P + "/CenterAnchor/CenterOffset/RightB\" TankUnity.OnClickCurTank",
                // the fuel panel and the confirm dialog, hidden, with their pad panels
                "hide " + Oil + "\"", "add " + Oil + "\" TankUnity.OilPaneUI", "add " + Oil + "\" TankUnity.OnOilUIRefresh",
                "add " + Oil + "/CenterAnchor/Buy\" TankUnity.OnClickOilBuy", "add " + Oil + "/CenterAnchor/RightTop/CloseButton\" TankUnity.OnClickOilClose",
                "add " + Oil + "\" JoyStick.Depot.BuyOil",
                "hide " + C + "/SecondConfirm\"", "add " + C + "/SecondConfirm/ConfirmButton\" TankUnity.OnClickSecondConfirmConfirm",
                "add " + C + "/SecondConfirm/CancleButton\" TankUnity.OnBtnClose", "add " + C + "/SecondConfirm\" JoyStick.Depot.BuyOilConfirm",
                // the settings, their check boxes plain objects (a hover sprite is a child the pad adds)
                "add " + C + "/UI_Setting\" TankUnity.UISettings", "link " + C + "/UI_Setting\" TankUnity.UISettings mContext " + Settings + "\"",
                "hide " + Settings + "\"", "add " + Settings + "/Close\" TankUnity.OnOpenNewPanel",
            };
            foreach (string box in new[] { "_Setting_Volume/Checkbox_1", "_Setting_Volume/Checkbox_2", "_Setting_Volume/Checkbox_3",
                "_Setting_Other/Checkbox", "_Setting_Other/Refuse-Av", "_Setting_Other/RefuseFight", "_Setting_Other/Repairbox" })
            {
                s.Add("object " + Settings + "/" + box + "\"");
                s.Add("add " + Settings + "/" + box + "\" UICheckbox");
            }
            s.Add("add " + Settings + "\" JoyStick.Depot.Setting");
            foreach (string t in new[] { "10003", "12005" })
            {
                s.Add("prefab tanks/" + t + "/" + t + " UnityEngine.MeshFilter tank_CheShen");
                s.Add("prefab tanks/" + t + "/" + t + " UnityEngine.MeshFilter tank_PaoTa");
            }
            s.Add("add " + P + "\" JoyStick.Depot.DepotUI");
            s.AddRange(Lobby.Data());
            return s.ToArray();
        }
    }

    /// <summary>The gift-pack shop of the gamepad build beside PadDepot's main screen: its tabs, the packs' panel
    /// (JoyStick.Function.TeGongpanel over SubPanel, its rows), a pack's contents (LiBaopanel over its SubPanel and
    /// Buy) and an item's detail (ShopDetailPanel on m_DetailPanel), opened from the main screen's gift-pack button;
    /// then two packs on the first tab.</summary>
    internal static class PadShop
    {
        public const string S = PadDepot.C + "/ShopUI";

        public static string[] Scene()
        {
            return new[]
            {
                "add " + PadDepot.TopRight + "/LiBaoObject\" TankUnity.OnClickShowLiBao",
                "add " + S + "/HuodongButtonObj\" TankUnity.OnActiveShopTable", "set " + S + "/HuodongButtonObj\" TankUnity.OnActiveShopTable m_Index 1",
                "hide " + S + "/m_ShopObject\"", "hide " + S + "/m_ShopLibaoObject\"",
                "add " + S + "\" TankUnity.ShopUIPanel",
                // the packs' list is the pad panel's SubPanel (the table the shop keeps from its Awake, linked the same)
                "link " + S + "\" TankUnity.ShopUIPanel m_ShopPanelObject " + S + "/m_ShopObject/SubPanel\"",
                "link " + S + "\" TankUnity.ShopUIPanel m_TableUI " + S + "/m_ShopObject/SubPanel\"",
                "link " + S + "\" TankUnity.ShopUIPanel m_CloseObject " + S + "/m_ShopObject/CloseButton\"",
                "link " + S + "\" TankUnity.ShopUIPanel m_ShopLibaoObject " + S + "/m_ShopLibaoObject\"",
                "link " + S + "\" TankUnity.ShopUIPanel m_ShopLibaoPanelObject " + S + "/m_ShopLibaoObject/SubPanel\"",
                "link " + S + "\" TankUnity.ShopUIPanel m_ShopLibaoClose " + S + "/m_ShopLibaoObject/CloseButton\"",
                "link " + S + "\" TankUnity.ShopUIPanel m_BuyButton " + S + "/m_ShopLibaoObject/Buy\"",
                "add " + S + "/m_ShopObject\" JoyStick.Function.TeGongpanel", "add " + S + "/m_ShopLibaoObject\" JoyStick.Function.LiBaopanel",
                // an item's detail (ShowDetail(PropData)) and its pad panel, which only B closes
                "link " + S + "\" TankUnity.ShopUIPanel m_DetailName " + S + "/m_DetailPanel/Name\"", "hide " + S + "/m_DetailPanel\"", "add " + S + "/m_DetailPanel\" JoyStick.Function.ShopDetailPanel",
                "prefab ui/TeamUI/ShopItem TankUnity.ShopMember", "prefab ui/TeamUI/ShopDetailItem TankUnity.ShopLibaoItem",
                "server depot TSM_GIFTPACKAGESHOP_INFO_NEW {\"GiftPackageList\":[{\"giftpackageID\":11,\"giftpackageName\":\"新手礼包\",\"giftpackagePrice\":60,\"CurrencyType\":2,\"BuyTime\":2,\"RefreshCycle\":2,\"ItemList1\":[{\"itemID\":1001,\"itemNum\":5}]},"
                    + "{\"giftpackageID\":12,\"giftpackageName\":\"坦克礼包\",\"giftpackagePrice\":120,\"CurrencyType\":2,\"BuyTime\":1,\"RefreshCycle\":2,\"ItemList1\":[{\"itemID\":1002,\"itemNum\":3}]}]}",
                "server depot TSM_GIFTPACKAGESHOP_PAGE {\"PageList\":[{\"pageID\":1,\"items\":[11,12]}]}",
                "frames 3",
            };
        }
    }

    /// <summary>The activity window of the gamepad build beside PadDepot's main screen: hidden until a notice
    /// opens it, the pad's tab host JoyStick.Depot.ActivityPanel on it, the rank awards' and the notices'
    /// pages (hidden, as the scene keeps the pages not shown) with their pad panels.</summary>
    internal static class PadActivity
    {
        public const string A = PadDepot.C + "/ActivityPanel";

        public static string[] Scene()
        {
            return new[]
            {
                "add " + A + "/Detail\" TankUnity.ActivityAwardDetail", "add " + A + "/UCDetail\" TankUnity.UCAtiveAwardDetail",
                "hide " + A + "\"", "add " + A + "\" TankUnity.OnActivityUIRefresh",
                "link " + A + "\" TankUnity.OnActivityUIRefresh s_AcitivityAwardDetail " + A + "/Detail\"",
                "link " + A + "\" TankUnity.OnActivityUIRefresh s_UcAcitvityDetail " + A + "/UCDetail\"",
                "link " + A + "\" TankUnity.OnActivityUIRefresh m_JunXianBaseObject " + A + "/mContentOb/active4/Items\"",
                "link " + A + "\" TankUnity.OnActivityUIRefresh m_NoticeBaseObject " + A + "/mContentOb/active5/Items\"",
                "add " + A + "/Close\" TankUnity.OnClickActivityClose",
                "prefab ui/Activity_UI/typeItem TankUnity.ActivityTypeItem", "prefab ui/Activity_UI/awardItem TankUnity.ActivityAwardItem",
                "prefab ui/Activity_UI/juanxianItem TankUnity.ActivityJunXianItem", "prefab ui/Activity_UI/juanxianItem TankUnity.OnClickActivityGetJunXianAward Get",
                "prefab ui/Activity_UI/noticeItem TankUnity.ActivityNoticeItem",
                "hide " + A + "/mContentOb/active4\"", "hide " + A + "/mContentOb/active5\"",
                "add " + A + "/mContentOb/active4\" JoyStick.Depot.Activity.JunXianPanel", "add " + A + "/mContentOb/active5\" JoyStick.Depot.Activity.GongGaoPanel",
                "add " + A + "\" JoyStick.Depot.ActivityPanel",
                "server depot TSM_ACTIVE_INIT {\"vecType\":[{\"type\":4,\"imgid\":4,\"vecInfo\":[{\"id\":41,\"drawstatus\":4,\"imgid\":2,\"title\":\"下士\",\"vecitem\":[{\"itemid\":3001,\"itemcount\":5}]},"
                    + "{\"id\":42,\"drawstatus\":2,\"imgid\":3,\"title\":\"中士\"},{\"id\":43,\"drawstatus\":4,\"imgid\":4,\"title\":\"上士\"}]},"
                    + "{\"type\":5,\"imgid\":5,\"vecInfo\":[{\"id\":51,\"title\":\"停服维护\",\"desc\":\"1,2,今晚停服\"},{\"id\":52,\"title\":\"新版本\",\"desc\":\"a,b,新坦克上线\"}]},"
                    + "{\"type\":2,\"imgid\":2,\"vecInfo\":[{\"id\":21,\"title\":\"VIP特惠\"}]}]}",
                "frames 3",
            };
        }
    }

    /// <summary>The task window of the gamepad build beside PadDepot's main screen: hidden until the main screen's task
    /// button (its bottom row's second) opens it, the task list OnTaskUIRefresh and its pad panel
    /// JoyStick.Function.TaskPanel on its CenterAnchor, the close button, the row prefabs, the award detail (hidden,
    /// JoyStick.Function.TaskDetaiLPanel).</summary>
    internal static class PadTasks
    {
        public const string T = PadDepot.C + "/TaskPanel";
        public const string Rows = "UI Root (2D)/Camera/TaskPanel/CenterAnchor/Center/Content/TaskItem/";

        public const string Tasks = "{\"vecType\":[{\"type\":2,\"imgid\":1,\"vecInfo\":["
            + "{\"id\":101,\"drawstatus\":5,\"title\":\"初出茅庐\",\"vecaward\":[{\"itemid\":2002,\"itemcount\":1,\"type\":1}]},"
            + "{\"id\":102,\"drawstatus\":0,\"title\":\"首战告捷\",\"vecaward\":[{\"itemid\":2001,\"itemcount\":2,\"type\":1}]}]}]}";

        public static string[] Scene()
        {
            string task = PadDepot.P + "/LeftBottomAnchor/LeftBottomOffset/TaskObject\"";
            return new[]
            {
                "add " + task + " TankUnity.OnOpenNewPanel", "set " + task + " TankUnity.OnOpenNewPanel m_Panel TaskUIPanel_25",
                "hide " + T + "\"", "add " + T + "/Detail\" TankUnity.ActivityAwardDetail", "hide " + T + "/Detail\"", "add " + T + "/Detail\" JoyStick.Function.TaskDetaiLPanel",
                "add " + T + "/CenterAnchor\" TankUnity.OnTaskUIRefresh",
                "link " + T + "/CenterAnchor\" TankUnity.OnTaskUIRefresh m_TaskBaseObject " + T + "/CenterAnchor/Center/Content/TaskItem\"",
                "link " + T + "/CenterAnchor\" TankUnity.OnTaskUIRefresh s_AcitivityAwardDetail " + T + "/Detail\"",
                "add " + T + "/CenterAnchor/Close\" TankUnity.OnClickTaskClose", "add " + T + "/CenterAnchor\" JoyStick.Function.TaskPanel",
                "prefab ui/Task_UI/taskItem TankUnity.TaskItem", "prefab ui/Task_UI/taskItem TankUnity.OnClickTaskGetAward Title/GetAwardButton",
                "prefab ui/Task_UI/taskAwardItem TankUnity.TaskAwardItem", "frames 2",
            };
        }
    }

    /// <summary>
    /// The bag and the storage of the gamepad build beside PadDepot's main screen: their screens' lines
    /// (ShopTests.BagScene, opened by the main screen's battle-item slots; StorageScene, by the function bar's
    /// Fun3) and the pad panels where they look for their lists and buttons: PackagePanel (Center/PackageContainer,
    /// TopRight/ShopContainer, Center/UseContainer, Center/Close), the shop item's DetailPanel, the buy panel's
    /// SailPanel (Remove, Input, ADD); DepotPanel (Center2/DepotContainer, Center2/Close), GoodsDetailPanel (sail,
    /// Use), CangKuSailPanel; then the room server's items.
    /// </summary>
    internal static class PadBag
    {
        public const string B = PadDepot.C + "/PackagePanel", D = PadDepot.C + "/DepotPanel";

        /// <summary>A screen's lines without its first (the UICamera PadDepot has).</summary>
        public static IEnumerable<string> Lines(string script)
        {
            return script.Split('\n').Skip(1);
        }

        public static string[] Scene()
        {
            List<string> s = Lines(ShopTests.BagScene).Concat(Lines(ShopTests.StorageScene)).ToList();
            foreach (string list in new[] { B + "/Center/PackageContainer\"", B + "/TopRight/ShopContainer\"", D + "/Center2/DepotContainer\"" })
            {
                s.AddRange(new[] { "UITable", "UIPanel", "UIDraggablePanel" }.Select(t => "add " + list + " " + t));
            }
            s.AddRange(new[]
            {
                "prefab ui/Package/PackageItem TankUnity.PackDragReleaseItem", "prefab ui/Package/PackageItem TankUnity.PackSailItem",
                "object " + B + "/BuyPanel/Input\"", "add " + B + "/DetailPanel\" JoyStick.Function.DetailPanel", "add " + B + "/BuyPanel\" JoyStick.Function.SailPanel",
                "add " + B + "\" JoyStick.Function.PackagePanel", "add " + D + "/DetailPanel\" JoyStick.Function.GoodsDetailPanel",
                "add " + D + "/SailPanel\" JoyStick.Function.CangKuSailPanel", "add " + D + "\" JoyStick.Function.DepotPanel",
                "server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"a1\",\"StdItemId\":1001,\"Count\":5},{\"ItemID\":\"d2\",\"StdItemId\":2002,\"Count\":2}],"
                    + "\"UseItems\":[{\"ItemID\":\"a3\",\"StdItemId\":1002,\"Count\":2,\"Position\":1}]}", "frames 3",
            });
            return s.ToArray();
        }
    }

    /// <summary>
    /// The buy panel and VIP of the gamepad build: the buy panel's lines (ShopTests.BuyScene, opened by the top bar's Gold)
    /// with its pad panel BuyGold before its controller (ready when the controller fills the lists on enable) and
    /// the lists ItemPanel, ItemPanel1 it scrolls; the activity window (PadActivity) with its VIP page active2:
    /// VIPUIPanel and the pad's VipPanel over VIP_UI(Clone) (Vip, VipUI), the yes/no prompt (PanelYesNo) and the
    /// refill/upgrade dialog UpGrade (VipUpGradeUI, OnBtnClose, VipUpGradePanel).
    /// </summary>
    internal static class PadVip
    {
        public const string V = PadActivity.A + "/mContentOb/active2", U = V + "/VIP_UI(Clone)";

        public static string[] Scene()
        {
            const string Controller = "add " + PadDepot.C + "/BuyPanel\" TankUnity.BuyPanelController";
            List<string> s = new List<string> { "add " + PadDepot.C + "/BuyRoot\" TankUnity.BuyPanelTotalController",
                "link " + PadDepot.C + "/BuyRoot\" TankUnity.BuyPanelTotalController mBuyPanel " + PadDepot.C + "/BuyPanel\"", "hide " + PadDepot.C + "/BuyPanel\"" };
            s.AddRange(PadBag.Lines(ShopTests.BuyScene.Replace(Controller, "add " + PadDepot.C + "/BuyPanel\" JoyStick.Depot.BuyGold\n" + Controller)));
            foreach (string list in new[] { "ItemPanel", "ItemPanel1" })
            {
                s.AddRange(new[] { "UIPanel", "UIDraggablePanel" }.Select(t => "add " + PadDepot.C + "/BuyPanel/" + list + "\" " + t));
            }
            s.AddRange(new[]
            {
                "hide " + V + "\"", "add " + U + "/Card\" TankUnity.VipItemUI", "add " + U + "/YesNo\" TankUnity.PanelYesUI", "add " + U + "\" TankUnity.Vip",
                "link " + U + "\" TankUnity.Vip mVipItemPrefab " + U + "/Card\"", "link " + U + "\" TankUnity.Vip mPanelYesUI " + U + "/YesNo\"",
                "add " + U + "\" TankUnity.VipUI", "link " + U + "\" TankUnity.Vip mVipUI " + U + "\"", "hide " + U + "/YesNo\"",
                "hide " + V + "/UpGrade\"", "add " + V + "/UpGrade\" TankUnity.VipUpGradeUI", "add " + V + "/UpGrade/Close\" TankUnity.OnBtnClose",
                "add " + V + "\" TankUnity.VIPUIPanel", "add " + U + "/YesNo\" JoyStick.Depot.Activity.PanelYesNo",
                "add " + V + "/UpGrade\" JoyStick.Depot.Activity.VipUpGradePanel", "add " + V + "\" JoyStick.Depot.Activity.VipPanel",
                "server depot TSM_ROOM_SHOP_CURRENCYPACK {\"packs\":[{\"id\":1,\"name\":\"小袋银币\",\"price\":10},{\"id\":2,\"name\":\"大袋银币\",\"price\":50}]}",
                "server depot TSM_VIP_INFO {\"viplv\":0}", "frames 3",
            });
            return s.ToArray();
        }
    }

    /// <summary>The login screen of the gamepad build (README's gamepad login lines): LogoUI with the version check
    /// ResCheckUI and the server list (OnClickServerList on its button, OnReceiveServerList, its grid with the pad's ServerList), whose update dialog m_CheckResDialog is ResPanel (update OnClickOpenUrl, close OnBtnClose), the
    /// announcement UILoginNotice whose page shows mUINotice (pad NoticeUI: its text 0_Html a UIDraggablePanel, close
    /// OnBtnClose), the hidden sign-in error popup ErrorPanel (its Button with OnCloseRotateControl and OnBtnClose); and
    /// the depot's create-role screen (MainUI.m_CreateRoleCenter, pad CreateRoleUI: Panel/Input, random name, create).</summary>
    internal static class PadLogin
    {
        public const string L = "\"UI Root (2D)/Camera/Anchor-Center/Panel";
        public const string Res = L + "/ResPanel", Notice = L + "/Notice/mUINotice", Role = PadDepot.C + "/CreateRole", Error = L + "/ErrorPanel";
        public const string List = L + "/LogoUI/ServerListUI/ServerList";

        public static string[] Scene()
        {
            return new[]
            {
                "add " + L + "/LogoUI/LoginBtn\" TankUnity.UILoginBtn", "add " + L + "/LogoUI/Login-Button\" TankUnity.OnLoginAction",
                "add " + L + "/LogoUI\" TankUnity.ResCheckUI", "link " + L + "/LogoUI\" TankUnity.ResCheckUI m_LogoInButton2 " + L + "/LogoUI/Login-Button\"",
                "link " + L + "/LogoUI\" TankUnity.ResCheckUI m_CheckResDialog " + Res + "\"",
                // the server list: its button opens the grid, which the pad's ServerList takes while it is shown
                "object " + List + "/UIGrid\"", "add " + L + "/LogoUI/ServerListUI/Image Button\" TankUnity.OnClickServerList",
                "link " + L + "/LogoUI/ServerListUI/Image Button\" TankUnity.OnClickServerList m_ServerList " + List + "/UIGrid\"", "hide " + List + "/UIGrid\"",
                "prefab ui/Scence_ServersSelect_ui/SeverListItem TankUnity.OnClickServerList", "add " + List + "\" TankUnity.OnReceiveServerList",
                "link " + List + "\" TankUnity.OnReceiveServerList m_UIGridObject " + List + "/UIGrid\"", "add " + List + "/UIGrid\" UIGrid",
                "add " + List + "/UIGrid\" JoyStick.Login.ServerList", "hide " + Res + "\"",
                "add " + Res + "/Update\" TankUnity.OnClickOpenUrl", "add " + Res + "/Close\" TankUnity.OnBtnClose", "add " + Res + "\" JoyStick.Login.ResPanel",
                "add " + L + "/Notice\" TankUnity.UILoginNotice", "hide " + Notice + "\"", "add " + Notice + "/0_Html\" UIDraggablePanel",
                "set " + Notice + "/0_Html\" UIDraggablePanel scale 0,1,0", "set " + Notice + "/0_Html\" UIPanel clipRange 0,40,400,60",
                "add " + Notice + "/0_Html/2_Com/0_Text\" UILabel", "set " + Notice + "/0_Html/2_Com/0_Text\" UnityEngine.Transform localScale 20,20,1",
                "add " + Notice + "/Close\" TankUnity.OnBtnClose", "add " + Notice + "\" JoyStick.Login.NoticeUI", "add " + L + "/LogoUI\" JoyStick.Login.LogoUI",
                "hide " + Error + "\"", "add " + Error + "/Button\" TankUnity.OnCloseRotateControl", "add " + Error + "/Button\" TankUnity.OnBtnClose", "add " + Error + "\" JoyStick.Login.ErrorPanel",
            };
        }

        public static string[] CreateRole()
        {
            string p = Role + "/Panel";
            return new[]
            {
                "hide " + Role + "\"", "link " + PadDepot.M + "\" TankUnity.MainUI m_CreateRoleCenter " + Role + "\"", "add " + p + "/Input\" UIInput",
                "add " + p + "/RamName\" TankUnity.OnClickRamName", "link " + p + "/RamName\" TankUnity.OnClickRamName NameLable " + p + "/Input/label\"",
                "add " + p + "/Create\" TankUnity.OnClickCreateRole", "link " + p + "/Create\" TankUnity.OnClickCreateRole m_NameLabel " + p + "/Input/label\"",
                "add " + Role + "\" JoyStick.Depot.CreateRoleUI",
            };
        }
    }

    /// <summary>The activity window's other pages beside PadActivity's, hidden as the scene keeps them: the first recharge
    /// active1 (its award list and Rechange, RechangePanel), the fuel active3 (AddFule), the gift code active6 (GiftPanel), the
    /// award detail (MessageDetailPanel); then the room server's list with the first recharge, the fuel and the code.</summary>
    internal static class PadActivityPages
    {
        public static string[] Scene()
        {
            const string A = PadActivity.A, P = A + "/mContentOb/";
            return new[]
            {
                "link " + A + "\" TankUnity.OnActivityUIRefresh m_AwardBaseObject " + P + "active1/Items\"",
                "add " + P + "active1/Rechange\" TankUnity.OnClickActivityRecharge", "add " + P + "active3/Content/AddFuleButton\" TankUnity.OnClickActivityAddFule",
                "add " + P + "active6/Content/Input\" UIInput", "add " + P + "active6/Content/Exchange\" TankUnity.OnClickActivityExchange",
                "link " + P + "active6/Content/Exchange\" TankUnity.OnClickActivityExchange mInput " + P + "active6/Content/Input\"",
                "add " + A + "/Detail/Close\" TankUnity.OnClickActivityDetailClose",
                "hide " + P + "active1\"", "hide " + P + "active3\"", "hide " + P + "active6\"", "hide " + A + "/Detail\"",
                "add " + P + "active1\" JoyStick.Depot.Activity.RechangePanel", "add " + P + "active3\" JoyStick.Function.AddFule",
                "add " + P + "active6\" JoyStick.Depot.Activity.GiftPanel", "add " + A + "/Detail\" JoyStick.Depot.MessageDetailPanel",
                "server depot TSM_ACTIVE_INIT {\"vecType\":[{\"type\":1,\"imgid\":1,\"vecInfo\":[{\"id\":11,\"drawstatus\":4,\"vecitem\":[{\"itemid\":2001,\"itemcount\":2},{\"itemid\":2002,\"itemcount\":1}]}]},"
                    + "{\"type\":3,\"imgid\":3,\"vecInfo\":[{\"id\":31,\"drawstatus\":4,\"desc\":\"12:00 补给\",\"havetime\":600}]},"
                    + "{\"type\":5,\"imgid\":5,\"vecInfo\":[{\"id\":52,\"title\":\"新版本\",\"desc\":\"a,b,新坦克上线\"}]},{\"type\":6,\"imgid\":6,\"vecInfo\":[{\"id\":61,\"title\":\"礼包兑换\",\"desc\":\"输入礼包码\"}]}]}",
                "frames 3",
            };
        }
    }

    /// <summary>Beside PadDepot's main screen: the quick battle's match panel PiPeiPanel (pad KaiSuZhanDouPiPeiPanel, its
    /// cancel OnClickPiPeiCancel) opened by the main screen's PanelPlay (the pad's X: OnClickPlayGame mode 1), and the
    /// guide screen GuidePanelUI laid out as a confirm (pad TipSurePanel: ButtonClose the guide's back, ButtonSure its
    /// teach-me) opened by the settings' Btn_Guide.</summary>
    internal static class PadMatch
    {
        public const string PiPei = PadDepot.M + "/PiPeiPanel", Guide = PadDepot.C + "/GuidePanelUI";

        public static string[] Scene()
        {
            string d = PadDepot.M + "/DepotData\" TankUnity.DepotUIDataUpdate ", play = PadDepot.P + "/BottomAnchor/ButtomOffset/PanelPlay\"";
            List<string> s = new List<string> { "add " + PiPei + "/Cancel\" TankUnity.OnClickPiPeiCancel" };
            foreach (string[] f in new[] { new[] { "m_BattleLevelObj", "/BattleLevel" }, new[] { "m_TimeCount", "/GuJiShiJianTable" }, new[] { "m_PiPeiLable", "/XunZhaoBiSaiTable" } })
            {
                s.Add("link " + PiPei + "/Cancel\" TankUnity.OnClickPiPeiCancel " + f[0] + " " + PiPei + f[1] + "\"");
            }
            s.AddRange(new[]
            {
                "hide " + PiPei + "\"", "add " + PiPei + "\" JoyStick.Depot.KaiSuZhanDouPiPeiPanel", "link " + d + "m_PiPeiObject " + PiPei + "\"",
                "link " + d + "m_BattleLevelObj " + PiPei + "/BattleLevel\"", "link " + d + "m_BattleLevel " + PiPei + "/BattleLevel/Num\"",
                "link " + d + "m_ModeType " + PiPei + "/ModeType\"", "link " + d + "m_LevelStart " + string.Join(",", Enumerable.Range(1, 7).Select(i => PadDepot.At(PiPei) + "/BattleLevel/Star" + i)),
                "add " + play + " TankUnity.OnClickPlayGame", "set " + play + " TankUnity.OnClickPlayGame m_ModeType 1",
                "add " + play + " TankUnity.OnClickChangeToPainting", "link " + play + " TankUnity.OnClickChangeToPainting ChangeToUI " + PiPei + "\"",
                "link " + PadDepot.C + "/UI_Setting\" TankUnity.UISettings mGuidePanel " + Guide + "\"", "add " + PadDepot.C + "/GuideCtrl\" TankUnity.GuidePanelController",
                "hide " + Guide + "\"", "add " + Guide + "/ButtonClose\" TankUnity.OnClickGuideClose", "add " + Guide + "/ButtonSure\" TankUnity.OnClickGuide",
                "add " + Guide + "\" JoyStick.Function.TipSurePanel",
            });
            return s.ToArray();
        }
    }

    public class PadTests : IDisposable
    {
        private Pad mPad;

        public void Dispose()
        {
            mPad.Dispose();
        }

        public const string Logo = "UI Root (2D)/Camera/Anchor-Center/Panel/LogoUI";

        [Fact]
        public void TheLoginScreenIsWorkedWithThePadAndItsServerListTakesTheFocusWhileOpen()
        {
            mPad = new Pad();
            string list = Logo + "/ServerListUI/ServerList";
            mPad.Run(PadLogin.Scene());
            mPad.Scene.PassTheGate("S1:2", "S2:3");
            // the enter button has the focus; right goes to the server list's button, A opens the list
            Assert.True(Pad.Focused(Logo + "/Login-Button"));
            mPad.Keys(Pad.Right);
            Assert.True(Pad.Focused(Logo + "/ServerListUI/Image Button"));
            Assert.False(Pad.Focused(Logo + "/Login-Button"));
            mPad.Keys(Pad.A);
            Assert.True(Pad.Focused(list + "/UIGrid/SelectItem_0"));

            mPad.Keys(Pad.Down, Pad.A);
            Assert.Equal(1, GlobalNetDataHolder.sServerIndex);
            Assert.False(EngineHost.FindPath(list + "/UIGrid").activeSelf);
            Assert.IsType<JoyStick.Login.LogoUI>(Pad.Top);
            Assert.True(Pad.Focused(Logo + "/Login-Button"));
        }

        [Fact]
        public void TheMainScreensButtonsAreWorkedWithThePadAndTheFuelIsBoughtThroughItsPopups()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene());
            string top = PadDepot.At(PadDepot.Top), oil = PadDepot.At(PadDepot.Oil);
            Assert.True(Pad.Focused(top + "/Function"));
            mPad.Keys(Pad.Right);
            Assert.True(Pad.Focused(top + "/Oil"));
            mPad.Keys(Pad.A);
            Assert.True(EngineHost.FindPath(oil).activeSelf);
            Assert.IsType<JoyStick.Depot.BuyOil>(Pad.Top);
            Assert.True(Pad.Focused(oil + "/CenterAnchor/Buy"));

            mPad.Keys(Pad.A);
            Assert.IsType<JoyStick.Depot.BuyOilConfirm>(Pad.Top);
            Assert.Equal("你确定花20钻石购买燃油?", Lobby.Text("UI Root (2D)/Camera/SecondConfirm/Detail"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "49:0"));
            // the dialog closed: the fuel panel has the pad again, and B there goes back to the main screen
            Assert.IsType<JoyStick.Depot.BuyOil>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(oil).activeSelf);
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
            Assert.True(Pad.Focused(top + "/Oil"));
        }

        [Fact]
        public void TheSoundSettingsSlidersStepWithThePadAndBClosesThem()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene());
            string volume = PadDepot.At(PadDepot.Settings) + "/_Setting_Volume";
            // left from the first button of the top bar wraps to the settings button
            mPad.Keys(Pad.Left, Pad.A);
            Assert.IsType<JoyStick.Depot.Setting>(Pad.Top);
            Assert.True(Pad.Focused(volume + "/Checkbox_1"));
            float music = MusicSetting.mBackGroundVolume, effects = MusicSetting.mGameMusicVolume;

            mPad.Keys(Pad.Right, Pad.Right, Pad.Down, Pad.Left);
            Assert.Equal(music + 0.25f, MusicSetting.mBackGroundVolume, 3);
            Assert.Equal(effects - 0.125f, MusicSetting.mGameMusicVolume, 3);
            Assert.True(Pad.Focused(volume + "/Checkbox_2"));
            Assert.Equal(music + 0.25f, GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Bg_Music_Volume), 3);

            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(PadDepot.At(PadDepot.Settings)).activeSelf);
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
            Assert.True(Pad.Focused(PadDepot.At(PadDepot.TopRight) + "/Setting"));
        }

        [Fact]
        public void TheGiftPackShopIsOpenedBrowsedAndAPackBoughtWithThePad()
        {
            ShopTests.Reset();
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadShop.Scene()).ToArray());
            string packs = PadDepot.At(PadShop.S) + "/m_ShopObject/SubPanel/", contents = PadDepot.At(PadShop.S) + "/m_ShopLibaoObject";
            // down to the event buttons, right to the gift-pack button: A opens the shop on its packs
            mPad.Keys(Pad.Down, Pad.Right, Pad.Right, Pad.Right, Pad.A);
            Assert.IsType<JoyStick.Function.TeGongpanel>(Pad.Top);
            Assert.True(Pad.Focused(packs + "1000000"));

            mPad.Keys(Pad.Right, Pad.A);
            Assert.IsType<JoyStick.Function.LiBaopanel>(Pad.Top);
            Assert.Equal("灭火器", Lobby.Text(contents + "/SubPanel/1000000/Name"));
            Assert.True(Pad.Focused(contents + "/Buy"));
            // down: its item; A: the item's detail (ShopDetailPanel), which B closes; up: the buy button again
            mPad.Keys(Pad.Down, Pad.A);
            Assert.IsType<JoyStick.Function.ShopDetailPanel>(Pad.Top);
            Assert.Equal("灭火器", Lobby.Text(PadDepot.At(PadShop.S) + "/m_DetailPanel/Name"));
            mPad.Keys(Pad.B, Pad.Up);
            Assert.IsType<JoyStick.Function.LiBaopanel>(Pad.Top);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_GIFTPACKAGESHOP_BUY {\"giftpackageID\":12}"));
            // the contents closed with the purchase; B on the packs closes the shop
            Assert.True(Pad.Focused(packs + "1000001"));
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(PadDepot.At(PadShop.S) + "/m_ShopObject").activeSelf);
            Assert.True(Pad.Focused(PadDepot.At(PadDepot.TopRight) + "/LiBaoObject"));
            ShopTests.Reset();
        }

        [Fact]
        public void TheActivityWindowsTabsAndRankAwardsAreWorkedWithThePad()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadActivity.Scene()).ToArray());
            string page = PadDepot.At(PadActivity.A) + "/mContentOb/";
            mPad.Run("server depot TSM_NoticeInit {\"id\":52}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.ActivityPanel && Pad.Focused(page + "active5/Items/NoticeItem0"));
            // moving onto a notice opens it
            mPad.Keys(Pad.Down);
            Assert.Equal("新坦克上线", Lobby.Text(page + "active5/Right/noticePanel/noticeCollide/noticeDes"));

            // LB: the rank awards' tab; its first row's button has the focus, A claims it
            mPad.Keys(Pad.LB, Pad.A);
            Assert.True(EngineHost.FindPath(page + "active4").activeSelf);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ACTIVE_DRAW {\"id\":41,\"type\":4}"));
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(PadDepot.At(PadActivity.A)).activeSelf);
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }

        [Fact]
        public void TheActivityWindowsFuelFirstRechargeAwardDetailAndGiftCodeAreWorkedWithThePad()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadActivity.Scene()).Concat(PadActivityPages.Scene()).ToArray());
            string page = PadDepot.At(PadActivity.A) + "/mContentOb/", detail = PadDepot.At(PadActivity.A) + "/Detail";
            mPad.Run("server depot TSM_NoticeInit {\"id\":52}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.ActivityPanel && Pad.Focused(page + "active5/Items/NoticeItem0"));
            // LB: the fuel, A claims it; LB: the first recharge on its button, A claims it
            mPad.Keys(Pad.LB, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ACTIVE_DRAW {\"id\":31,\"type\":3}"));
            mPad.Keys(Pad.LB);
            Assert.True(Pad.Focused(page + "active1/Rechange"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ACTIVE_DRAW {\"id\":11,\"type\":1}"));

            // left to the second award, A: its detail; X is no key of the detail's, B closes it
            mPad.Keys(Pad.Left, Pad.A, Pad.X);
            Assert.IsType<JoyStick.Depot.MessageDetailPanel>(Pad.Top);
            Assert.Equal("[0000ff]金币袋", Lobby.Text(detail + "/DName"));
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(detail).activeSelf);
            Assert.True(Pad.Focused(page + "active1/Items/AwardItem1"));

            // LB wraps to the gift code: A on the field, the code typed, right to exchange, A sends it
            mPad.Keys(Pad.LB, Pad.A);
            mPad.Run("type \"" + page + "active6/Content/Input\" AB12");
            mPad.Keys(Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_GIFT_DRAW {\"code\":\"AB12\"}"));
        }

        [Fact]
        public void TheTaskWindowIsOpenedAndAFinishedTaskClaimedWithThePad()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadTasks.Scene()).ToArray());
            // down to the bottom row, right to the task button: A opens the window, the room server sends the tasks
            mPad.Keys(Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.Right, Pad.A);
            Assert.IsType<JoyStick.Function.TaskPanel>(Pad.Top);
            mPad.Run("server depot TSM_Task_INIT " + PadTasks.Tasks);
            mPad.Scene.WaitFor(() => Pad.Focused(PadTasks.Rows + "TaskItem10000"));
            Assert.Equal("首战告捷", Lobby.Text(PadTasks.Rows + "TaskItem10000/Title/Name"));

            // A goes into the task: its claim button has the focus, A claims it
            mPad.Keys(Pad.A);
            Assert.True(Pad.Focused(PadTasks.Rows + "TaskItem10000/Title/GetAwardButton"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_TASK_DRAW {\"id\":102}"));
            // down to its award, A: the award's detail; A is no key of the detail's, B closes it
            mPad.Keys(Pad.Down, Pad.A, Pad.A);
            Assert.IsType<JoyStick.Function.TaskDetaiLPanel>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(PadDepot.At(PadTasks.T) + "/Detail").activeSelf);
            Assert.IsType<JoyStick.Function.TaskPanel>(Pad.Top);
            // B leaves the task; the list has the pad again
            mPad.Keys(Pad.B, Pad.Down);
            Assert.True(Pad.Focused(PadTasks.Rows + "TaskItem10001"));
        }
        [Fact]
        public void TheBagAndTheStorageAreWorkedWithThePad()
        {
            ShopTests.Reset();
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadBag.Scene()).ToArray());
            string bag = PadDepot.At(PadBag.B), storage = PadDepot.At(PadBag.D);
            // down to the bottom row, right to the battle-item slots: A opens the bag on its first item; A puts it in slot 0
            mPad.Keys(Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.Right, Pad.Right, Pad.Right, Pad.A);
            Assert.IsType<JoyStick.Function.PackagePanel>(Pad.Top);
            Assert.True(Pad.Focused(bag + "/Center/PackageContainer/1000"));
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ITEM_MOVE {\"FromPack\":0,\"FromPosition\":0,\"ItemID\":\"a1\",\"MoveCount\":3,\"ToPack\":1,\"ToPosition\":0}"));
            // X: the bag ignores it; B closes it
            mPad.Keys(Pad.X);
            Assert.IsType<JoyStick.Function.PackagePanel>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(bag).activeSelf);
            Assert.True(Pad.Focused(ShopTests.Slots + "Image Button"));

            // Y: the function bar, right twice: the storage; right, A: the silver bags' detail on its sell button; right, A: use one
            mPad.Keys(Pad.Y, Pad.Right, Pad.Right, Pad.A, Pad.Right, Pad.A);
            Assert.IsType<JoyStick.Function.GoodsDetailPanel>(Pad.Top);
            Assert.True(Pad.Focused(storage + "/DetailPanel/sail"));
            mPad.Keys(Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ITEM_USE {\"ItemID\":\"d2\",\"Num\":1,\"Pack\":0}"));
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(storage).activeSelf);
            ShopTests.Reset();
        }

        [Fact]
        public void TheBagsLbAndRbOnlyChooseTheBattleSlotThatAOnAnItemCarriesItTo()
        {
            ShopTests.Reset();
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadBag.Scene()).ToArray());
            mPad.Keys(Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.Right, Pad.Right, Pad.Right, Pad.A);
            // RB over the full slot 1 to the empty slot 2, LB, RB: nothing is sent; A carries the item to slot 2
            mPad.Keys(Pad.RB, Pad.RB, Pad.LB, Pad.RB, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ITEM_MOVE"));
            mPad.Run("frames 5");
            Assert.EndsWith("TCM_ITEM_MOVE {\"FromPack\":0,\"FromPosition\":0,\"ItemID\":\"a1\",\"MoveCount\":3,\"ToPack\":1,\"ToPosition\":2}",
                Assert.Single(mPad.Scene.Seen("depot", "TCM_ITEM_MOVE")));
            ShopTests.Reset();
        }

        [Fact]
        public void TheBagsShopItemIsBoughtWithThePadItsCountRaisedOnTheBuyPanel()
        {
            ShopTests.Reset();
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadBag.Scene()).Concat(new[] { "server depot TSM_ROOM_SHOP_INIT {\"Items\":[{\"Index\":1,\"StdItemId\":1001,\"BuyPrice\":300}]}", "frames 3" }).ToArray());
            string buy = PadDepot.At(PadBag.B) + "/BuyPanel";
            // the battle-item slots open the bag; right to the shop's repair kit, A its detail, A its Buy: the buy panel on its Buy
            mPad.Keys(Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.Right, Pad.Right, Pad.Right, Pad.A, Pad.Right, Pad.A, Pad.A);
            Assert.IsType<JoyStick.Function.SailPanel>(Pad.Top);
            Assert.True(Pad.Focused(buy + "/Buy"));
            // down to the count's row, right twice to ADD: A raises the count; up to Buy, A buys two
            mPad.Keys(Pad.Down, Pad.Right, Pad.Right, Pad.A, Pad.Up, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ROOM_SHOP_BUY {\"BuyCount\":2"));
            ShopTests.Reset();
        }

        [Fact]
        public void TheBuyPanelAndVipAreWorkedWithThePad()
        {
            ShopTests.Reset();
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadActivity.Scene()).Concat(PadVip.Scene()).ToArray());
            // right twice: Gold opens the buy panel on the silver packs; right, A buys the big bag; Y: ignored; B closes
            mPad.Keys(Pad.Right, Pad.Right, Pad.A, Pad.Right, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ROOM_SHOP_BUY_CURRENCY {\"id\":2}"));
            mPad.Keys(Pad.Y);
            Assert.IsType<JoyStick.Depot.BuyGold>(Pad.Top);
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(PadDepot.At(PadDepot.C) + "/BuyPanel").activeSelf);

            // the activity window on a notice; RB: its VIP page; A: the yes/no prompt, A: yes
            string top = PadDepot.At(PadVip.U) + "/2_Panel/1_Context/1_Top/", upgrade = PadDepot.At(PadVip.V) + "/UpGrade/2_Context/";
            mPad.Run("server depot TSM_NoticeInit {\"id\":52}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.ActivityPanel);
            mPad.Keys(Pad.RB, Pad.A);
            Assert.IsType<JoyStick.Depot.Activity.PanelYesNo>(Pad.Top);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_VIP_OPERATION {\"operation\":1}"));

            // VIP1: A opens the refill dialog, down to its button, A refills; down, A: the upgrade dialog on its button; X: ignored; A upgrades
            mPad.Run("server depot TSM_VIP_INFO {\"viplv\":1,\"lefttime\":345600}");
            mPad.Scene.WaitFor(() => Pad.Focused(top + "4_Full_Vip"));
            mPad.Keys(Pad.A, Pad.Down, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_VIP_OPERATION {\"operation\":2}"));
            mPad.Keys(Pad.Down, Pad.A);
            Assert.True(Pad.Focused(upgrade + "3_BeVip"));
            mPad.Keys(Pad.X, Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_VIP_OPERATION {\"operation\":3}"));
            ShopTests.Reset();
        }

        [Fact]
        public void TheAnnouncementTheUpdateDialogAndANewPlayersNameAreWorkedWithThePad()
        {
            mPad = new Pad(new Dictionary<string, string> { { "notice.html", "<html><body><p>停服维护</p><p>a</p><p>b</p><p>c</p><p>d</p><p>e</p></body></html>" } });
            Lobby.Reset();
            mPad.Run(PadLogin.Scene());
            // the announcement takes the pad: down scrolls its text, X is ignored, B closes it
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Login.NoticeUI);
            mPad.Keys(Pad.Down, Pad.X);
            Assert.Equal(15f, EngineHost.FindPath(PadDepot.At(PadLogin.Notice) + "/0_Html").transform.localPosition.y);
            mPad.Keys(Pad.B);
            Assert.IsType<JoyStick.Login.LogoUI>(Pad.Top);

            // an update is offered: the dialog opens on its update button, right and A close it
            mPad.Scene.WaitFor(() => mPad.Scene.Received("login", "gateway handshake done"));
            mPad.Run("server login TSM_LOGIN_READY");
            mPad.Scene.WaitFor(() => mPad.Scene.Received("login", "TCM_LOGIN_VERSION"));
            mPad.Run("server login TSM_LOGIN_VERSION {\"result\":1,\"tip\":\"1.7\",\"url\":\"http://127.0.0.1/t.apk\"}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Login.ResPanel && Pad.Focused(PadDepot.At(PadLogin.Res) + "/Update"));
            mPad.Keys(Pad.Right, Pad.A);
            Assert.False(EngineHost.FindPath(PadDepot.At(PadLogin.Res)).activeSelf);

            // A on the enter button; the room server has no commander for him: the create-role screen
            mPad.Run("server login TSM_LOGIN_SVRLIST " + mPad.Scene.ServerList("S1:2"), "platform account newbie");
            mPad.Scene.WaitFor(() => GlobalNetDataHolder.sServerList != null);
            mPad.Keys(Pad.A);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "gateway handshake done"));
            mPad.Run("server depot TSM_ROOM_READY");
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ROOM_LOGIN2"));
            mPad.Run("server depot TSM_ROOM_LOGIN2OK {\"loginuserkey\":\"k1\"}");
            mPad.Scene.WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            mPad.Run("add Loading TankUnity.AsynLoadScene");
            mPad.Scene.WaitFor(() => Application.loadedLevelName == LoginManager.DEPOT_SCENE);
            mPad.Run(new[] { "add Pad JoyStick.JSHub" }.Concat(PadDepot.Scene()).Concat(PadLogin.CreateRole()).Concat(new[] { "server depot TSM_ROOM_MESSAGE" }).ToArray());
            string role = PadDepot.At(PadLogin.Role) + "/Panel/";
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.CreateRoleUI && Pad.Focused(role + "Input"));
            // B is ignored; right to the random name, A draws another, right to create, A sends it
            mPad.Keys(Pad.B, Pad.Right, Pad.A, Pad.Right, Pad.A);
            string name = Lobby.Text(role + "Input/label");
            Assert.Contains("_", name);
            mPad.Scene.WaitFor(() => mPad.Scene.Count("depot", "TCM_ROOM_CREATESUMMONER") == 1);
            mPad.Run("server depot TSM_ROOM_SUMMONER {\"Summoner\":" + Lobby.Player + "}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.DepotUI);
            Assert.False(EngineHost.FindPath(PadDepot.At(PadLogin.Role)).activeSelf);
        }

        [Fact]
        public void AFailedSignInShowsWhyOnTheErrorPopupWhichAOrBCloses()
        {
            mPad = new Pad();
            mPad.Run(PadLogin.Scene());
            mPad.Scene.PassTheGate("S1:2");
            string error = PadDepot.At(PadLogin.Error);
            // no account on the platform: A on the enter button, the sign-in fails; the popup shows why and takes the pad
            foreach (string close in new[] { Pad.A, Pad.B })
            {
                int links = mPad.Scene.Count("depot", "gateway handshake done");
                mPad.Keys(Pad.A);
                mPad.Scene.WaitFor(() => mPad.Scene.Count("depot", "gateway handshake done") > links);
                mPad.Run("server depot TSM_ROOM_READY");
                mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Login.ErrorPanel);
                Assert.Equal("not signed in", mPad.Scene.Text(error + "/Label"));
                mPad.Keys(close);
                Assert.False(EngineHost.FindPath(error).activeSelf);
                Assert.IsType<JoyStick.Login.LogoUI>(Pad.Top);
            }
        }

        [Fact]
        public void TheQuickBattlesMatchIsCancelledAndTheGuidesConfirmAnsweredWithThePad()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(PadMatch.Scene()).ToArray());
            // X: the quick battle asks for a match in mode 1, the match panel takes the pad
            mPad.Keys(Pad.X);
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ROOM_MATCH_ENTER {\"mapid\":0,\"Mode\":1"));
            mPad.Run("server depot TSM_ROOM_MATCH_ENTER {\"waittime\":30}");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.KaiSuZhanDouPiPeiPanel && Lobby.Text(PadDepot.At(PadMatch.PiPei) + "/ModeType") == "占旗模式");
            // A is ignored (the panel has no button but its cancel); B cancels
            mPad.Keys(Pad.A);
            Assert.Equal("", Lobby.Text(PadDepot.At(PadMatch.PiPei) + "/XunZhaoBiSaiTable"));
            mPad.Keys(Pad.B);
            Assert.Equal("撤销匹配中", Lobby.Text(PadDepot.At(PadMatch.PiPei) + "/XunZhaoBiSaiTable"));
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "25:2"));
            mPad.Run("server depot 25:101");
            mPad.Scene.WaitFor(() => Pad.Top is JoyStick.Depot.DepotUI && !EngineHost.FindPath(PadDepot.At(PadMatch.PiPei)).activeSelf);

            // the settings (left wraps to their button), down to their buttons' row: A on the guide opens the guide's confirm
            mPad.Keys(Pad.Left, Pad.A, Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.A);
            string guide = PadDepot.At(PadMatch.Guide);
            Assert.IsType<JoyStick.Function.TipSurePanel>(Pad.Top);
            Assert.True(Pad.Focused(guide + "/ButtonClose"));
            // right to the sure button, A: the guide closes and the walk-through starts at its first step
            mPad.Keys(Pad.Right, Pad.A);
            Assert.False(EngineHost.FindPath(guide).activeSelf);
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep1, ConsumerGuideManager.m_CurConsumerGuideType);
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }
    }
}
