/*
 * Builds a logged-in depot session with three tanks, two online friends, the main screen and the
 * invitation fight room, then drives that room through scripted server messages and taps.
 * InviteScene's constructor clears the statics that earlier tests leave behind before it logs in,
 * so every test starts with no queued invitations, chat lines, friends or team. It then feeds the
 * tank and friend lists, waits until the client holds them, and only then loads the main and
 * invitation scenes. Its helpers send a depot message and run frames until a condition holds, or
 * read seats, labels and sprites by scene path. InviteTests builds a fresh InviteScene for each
 * test and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A logged-in player (Tom, 42) in the depot with three tanks (t1 selected), two online friends
    /// (Bob 7, Ann 8), the main screen and the invitation fight's room as the run adds it (example/scenes/invitation.txt).
    /// The tips the screens send (1002/211) are kept in Tips.
    /// </summary>
    internal class InviteScene : IDisposable
    {
        /// <summary>
        /// The trailing slash lets the other paths append directly. Red and Blue are the first
        /// seats of the left and right member lists. Later seats are their "(Clone)" siblings,
        /// which the tests address by adding that suffix.
        /// </summary>
        public const string Room = "UI Root (2D)/Camera/InvitationFight/";
        public const string Buttons = Room + "RoomPanel/Child_Middle/Child_Top/Buttons/";
        public const string Red = Room + "RoomPanel/Child_Left/MemberListUI/ItemGrid/MemberListItemL";
        public const string Blue = Room + "RoomPanel/Child_Right/MemberListUI/ItemGrid/MemberListItemR";
        /// <summary>
        /// These are ROOM_PLAYER records for Join and Open. Join reads the name from the exact
        /// "player_name":" form, so these strings must keep that field spelled that way.
        /// </summary>
        public const string Bob = """{"player_id":"7","player_name":"Bob","type":3,"tank_id":22003,"player_level":2}""";
        public const string Ann = """{"player_id":"8","player_name":"Ann","type":2,"tank_id":30003,"player_level":3}""";
        public const string Cid = """{"player_id":"9","player_name":"Cid","type":1,"tank_id":12005,"player_level":4}""";
        public readonly LoginScene Login;
        /// <summary>
        /// This list is filled by the TipSpy registered in the constructor, so it holds only tips
        /// sent after that registration.
        /// </summary>
        public readonly List<string> Tips = new List<string>();

        /// <summary>
        /// With selectTank false no TSM_TANK_SELECT is sent, and the constructor then waits only
        /// for the two friends.
        /// </summary>
        public InviteScene(bool selectTank = true)
        {
            // The queue's type is only known at run time, so Clear is invoked by reflection. The
            // static Invites field is initialised before the first instance, so it is already set
            // here. Clearing it first keeps invitations queued by an earlier test from showing in
            // this one.
            Invites.GetType().GetMethod("Clear").Invoke(Invites, null);
            InvitationFightManager.ChatMessageList.Clear();
            TankNetDataHolder.sFriendsList.Clear();
            TankNetDataHolder.sSelTanks = null;
            TankNetDataHolder.sCurTankIndex = 0;
            TeamPanelController.Clear();
            MainUI.s_MainUI = null;
            Login = new LoginScene();
            Login.EnterDepot("alice");
            // The spy is registered after entering the depot, so tips raised during login never
            // reach Tips.
            GameManager.RegisterUIUpdateObserver(new SocialScene.TipSpy(Tips));
            Run("""server depot TSM_TANK_LIST {"Tanks":[{"Id":"t1","StdID":20001,"Durable":100},{"Id":"t2","StdID":22003,"Durable":100},{"Id":"t3","StdID":10003,"Durable":100}]}""",
                """server depot TSM_FRIEND_LIST {"friends":[{"szID":"7","szName":"Bob","bOnline":true,"uLevel":2,"uVipLevel":1},{"szID":"8","szName":"Ann","bOnline":true,"uLevel":3,"uVipLevel":2}]}""");
            if (selectTank)
            {
                Run("""server depot TSM_TANK_SELECT {"SelTanks":[{"Id":"t1"}]}""");
            }
            // The scenes are loaded only after this wait, so the main screen and the room start
            // with the friend list and, when asked for, the selected tank already held.
            Login.WaitFor(() => TankNetDataHolder.sFriendsList.Count == 2 && (!selectTank || TankNetDataHolder.GetCurTankInfo() != null));
            // The main screen's lines come first and the invitation room's lines after them. The
            // two frames that follow let the scripts of both start.
            Run(Lobby.Scene().ToArray());
            Run(Scenes.Lines("invitation"));
            Run("frames 2");
        }

        /// <summary>The room's queue of invitations not shown yet (InvitationFightMainScene.s_InviteList).</summary>
        private static readonly object Invites = typeof(InvitationFightSceneManager).Assembly.GetType("InvitationFightMainScene").GetField("s_InviteList").GetValue(null);

        public static int Queued
        {
            // The reflected queue is read through the non-generic ICollection, because its element
            // type is not known here.
            get { return ((System.Collections.ICollection)Invites).Count; }
        }

        public void Dispose()
        {
            Login.Dispose();
        }

        public void Run(params string[] lines)
        {
            Login.Run(lines);
        }

        public static string Tap(string path)
        {
            // The path is quoted because scene paths contain spaces, as in "UI Root (2D)".
            return "tap \"" + path + "\"";
        }

        /// <summary>The server stand-in sends a message on the room link; frames run until COND holds.</summary>
        public void Server(string message, Func<bool> cond)
        {
            // The message goes on the depot link, and WaitFor then runs frames until cond is true.
            Run("server depot " + message);
            Login.WaitFor(cond);
        }

        /// <summary>The room server made the room for Tom (the host); with PLAYERS (ROOM_PLAYER JSON) joining it.</summary>
        public void Open(params string[] players)
        {
            // The room counts as open once the host's first red seat shows its Normal child.
            // Players are joined only after that.
            Server("TSM_CHALLENGE_CREATE_REPLY", () => Shown(Red + "/Normal"));
            if (players.Length > 0)
            {
                Join(players);
            }
        }

        public void Join(params string[] players)
        {
            // Join(Bob, Ann) takes the last record: splitting on "player_name":" leaves
            // Ann","type":…, and splitting that on '"' gives "Ann". Only the last name is awaited,
            // in any of the four first or clone seats. The earlier players arrive in the same
            // message.
            string name = players[players.Length - 1].Split("\"player_name\":\"")[1].Split('"')[0];
            Server("TSM_CHALLENGE_ROOM_ADD_PLAYER {\"players\":[" + string.Join(",", players) + "]}",
                () => Text(Red, "Name") == name || Text(Blue, "Name") == name || Text(Red + "(Clone)", "Name") == name || Text(Blue + "(Clone)", "Name") == name);
        }

        public bool Received(string text)
        {
            return Login.Received("depot", text);
        }

        public int Count(string text)
        {
            return Login.Count("depot", text);
        }

        public string Text(string path)
        {
            return Login.Text(path);
        }

        /// <summary>The label CHILD of the player shown in the slot at SLOT (empty for an empty slot).</summary>
        public string Text(string slot, string child)
        {
            // An empty slot either has no Normal child or has it inactive; both cases give an
            // empty string.
            GameObject normal = EngineHost.FindPath(slot + "/Normal");
            // The cast to object makes the null test a plain reference comparison, bypassing
            // UnityEngine.Object's overloaded == operator.
            return (object)normal != null && normal.activeSelf ? Login.Text(slot + "/Normal/" + child) : string.Empty;
        }

        public bool Shown(string path)
        {
            GameObject go = EngineHost.FindPath(path);
            // activeInHierarchy is false when any parent is inactive, so a child of a hidden panel
            // counts as not shown.
            return (object)go != null && go.activeInHierarchy;
        }

        public string Sprite(string path)
        {
            return EngineHost.FindPath(path).GetComponent<UISprite>().spriteName;
        }
    }

    /// <summary>The invitation fight room's jobs from the start: invite, answer, ready and leave, tank and map, chat.</summary>
    public class InviteTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own scene, and
        /// Dispose closes that scene's login.
        /// </summary>
        private readonly InviteScene mScene = new InviteScene();

        public void Dispose()
        {
            mScene.Dispose();
        }

        [Fact]
        public void RoomOpensAndTheHostChallengesOneFriend()
        {
            mScene.Open();
            Assert.Equal("Tom", mScene.Text(InviteScene.Red, "Name"));
            // The tank name comes from t1, which the constructor selected.
            Assert.Equal("二号坦克", mScene.Text(InviteScene.Red, "TankName"));

            // the first opponent's seat opens the friend list; one friend only
            mScene.Run(InviteScene.Tap(InviteScene.Blue));
            // The friend panel shows the friend entries once the first blue seat is tapped.
            Assert.True(mScene.Shown(InviteScene.Room + "Friend/FriendPanel/10013"));
            mScene.Run(InviteScene.Tap(InviteScene.Room + "Friend/FriendPanel/10013"), InviteScene.Tap(InviteScene.Room + "Friend/FriendPanel/10014"),
                InviteScene.Tap(InviteScene.Room + "Friend/AskButton"));
            // The start request carries one player id, the tank t1 selected in the constructor,
            // and map 0.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_START {"player_id":"7","tank_id":"t1","map_id":0}"""));
            Assert.False(mScene.Shown(InviteScene.Room + "Friend"));
            Assert.True(mScene.Shown(InviteScene.Room + "RoomPanel"));
        }

        [Fact]
        public void InvitationsAreShownOneAtATimeRefusedAndAccepted()
        {
            const string Notice = InviteScene.Room + "NotifyPanel/";
            // Both messages are sent in one run, so the second waits in the queue while the first
            // notice is shown.
            mScene.Run("""server depot TSM_CHALLENGE_CONFIRM_DEST {"player_id":"7"}""", """server depot TSM_CHALLENGE_ROOM_INVITE {"player_id":"8","room_id":5}""");
            mScene.Login.WaitFor(() => mScene.Shown(Notice + "Content"));
            Assert.Equal("Bob向你发起约战", mScene.Text(Notice + "Content"));

            mScene.Run(InviteScene.Tap(Notice + "CancelButton"));
            // Refusing answers player 7 only. The queued room invite from player 8 is then shown
            // in the same notice panel.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_REFUSE {"player_id":"7"}"""));
            mScene.Login.WaitFor(() => mScene.Shown(Notice + "Content") && mScene.Text(Notice + "Content") == "Ann邀请你加入约战房间");

            mScene.Run(InviteScene.Tap(Notice + "ConfirmButton"));
            // Accepting echoes the invite's room_id 5 and adds the currently selected tank t1.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_ROOM_INVITE_YES {"player_id":"8","room_id":5,"tank_id":"t1"}"""));
            Assert.False(mScene.Shown(Notice));

            // the room server puts Tom in Ann's room: the room opens
            mScene.Server("""TSM_CHALLENGE_ROOM_INFO {"map_id":2,"players":[{"player_id":"8","player_name":"Ann","type":0,"state":1,"tank_id":10003},{"player_id":"42","player_name":"Tom","type":2,"tank_id":20001}]}""",
                () => mScene.Shown(InviteScene.Room + "RoomPanel"));
            Assert.Equal("Ann", mScene.Text(InviteScene.Red, "Name"));
            Assert.Equal("Tom", mScene.Text(InviteScene.Red + "(Clone)", "Name"));
            Assert.Equal("雪原", mScene.Text(InviteScene.Room + "RoomPanel/Child_Middle/Child_Top/MapPanel/LabelMapName"));
        }

        [Fact]
        public void HostStartsWhenAllAreReadyKicksLeavesAndTheRoomFollowsANewLeader()
        {
            // All three players join in one message. Going by the later assertions, player 8 sits
            // in the red clone seat and players 7 and 9 sit on the blue side.
            mScene.Open(InviteScene.Bob, InviteScene.Ann, InviteScene.Cid);
            mScene.Run("""server depot TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"7","state":1}""", """server depot TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"8","state":1}""",
                """server depot TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"9","state":1}""");
            // The start button's sprite turns to its normal image only after the three READY_REPLY
            // messages with state 1.
            mScene.Login.WaitFor(() => mScene.Sprite(InviteScene.Buttons + "Button_StartGame/ButtonSprite") == "button_start_game_normal");
            mScene.Run(InviteScene.Tap(InviteScene.Buttons + "Button_StartGame"));
            mScene.Login.WaitFor(() => mScene.Received("[depot] 71:8"));

            // Ann, on Tom's side, is kicked with her seat's close button
            mScene.Run(InviteScene.Tap(InviteScene.Red + "(Clone)"), InviteScene.Tap(InviteScene.Red + "(Clone)/Normal/Close"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_ROOM_KICK {"player_id":"8"}"""));
            // The seat empties on the server's KICK_REPLY, not on the request.
            mScene.Server("""TSM_CHALLENGE_ROOM_KICK_REPLY {"player_id":"8"}""", () => mScene.Text(InviteScene.Red + "(Clone)", "Name") == string.Empty);

            // Bob leaves and Cid leads the other side from its first seat
            mScene.Run("""server depot TSM_CHALLENGE_ROOM_KICK_REPLY {"player_id":"7"}""");
            mScene.Server("""TSM_CHALLENGE_LEACHER_CHANGE {"player_id":"9"}""", () => mScene.Text(InviteScene.Blue, "Name") == "Cid");
            Assert.Equal(string.Empty, mScene.Text(InviteScene.Blue + "(Clone)", "Name"));

            mScene.Run(InviteScene.Tap(InviteScene.Buttons + "Button_ExitRoom"));
            mScene.Login.WaitFor(() => mScene.Received("[depot] 71:9"));
            // A QUIT_REPLY carrying the host's own id 42 closes the room panel.
            mScene.Server("""TSM_CHALLENGE_ROOM_QUIT_REPLY {"player_id":"42"}""", () => !mScene.Shown(InviteScene.Room + "RoomPanel"));
            Assert.False(mScene.Shown("UI Root (2D)/Camera/MainUI/InvitFightButton"));
        }

        [Fact]
        public void TankAndMapAreChangedInTheRoom()
        {
            mScene.Open(InviteScene.Bob);
            // One frame lets the tank panel fill its entries before the name is read.
            mScene.Run(InviteScene.Tap(InviteScene.Buttons + "Button_ChangeTank"), "frames 1");
            Assert.Equal("虎式", mScene.Text(InviteScene.Room + "InvitationChangeTank/TankPanel/30000/m_TankName"));
            mScene.Run(InviteScene.Tap(InviteScene.Room + "InvitationChangeTank/TankPanel/30000"), InviteScene.Tap(InviteScene.Room + "InvitationChangeTank/UseTank"));
            // Entry 30000 stands for the second tank t2 (StdID 22003), so the request names t2.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_CHANGE_TANK {"tank_id":"t2"}"""));
            Assert.True(mScene.Shown(InviteScene.Room + "RoomPanel"));
            // The seat's tank name changes on the reply's tank_id 22003, not on the request.
            mScene.Server("""TSM_CHALLENGE_CHANGE_TANK_REPLY {"player_id":"42","tank_id":22003}""", () => mScene.Text(InviteScene.Red, "TankName") == "虎式");
            // a player joining redraws the seats: Tom keeps his new tank
            mScene.Join(InviteScene.Ann);
            Assert.Equal("虎式", mScene.Text(InviteScene.Red, "TankName"));

            const string Map = InviteScene.Room + "RoomPanel/Child_Middle/Child_Top/MapPanel/";
            mScene.Run(InviteScene.Tap(Map + "ButtonChangeMap"), InviteScene.Tap(InviteScene.Room + "ChangeMapPanel/Content/Map/MapGrid/MapGridItem001(Clone)"),
                InviteScene.Tap(InviteScene.Room + "ChangeMapPanel/Content/ButtonUse"));
            // The grid's first item sends map_id 1. The reply with map_id 3 wins: both the label
            // and the icon follow the reply, not the request.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_CHANGE_MAP {"map_id":1}"""));
            mScene.Server("""TSM_CHALLENGE_CHANGE_MAP_REPLY {"map_id":3}""", () => mScene.Text(Map + "LabelMapName") == "城市巷战");
            Assert.Equal("icon_map_003", mScene.Sprite(Map + "MapIcon"));
        }

        [Fact]
        public void ChatLinesAreSentAndShown()
        {
            mScene.Open(InviteScene.Bob);
            mScene.Run("type \"" + InviteScene.Room + "InvitationChat/Input\" hello", InviteScene.Tap(InviteScene.Room + "InvitationChat/SendButton"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_CHAT {"content":"hello"}"""));
            // The input label is cleared once the line has been sent.
            Assert.Equal(string.Empty, mScene.Text(InviteScene.Room + "InvitationChat/Input/Label"));

            // The server echoes the host's own line as Msg0. The next line, which carries a vip
            // value, becomes Msg1, and the two are drawn with different colour tags.
            mScene.Run("""server depot TSM_CHALLENGE_CHAT {"content":"hello","player_name":"Tom"}""");
            mScene.Server("""TSM_CHALLENGE_CHAT {"content":"ready?","player_name":"Bob","vip":3}""", () => mScene.Shown(InviteScene.Room + "InvitationChat/SubPanel/Msg1"));
            Assert.Equal("[B8BAB7]Tom :hello[-]", mScene.Text(InviteScene.Room + "InvitationChat/SubPanel/Msg0/MsgInfo"));
            Assert.Equal("[A8FF00]Bob　　　 :[-][AED95C]ready?[-]", mScene.Text(InviteScene.Room + "InvitationChat/SubPanel/Msg1/MsgInfo"));
            // The constructor cleared this list, so it holds exactly the two lines received here.
            Assert.Equal(2, InvitationFightManager.ChatMessageList.Count);

            // six one-line lines, then one of three lines with seven in view: the lines move up by the two over the view
            mScene.Run(Enumerable.Range(3, 4).Select(i => "server depot TSM_CHALLENGE_CHAT {\"content\":\"line " + i + "\",\"player_name\":\"Bob\"}").ToArray());
            mScene.Login.WaitFor(() => mScene.Shown(InviteScene.Room + "InvitationChat/SubPanel/Msg5"));
            Transform panel = EngineHost.FindPath(InviteScene.Room + "InvitationChat/SubPanel").transform;
            float y = panel.localPosition.y;
            mScene.Server("TSM_CHALLENGE_CHAT {\"content\":\"" + string.Concat(Enumerable.Repeat("all set, rolling out now; ", 4)) + "\",\"player_name\":\"Bob\"}",
                () => mScene.Shown(InviteScene.Room + "InvitationChat/SubPanel/Msg6"));
            Assert.Equal(3, EngineHost.FindPath(InviteScene.Room + "InvitationChat/SubPanel/Msg6/MsgInfo").GetComponent<UILabel>().GetRow(460, 18));
            Assert.Equal(y + 44, panel.localPosition.y);
        }
    }
}
