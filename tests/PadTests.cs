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

        /// <summary>
        /// A fresh player in the login scene of the gamepad build (the announcement's PAGES served, as LoginScene): its hub, or
        /// the LOGIN scene's lines (PadLogin.Scene: the gamepad build's login screen, its hub first).
        /// </summary>
        public Pad(Dictionary<string, string> pages = null, string[] login = null)
        {
            JSHub.sEnableJs = false;
            JSHub.sInArean = false;
            Scene = new LoginScene(pages);
            Scene.Run(login ?? new[] { "add Pad JoyStick.JSHub" });
        }

        /// <summary>The same player through the login into the depot, whose scene is the lines SCENE (PadDepot.Scene: the main screen, its hub and pad panels).</summary>
        public void EnterDepot(params string[] scene)
        {
            Lobby.Reset();
            ActivityDepot.Reset();
            Scene.EnterDepot("tom", Lobby.Player, scene);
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
    /// The depot's main screen of the gamepad build as a run builds it: main.txt, then its pad panels pad-depot.txt (the depot's hub,
    /// the fuel panel's and the confirm's, the settings', the task window's, the match panel's, the record's, and DepotUI, which
    /// looks for the main screen's buttons by their paths: the top bar Function, Oil, Gold, Message, Setting; the event buttons;
    /// ... ; the tank arrows on LB and RB); then the room server's data (Lobby.Data).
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
            return Lobby.Scene().Concat(Scenes.Lines("pad-depot")).Concat(Lobby.Data()).ToArray();
        }
    }

    /// <summary>The gift-pack shop of the gamepad build beside PadDepot's main screen: its lines (giftshop.txt: its tabs, opened from the
    /// main screen's gift-pack button) and its pad panels (pad-giftshop.txt: the packs' panel JoyStick.Function.TeGongpanel over SubPanel,
    /// a pack's contents LiBaopanel over its SubPanel and Buy, an item's detail ShopDetailPanel on m_DetailPanel); then two packs on the
    /// first tab.</summary>
    internal static class PadShop
    {
        public const string S = PadDepot.C + "/ShopUI";

        public static string[] Scene()
        {
            return Scenes.Lines("giftshop").Concat(Scenes.Lines("pad-giftshop")).Concat(new[]
            {
                "server depot TSM_GIFTPACKAGESHOP_INFO_NEW {\"GiftPackageList\":[{\"giftpackageID\":11,\"giftpackageName\":\"新手礼包\",\"giftpackagePrice\":60,\"CurrencyType\":2,\"BuyTime\":2,\"RefreshCycle\":2,\"ItemList1\":[{\"itemID\":1001,\"itemNum\":5}]},"
                    + "{\"giftpackageID\":12,\"giftpackageName\":\"坦克礼包\",\"giftpackagePrice\":120,\"CurrencyType\":2,\"BuyTime\":1,\"RefreshCycle\":2,\"ItemList1\":[{\"itemID\":1002,\"itemNum\":3}]}]}",
                "server depot TSM_GIFTPACKAGESHOP_PAGE {\"PageList\":[{\"pageID\":1,\"items\":[11,12]}]}",
                "frames 3",
            }).ToArray();
        }
    }

    /// <summary>The activity window of the gamepad build beside PadDepot's main screen: its lines (activity.txt: hidden until a notice
    /// opens it, its pages under CenterAnchor/Center/Content) and its pad panels (pad-activity.txt: the tab host JoyStick.Depot.ActivityPanel,
    /// the pages' and the award detail's panels); then the room server's list with the rank awards, the notices and VIP.</summary>
    internal static class PadActivity
    {
        public const string A = PadDepot.C + "/ActivityPanel";
        /// <summary>The window's pages (OnActivityUIRefresh's mContentOb), where the pad's ActivityPanel finds them.</summary>
        public const string Pages = A + "/CenterAnchor/Center/Content/";

        public static string[] Scene()
        {
            return Scenes.Lines("activity").Concat(Scenes.Lines("pad-activity")).Concat(new[]
            {
                "server depot TSM_ACTIVE_INIT {\"vecType\":[{\"type\":4,\"imgid\":4,\"vecInfo\":[{\"id\":41,\"drawstatus\":4,\"imgid\":2,\"title\":\"下士\",\"vecitem\":[{\"itemid\":3001,\"itemcount\":5}]},"
                    + "{\"id\":42,\"drawstatus\":2,\"imgid\":3,\"title\":\"中士\"},{\"id\":43,\"drawstatus\":4,\"imgid\":4,\"title\":\"上士\"}]},"
                    + "{\"type\":5,\"imgid\":5,\"vecInfo\":[{\"id\":51,\"title\":\"停服维护\",\"desc\":\"1,2,今晚停服\"},{\"id\":52,\"title\":\"新版本\",\"desc\":\"a,b,新坦克上线\"}]},"
                    + "{\"type\":2,\"imgid\":2,\"vecInfo\":[{\"id\":21,\"title\":\"VIP特惠\"}]}]}",
                "frames 3",
            }).ToArray();
        }
    }

    /// <summary>The task window of the gamepad build (main.txt's TaskPanel, opened by the main screen's task button, its bottom row's
    /// second; pad-depot.txt's TaskPanel on its CenterAnchor and TaskDetaiLPanel on the hidden award detail); the room server's tasks.</summary>
    internal static class PadTasks
    {
        public const string T = PadDepot.C + "/TaskPanel";
        public const string Rows = "UI Root (2D)/Camera/TaskPanel/CenterAnchor/Center/Content/TaskItem/";

        public const string Tasks = "{\"vecType\":[{\"type\":2,\"imgid\":1,\"vecInfo\":["
            + "{\"id\":101,\"drawstatus\":5,\"title\":\"初出茅庐\",\"vecaward\":[{\"itemid\":2002,\"itemcount\":1,\"type\":1}]},"
            + "{\"id\":102,\"drawstatus\":0,\"title\":\"首战告捷\",\"vecaward\":[{\"itemid\":2001,\"itemcount\":2,\"type\":1}]}]}]}";
    }

    /// <summary>
    /// The bag and the storage of the gamepad build beside PadDepot's main screen: their screens' lines (bag.txt, opened by the main
    /// screen's battle-item slots; storage.txt, by the function bar's Fun3) and their pad panels (pad-bag.txt: PackagePanel, the shop
    /// item's DetailPanel, the buy panel's SailPanel; pad-storage.txt: DepotPanel, GoodsDetailPanel, CangKuSailPanel); then the room
    /// server's items.
    /// </summary>
    internal static class PadBag
    {
        public const string B = PadDepot.C + "/PackagePanel", D = PadDepot.C + "/DepotPanel";

        public static string[] Scene()
        {
            return new[] { "bag", "storage", "pad-bag", "pad-storage" }.SelectMany(Scenes.Lines).Concat(new[]
            {
                "server depot TSM_ITEM_PACK {\"Items\":[{\"ItemID\":\"a1\",\"StdItemId\":1001,\"Count\":5},{\"ItemID\":\"d2\",\"StdItemId\":2002,\"Count\":2}],"
                    + "\"UseItems\":[{\"ItemID\":\"a3\",\"StdItemId\":1002,\"Count\":2,\"Position\":1}]}", "frames 3",
            }).ToArray();
        }
    }

    /// <summary>
    /// The buy panel and VIP of the gamepad build: the buy panel's lines (research.txt, whose page its close reads, and buypanel.txt,
    /// opened by the top bar's Gold) with its pad panel (pad-buypanel.txt: BuyGold, the lists ItemPanel, ItemPanel1 it scrolls); the
    /// activity window's VIP page active2 (pad-vip.txt, after PadActivity: VIPUIPanel and the pad's VipPanel over VIP_UI(Clone), the yes/no
    /// prompt's PanelYesNo, the refill/upgrade dialog's VipUpGradePanel); then the room server's packs and VIP level.
    /// </summary>
    internal static class PadVip
    {
        public const string V = PadActivity.Pages + "active2", U = V + "/VIP_UI(Clone)";

        public static string[] Scene()
        {
            return new[] { "research", "buypanel", "pad-vip" }.SelectMany(Scenes.Lines).Concat(new[]
            {
                "server depot TSM_ROOM_SHOP_CURRENCYPACK {\"packs\":[{\"id\":1,\"name\":\"小袋银币\",\"price\":10},{\"id\":2,\"name\":\"大袋银币\",\"price\":50}]}",
                "server depot TSM_VIP_INFO {\"viplv\":0}", "frames 3",
            }).ToArray();
        }
    }

    /// <summary>The login scene of the gamepad build (example/scenes/pad-login.txt: its hub, the wait sign Loading with the queue
    /// Queue, LogoUI with the version check ResCheckUI and the server list, whose update dialog m_CheckResDialog is ResPanel, the
    /// announcement's page mUINotice (pad NoticeUI: its text 0_Html a UIDraggablePanel), the hidden sign-in error popup ErrorPanel);
    /// and the depot's create-role screen (MainUI.m_CreateRoleCenter, pad CreateRoleUI: Panel/Input, random name, create).</summary>
    internal static class PadLogin
    {
        public const string L = "\"UI Root (2D)/Camera/Anchor-Center/Panel";
        public const string Res = L + "/ResPanel", Notice = L + "/Notice/mUINotice", Role = PadDepot.C + "/CreateRole", Error = L + "/ErrorPanel";

        public static string[] Scene()
        {
            return Scenes.Lines("pad-login");
        }

        /// <summary>The depot's create-role screen (createrole.txt) with its pad panel (pad-createrole.txt), after the main screen.</summary>
        public static string[] CreateRole()
        {
            return Scenes.Lines("createrole").Concat(Scenes.Lines("pad-createrole")).ToArray();
        }
    }

    /// <summary>The activity window's other pages beside PadActivity's (pad-activity.txt: the first recharge active1, the fuel active3,
    /// the gift code active6, the award detail): the room server's list with the first recharge, the fuel and the code.</summary>
    internal static class PadActivityPages
    {
        public static string[] Scene()
        {
            return new[]
            {
                "server depot TSM_ACTIVE_INIT {\"vecType\":[{\"type\":1,\"imgid\":1,\"vecInfo\":[{\"id\":11,\"drawstatus\":4,\"vecitem\":[{\"itemid\":2001,\"itemcount\":2},{\"itemid\":2002,\"itemcount\":1}]}]},"
                    + "{\"type\":3,\"imgid\":3,\"vecInfo\":[{\"id\":31,\"drawstatus\":4,\"desc\":\"12:00 补给\",\"havetime\":600}]},"
                    + "{\"type\":5,\"imgid\":5,\"vecInfo\":[{\"id\":52,\"title\":\"新版本\",\"desc\":\"a,b,新坦克上线\"}]},{\"type\":6,\"imgid\":6,\"vecInfo\":[{\"id\":61,\"title\":\"礼包兑换\",\"desc\":\"输入礼包码\"}]}]}",
                "frames 3",
            };
        }
    }

    /// <summary>The quick battle's match panel PiPeiPanel (main.txt; pad KaiSuZhanDouPiPeiPanel, pad-depot.txt) opened by the main screen's
    /// PanelPlay (the pad's X), and the guide panel GuidePanelUI (guide.txt; pad Guide2, pad-guide.txt) the settings' Btn_Guide opens.</summary>
    internal static class PadMatch
    {
        public const string PiPei = PadDepot.M + "/PiPeiPanel", Guide = PadDepot.C + "/GuidePanelUI";

        public static string[] Scene()
        {
            return Scenes.Lines("guide").Concat(Scenes.Lines("pad-guide")).ToArray();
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
            mPad = new Pad(null, PadLogin.Scene());
            string list = Logo + "/ServerListUI/ServerList";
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
        public void TheSignInAwardIsClaimedWithAAndTheTipClosedWithB()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene().Concat(Scenes.Lines("signin")).ToArray());
            string seq = PadDepot.At(PadDepot.C) + "/SeqLoginUI", tip = PadDepot.At(PadDepot.C) + "/TipRoot/Tip";
            mPad.Run("server depot TSM_ROWLOGIN_AWARD {\"day\":1,\"awards\":[{\"day\":1,\"itemid\":1001,\"itemcount\":3}]}");
            mPad.Scene.WaitFor(() => Pad.Focused(seq + "/GetButton"));
            mPad.Keys(Pad.A);
            Assert.Equal("修理包*3", Lobby.Text(seq + "/mAward/Name"));
            // a tip over the award popup, B closes it: the popup has the pad again with its one layer
            mPad.Run("server depot TSM_COMMON_MESSAGE_GOLD {\"Msg\":\"钻石不足\"}");
            mPad.Scene.WaitFor(() => Pad.Focused(tip + "/Sure"));
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(tip).activeSelf);
            Assert.Equal(1, Assert.IsType<JoyStick.Depot.SeqLoginAward>(Pad.Top).GetAllLayerCount());
            mPad.Keys(Pad.B);
            Assert.False(EngineHost.FindPath(seq).activeSelf);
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
            string page = PadDepot.At(PadActivity.Pages);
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
            string page = PadDepot.At(PadActivity.Pages), detail = PadDepot.At(PadActivity.A) + "/Detail";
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
            // RB away and LB back: the gift code's page starts again on its field, not on exchange, with its one layer
            mPad.Keys(Pad.RB, Pad.LB);
            Assert.False(Pad.Focused(page + "active6/Content/Exchange"));
            Assert.Equal(1, EngineHost.FindPath(page + "active6").GetComponent<JoyStick.Depot.Activity.GiftPanel>().GetAllLayerCount());
        }

        [Fact]
        public void TheTaskWindowIsOpenedAndAFinishedTaskClaimedWithThePad()
        {
            mPad = new Pad();
            mPad.EnterDepot(PadDepot.Scene());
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
            mPad = new Pad(new Dictionary<string, string> { { "notice.html", "<html><body><p>停服维护</p><p>a</p><p>b</p><p>c</p><p>d</p><p>e</p></body></html>" } }, PadLogin.Scene());
            Lobby.Reset();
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
            // the room server queues him: the wait sign's queue shows it
            mPad.Run("server depot TSM_ROOM_WAIT {\"waitnum\":120,\"waittime\":300}");
            mPad.Scene.WaitFor(() => mPad.Scene.Text(PadDepot.At(PadLogin.L) + "/Loading/Queue") == "当前排队人数 : 120 预计排队时间 : 300");
            mPad.Run("server depot TSM_ROOM_READY");
            mPad.Scene.WaitFor(() => mPad.Scene.Received("depot", "TCM_ROOM_LOGIN2"));
            mPad.Run("server depot TSM_ROOM_LOGIN2OK {\"loginuserkey\":\"k1\"}");
            mPad.Scene.WaitFor(() => Application.loadedLevelName == SceneManager.LOADING_SCENE);
            mPad.Run("add Loading TankUnity.AsynLoadScene");
            mPad.Scene.WaitFor(() => Application.loadedLevelName == LoginManager.DEPOT_SCENE);
            mPad.Run(PadDepot.Scene().Concat(PadLogin.CreateRole()).Concat(new[] { "server depot TSM_ROOM_MESSAGE" }).ToArray());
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
            mPad = new Pad(null, PadLogin.Scene());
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
        public void TheQuickBattlesMatchIsCancelledAndTheGuidesTeachMePressedWithThePad()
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

            // the settings (left wraps to their button), down to their buttons' row: A on the guide opens the guide panel on its Teach
            mPad.Keys(Pad.Left, Pad.A, Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.Down, Pad.A);
            string guide = PadDepot.At(PadMatch.Guide);
            Assert.IsType<JoyStick.Depot.Guide2>(Pad.Top);
            Assert.True(Pad.Focused(guide + "/Teach"));
            // right to its back, left again, A: the guide closes and the walk-through starts at its first step
            mPad.Keys(Pad.Right);
            Assert.True(Pad.Focused(guide + "/Back"));
            mPad.Keys(Pad.Left, Pad.A);
            Assert.False(EngineHost.FindPath(guide).activeSelf);
            Assert.Equal(ConsumerGuideType.ConsumerGuideStep1, ConsumerGuideManager.m_CurConsumerGuideType);
            Assert.IsType<JoyStick.Depot.DepotUI>(Pad.Top);
        }
    }
}
