/*
 * Drives a simulated invitation-fight room through taps, frames and challenge messages from the
 * server's depot connection. After each step the tests check the tips shown, the panels, the start
 * button's sprite and the client messages sent. The local player is Tom (id 42), and the other
 * players are added with Open or Join, or named in room messages. Server delivers a message and
 * waits for a condition, while a "server depot" line in Run delivers without waiting. A later
 * reply whose effect can be waited on therefore shows that the earlier ones were handled, since
 * replies are handled in order.
 */
using System;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The rules the invitation fight rests on: who may invite where, when the game may start, readiness, the lone host, replies about others, leaving, the invitations' queue.</summary>
    public class InviteRulesTests : IDisposable
    {
        private const string Room = InviteScene.Room;
        private const string Red = InviteScene.Red;
        private const string Blue = InviteScene.Blue;
        private const string Buttons = InviteScene.Buttons;
        private const string Notice = Room + "NotifyPanel/";
        /// <summary>
        /// The start button's sprite name shows its state: disabled, normal, prepare or cancel.
        /// </summary>
        private const string Start = Buttons + "Button_StartGame/ButtonSprite";
        private InviteScene mScene;

        public void Dispose()
        {
            mScene.Dispose();
        }

        private static string Tap(string path)
        {
            return InviteScene.Tap(path);
        }

        /// <summary>Tom joins Ann's room (she is the host) as the player of TYPE.</summary>
        private void JoinAnnsRoom(int type)
        {
            // Ann (id 8) is type 0 and ready; Tom's type is the argument; the wait ends when the
            // room panel is shown.
            mScene.Server("TSM_CHALLENGE_ROOM_INFO {\"players\":[{\"player_id\":\"8\",\"player_name\":\"Ann\",\"type\":0,\"state\":1,\"tank_id\":10003},{\"player_id\":\"42\",\"player_name\":\"Tom\",\"type\":" + type + ",\"tank_id\":20001}]}",
                () => mScene.Shown(Room + "RoomPanel"));
        }

        [Fact]
        public void TheHostInvitesHisSideOnlyOnceTheOpponentsFirstSeatIsTaken()
        {
            mScene = new InviteScene();
            mScene.Open();
            // The cloned red seat is on Tom's own side, which he may not fill while the opponent's
            // first seat is empty.
            mScene.Run(Tap(Red + "(Clone)"));
            // Tips[^1] is the last tip shown.
            Assert.Equal("请先邀请对方首位队员", mScene.Tips[^1]);
            Assert.False(mScene.Shown(Room + "Friend"));

            // With Bob in the opponent's first seat, the host's rights on that side end there.
            mScene.Join(InviteScene.Bob);
            mScene.Run(Tap(Blue + "(Clone)"));
            Assert.Equal("你只拥有邀请对方首位队员的权限", mScene.Tips[^1]);
            Assert.False(mScene.Shown(Room + "Friend"));

            // his own side: several team members at once, himself not among them
            mScene.Server("""TSM_CORPS_UPDATE_ALL {"id":"c1","players":[{"id":"42","name":"Tom","level":3,"player_state":1},{"id":"11","name":"Dan","level":2,"player_state":1,"vip_level":1},{"id":"12","name":"Eve","level":2}]}""",
                () => TeamPanelController.sData != null);
            mScene.Run(Tap(Red + "(Clone)"), "frames 1", Tap(Room + "Friend/ButtonTable/FightTeam"));
            // The team list leaves Tom himself out, so two of the three remain.
            Assert.Equal(2, EngineHost.FindPath(Room + "Friend/FightPanel").GetComponentsInChildren<TankFriendItem>().Length);
            mScene.Run(Tap(Room + "Friend/FightPanel/10014"), Tap(Room + "Friend/FightPanel/30015"), Tap(Room + "Friend/AskButton"));
            // Both chosen members go in one invite, in the order they were tapped.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_ROOM_INVITE {"player_id_list":["11","12"]}"""));
            Assert.False(mScene.Received("TCM_CHALLENGE_START"));
        }

        [Fact]
        public void MembersCannotInviteAndASidesLeaderInvitesOnlyToHisSide()
        {
            mScene = new InviteScene();
            // As type 1 Tom is a plain member of Ann's room.
            JoinAnnsRoom(1);
            mScene.Run(Tap(Red + "(Clone)"));
            Assert.Equal("队员不拥有邀请权限", mScene.Tips[^1]);

            // Tom leads his side now
            mScene.Server("""TSM_CHALLENGE_LEACHER_CHANGE {"player_id":"42"}""", () => mScene.Text(Blue, "Name") == "Tom");
            mScene.Run(Tap(Red + "(Clone)"));
            Assert.Equal("你只拥有邀请自己队伍成员的权限", mScene.Tips[^1]);
            Assert.False(mScene.Shown(Room + "Friend"));
            mScene.Run(Tap(Blue + "(Clone)"));
            // His own side's seat opens the friend list.
            Assert.True(mScene.Shown(Room + "Friend/FriendPanel/10013"));
        }

        [Fact]
        public void TheGameStartsOnlyWithEqualSidesAllReady()
        {
            mScene = new InviteScene();
            mScene.Open(InviteScene.Bob, InviteScene.Ann);
            // Bob and Ann are ready, but with Tom the sides are three and unequal.
            mScene.Run("""server depot TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"7","state":1}""", """server depot TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"8","state":1}""", "frames 3");
            // the start button is off (its collider too): a tap does not reach it
            mScene.Run(Tap(Buttons + "Button_StartGame"));
            Assert.Equal("button_start_game_disable", mScene.Sprite(Start));

            mScene.Join(InviteScene.Cid);
            mScene.Run(Tap(Buttons + "Button_StartGame"));
            // With equal sides but Cid not ready, the tap still gives no tip.
            Assert.Empty(mScene.Tips);
            mScene.Server("""TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"9","state":1}""", () => mScene.Sprite(Start) == "button_start_game_normal");
            mScene.Run(Tap(Buttons + "Button_StartGame"), "frames 2");
            mScene.Login.WaitFor(() => mScene.Received("[depot] 71:8"));
            // The start is sent exactly once despite the frames that follow.
            Assert.Equal(1, mScene.Count("[depot] 71:8"));
        }

        [Fact]
        public void AMemberTogglesReadyAndMustCancelItToChangeTank()
        {
            mScene = new InviteScene();
            // As type 2 Tom is a member whose button is the ready button.
            JoinAnnsRoom(2);
            Assert.Equal("button_prepare_normal", mScene.Sprite(Start));
            mScene.Run(Tap(Buttons + "Button_StartGame"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_ROOM_READY {"state":1}"""));
            // The ready state changes only on the server's reply naming Tom.
            mScene.Server("""TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"42","state":1}""", () => mScene.Sprite(Start) == "button_cancel_normal");

            mScene.Run(Tap(Buttons + "Button_ChangeTank"));
            Assert.Equal("请取消准备，再进行更换坦克", mScene.Tips[^1]);
            Assert.False(mScene.Shown(Room + "InvitationChangeTank"));

            // A second tap on the same button cancels readiness with state 0.
            mScene.Run(Tap(Buttons + "Button_StartGame"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_ROOM_READY {"state":0}"""));
        }

        [Fact]
        public void ALoneHostKeepsHisMapAndCannotChatOrChangeTank()
        {
            const string Map = Room + "RoomPanel/Child_Middle/Child_Top/MapPanel/";
            const string Grid = Room + "ChangeMapPanel/Content/Map/MapGrid/";
            mScene = new InviteScene();
            mScene.Open();
            mScene.Run(Tap(Buttons + "Button_ChangeTank"));
            Assert.Equal("请先邀请对手，再进行更换坦克", mScene.Tips[^1]);
            mScene.Run("type \"" + Room + "InvitationChat/Input\" hi", Tap(Room + "InvitationChat/SendButton"));
            Assert.Equal("一个人不可以聊天", mScene.Tips[^1]);
            // Alone, the chosen map is applied locally and its name shown.
            mScene.Run(Tap(Map + "ButtonChangeMap"), Tap(Grid + "MapGridItem001(Clone)"), Tap(Room + "ChangeMapPanel/Content/ButtonUse"), "frames 2");
            Assert.Equal("沙漠小镇", mScene.Text(Map + "LabelMapName"));

            // with an opponent: the random map (0) is sent, a use without a chosen tank sends nothing
            mScene.Join(InviteScene.Bob);
            // The entry without "(Clone)" is the random map, sent as map_id 0.
            mScene.Run(Tap(Map + "ButtonChangeMap"), Tap(Grid + "MapGridItem001"), Tap(Room + "ChangeMapPanel/Content/ButtonUse"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_CHANGE_MAP {"map_id":0}"""));
            // Using the tank panel without choosing a tank returns to the room.
            mScene.Run(Tap(Buttons + "Button_ChangeTank"), Tap(Room + "InvitationChangeTank/UseTank"), "frames 2");
            Assert.True(mScene.Shown(Room + "RoomPanel"));
            // Neither a tank change nor a chat went out, and the map change was sent once.
            Assert.False(mScene.Received("TCM_CHALLENGE_CHANGE_TANK") || mScene.Received("TCM_CHALLENGE_CHAT") || mScene.Count("TCM_CHALLENGE_CHANGE_MAP") != 1);
            // A reply without a body shows the random map's icon and name.
            mScene.Server("TSM_CHALLENGE_CHANGE_MAP_REPLY", () => mScene.Sprite(Map + "MapIcon") == "icon_random_map");
            Assert.Equal("随机地图", mScene.Text(Map + "LabelMapName"));
        }

        [Fact]
        public void RepliesAboutPlayersNotInTheRoomChangeNobody()
        {
            mScene = new InviteScene();
            mScene.Open(InviteScene.Bob);
            // All three replies name player 99, who is not in the room.
            mScene.Run("""server depot TSM_CHALLENGE_ROOM_READY_REPLY {"player_id":"99","state":1}""", """server depot TSM_CHALLENGE_ROOM_KICK_REPLY {"player_id":"99"}""",
                """server depot TSM_CHALLENGE_LEACHER_CHANGE {"player_id":"99"}""");
            // the replies come in order: once Ann is shown, the three were handled
            mScene.Join(InviteScene.Ann);
            // The ready reply for 99 did not count, so the start stays disabled.
            Assert.Equal("button_start_game_disable", mScene.Sprite(Start));
            Assert.Equal("Tom", mScene.Text(Red, "Name"));
            Assert.Equal("Bob", mScene.Text(Blue, "Name"));

            // The map reply after it acts as a fence: once the map name changes, the leader change
            // for 98 was handled too.
            mScene.Run("""server depot TSM_CHALLENGE_LEACHER_CHANGE {"player_id":"98"}""");
            mScene.Server("""TSM_CHALLENGE_CHANGE_MAP_REPLY {"map_id":2}""", () => mScene.Text(Room + "RoomPanel/Child_Middle/Child_Top/MapPanel/LabelMapName") == "雪原");
            Assert.Equal("Tom", mScene.Text(Red, "Name"));
            Assert.Equal("Ann", mScene.Text(Red + "(Clone)", "Name"));
        }

        [Fact]
        public void TheRoomClosesToTheMainButtonAndOnlyTheOwnQuitEndsIt()
        {
            // The main screen's invite button, which leads back to the room.
            const string Back = "UI Root (2D)/Camera/MainUI/InvitFightButton";
            mScene = new InviteScene();
            mScene.Open(InviteScene.Bob);
            // Closing hides the room but keeps it, reachable through the invite button.
            mScene.Run(Tap(Room + "RoomPanel/CloseButton"));
            Assert.False(mScene.Shown(Room + "RoomPanel"));
            Assert.True(mScene.Shown(Back));
            mScene.Run(Tap(Back));
            Assert.True(mScene.Shown(Room + "RoomPanel"));

            // Bob's quit keeps the room, which the map reply afterwards confirms.
            mScene.Run("""server depot TSM_CHALLENGE_ROOM_QUIT_REPLY {"player_id":"7"}""");
            mScene.Server("""TSM_CHALLENGE_CHANGE_MAP_REPLY {"map_id":2}""", () => mScene.Text(Room + "RoomPanel/Child_Middle/Child_Top/MapPanel/LabelMapName") == "雪原");
            Assert.True(mScene.Shown(Room + "RoomPanel"));
            // Only Tom's own quit ends the room: the blue seat is cleared and the invite button
            // hidden.
            mScene.Server("""TSM_CHALLENGE_ROOM_QUIT_REPLY {"player_id":"42"}""", () => !mScene.Shown(Room + "RoomPanel"));
            Assert.Equal(string.Empty, mScene.Text(Blue, "Name"));
            Assert.False(mScene.Shown(Back));

            // a new room: the map table is as it was
            const string Map = Room + "RoomPanel/Child_Middle/Child_Top/MapPanel/";
            // A new room reads map replies as the first room did, including the random map.
            mScene.Open();
            mScene.Server("""TSM_CHALLENGE_CHANGE_MAP_REPLY {"map_id":1}""", () => mScene.Text(Map + "LabelMapName") == "沙漠小镇");
            mScene.Server("TSM_CHALLENGE_CHANGE_MAP_REPLY", () => mScene.Sprite(Map + "MapIcon") == "icon_random_map");
            Assert.Equal("随机地图", mScene.Text(Map + "LabelMapName"));
        }

        [Fact]
        public void InvitationsWaitForTheMainScreenAndAnAcceptDropsTheOthers()
        {
            mScene = new InviteScene();
            // With the main screen's base hidden, invitations are held in a queue.
            MainUI.s_MainUI.mBase.SetActive(false);
            mScene.Run("""server depot TSM_CHALLENGE_CONFIRM_DEST {"player_id":"7"}""", """server depot TSM_CHALLENGE_ROOM_INVITE {"player_id":"8","room_id":5}""");
            // Both the confirm request and the room invitation are queued.
            mScene.Login.WaitFor(() => InviteScene.Queued == 2);
            mScene.Run("frames 2");
            Assert.False(mScene.Shown(Notice));

            MainUI.s_MainUI.mBase.SetActive(true);
            // The notice follows the main screen: shown when it is active, hidden when it is not,
            // and shown again.
            mScene.Login.WaitFor(() => mScene.Shown(Notice + "Content"));
            MainUI.s_MainUI.mBase.SetActive(false);
            mScene.Login.WaitFor(() => !mScene.Shown(Notice));
            MainUI.s_MainUI.mBase.SetActive(true);
            mScene.Login.WaitFor(() => mScene.Shown(Notice + "Content"));
            // The first queued message, Bob's (id 7), is the one shown.
            Assert.Equal("Bob向你发起约战", mScene.Text(Notice + "Content"));

            mScene.Run(Tap(Notice + "ConfirmButton"), "frames 5");
            // The accept names Bob and the local tank t1.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_ACCEPT {"player_id":"7","tank_id":"t1"}"""));
            Assert.False(mScene.Shown(Notice));
            // Accepting empties the queue, dropping the other invitation.
            Assert.Equal(0, InviteScene.Queued);
        }

        [Fact]
        public void WithoutATankAnAcceptSendsNothingAndTheNextInvitationFollows()
        {
            // false builds the scene without a tank for the player.
            mScene = new InviteScene(false);
            mScene.Run("""server depot TSM_CHALLENGE_ROOM_INVITE {"player_id":"8","room_id":5}""", """server depot TSM_CHALLENGE_CONFIRM_DEST {"player_id":"5"}""");
            mScene.Login.WaitFor(() => mScene.Shown(Notice + "Content"));
            mScene.Run(Tap(Notice + "ConfirmButton"));
            // Without a tank the accept sends nothing and the notice moves on to the next
            // invitation, from player 5.
            mScene.Login.WaitFor(() => mScene.Shown(Notice + "Content") && mScene.Text(Notice + "Content") == "5向你发起约战");
            Assert.False(mScene.Received("TCM_CHALLENGE_ROOM_INVITE_YES"));
        }
    }
}
