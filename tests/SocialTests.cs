/*
 * Builds the shared scene for the social screens and runs their main flows end to end. SocialScene
 * resets every static holder the screens read, logs in and enters the depot, and registers an
 * observer that copies tip messages into Tips. Tests then alternate between Run for script lines,
 * Server for incoming messages followed by a wait, and Received to check what the client sent. The
 * path constants and scene line arrays name the controls, so both test classes tap the same ones.
 * SocialTests walks through mail, chat, chat popup actions, team chat, friend management and
 * player cards, each on a freshly built scene.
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
    /// A logged-in player in the depot with the social screens the run adds (README's social
    /// section): the mailbox, the chat, the social screen (friends, quick chat, team chat) and the
    /// league's top players. The tips the screens send (1002/211) are kept in Tips.
    /// </summary>
    internal class SocialScene : IDisposable
    {
        /// <summary>
        /// Every UI path in these tests is relative to this camera; Text, Shown and the tap lines
        /// prepend it.
        /// </summary>
        public const string Cam = "UI Root (2D)/Camera/";
        /// <summary>
        /// Owns the running session, and Dispose hands over to it.
        /// </summary>
        public readonly LoginScene Login;
        /// <summary>
        /// TipSpy fills this in arrival order; tests check membership or count repeats with
        /// FindAll.
        /// </summary>
        public readonly List<string> Tips = new List<string>();

        /// <summary>
        /// An observer that keeps only messages of type 1002 with command 211 and stores their
        /// payload as a string.
        /// </summary>
        internal class TipSpy : IUIUpdate
        {
            private readonly List<string> mTips;

            public TipSpy(List<string> Tips)
            {
                // It keeps the scene's list itself, so tips appear in Tips directly.
                mTips = Tips;
            }

            public void UpdateUI(MessageObject Msg)
            {
                // Every other message is ignored.
                if (Msg.mType == 1002 && Msg.mCmd == 211)
                {
                    mTips.Add(Msg.mObj.ToString());
                }
            }
        }

        /// <summary>
        /// Statics survive from test to test, so everything the social screens read is cleared
        /// before the new LoginScene starts, which lets each session begin empty.
        /// </summary>
        public SocialScene()
        {
            TankNetDataHolder.sOfflineMsg.Clear();
            TankNetDataHolder.sCurOfflineMsgTotalCount = 0;
            TankNetDataHolder.sMessageCornertipsCount = 0;
            TankNetDataHolder.sFriendsList.Clear();
            TankNetDataHolder.sFriendChatMsgList.Clear();
            TankNetDataHolder.sFriendCopyChatMsgList.Clear();
            TankNetDataHolder.sFriendKuaiJieList.Clear();
            // Chat history and team chat are cleared as well, so row indexes in every test start
            // at 0.
            ChatMSGData.SafeFree();
            TeamPanelController.Clear();
            // The administrator flag starts off; a test that needs the popup's GM part turns it on
            // after construction.
            TrieFilter.bAdministrator = false;
            // An empty room version by default, so a test that sets an old version does not affect
            // the next test.
            GlobalNetDataHolder.sRoomCodeVersion = string.Empty;
            PanelUIController.OnDestroy();
            Login = new LoginScene();
            // The login name every test uses.
            Login.EnterDepot("alice");
            // It is registered after login, so tips raised while logging in are not recorded.
            GameManager.RegisterUIUpdateObserver(new TipSpy(Tips));
        }

        public void Dispose()
        {
            Login.Dispose();
        }

        public void Run(params string[] lines)
        {
            Login.Run(lines);
        }

        /// <summary>The server stand-in sends a message on the room link; frames run until COND holds.</summary>
        public void Server(string message, Func<bool> cond)
        {
            // The message follows "server depot" unchanged, so raw lines such as "45:2" are sent
            // the same way as named commands.
            Run("server depot " + message);
            // Passing () => true returns without waiting, which the mail tests use for a reply
            // whose effect comes only later.
            Login.WaitFor(cond);
        }

        public bool Received(string text)
        {
            // Only the depot link is searched.
            return Login.Received("depot", text);
        }

        public string Text(string path)
        {
            return Login.Text(Cam + path);
        }

        public bool Shown(string path)
        {
            GameObject go = EngineHost.FindPath(Cam + path);
            // The object cast makes this a plain reference check rather than Unity's overloaded
            // equality. activeInHierarchy is false whenever a parent is inactive, so a hidden
            // panel hides its children too.
            return (object)go != null && go.activeInHierarchy;
        }

        /// <summary>The mailbox's content (NewMessage's sNewMessageObject), its list and delete-all button, where the guide's mail step finds them; the main screen's Message button opening it.</summary>
        public const string Mail = "MessageUINew/CenterAnchor", MailList = Mail + "/Center/Content/ContentBasePanel", DeleteAll = Mail + "/Center/Content/DeleteAllButton",
            MailButton = "MainUI/MainUIPanel/TopRightAnchor/RightOffset/Message";

        /// <summary>The mailbox, opened by the main screen's Message button and closed by its Close (example/scenes/mail.txt).</summary>
        public static readonly string[] Mailbox = Scenes.Lines("mail");

        /// <summary>The chat's parts where GhatPanel and UpPanle find them: input, send button, message list, the popup over a name.</summary>
        public const string ChatAll = "ChatPanel/CenterAnchor/all/", ChatInput = ChatAll + "Bottom/Input", ChatSend = ChatAll + "Bottom/SendButton",
            ChatList = ChatAll + "Center/Chat/MsgContentPanel/Base", ChatPop = ChatAll + "Center/UpPanle";

        /// <summary>The chat panel (ChatPanel_35, its content CenterAnchor) of example/scenes/chat.txt: send and close buttons, channels, pages, rows, the popup over a name.</summary>
        public static readonly string[] Chat = Scenes.Lines("chat");

        /// <summary>The social screen (SocialPanel_26) of example/scenes/social.txt: friend page, search, card, menu, quick chat, friend chat, the squad page TeamPanel
        /// with its chat's send button, the batch invite; opened by the function bar's Fun1 (CorpsDepot.OPEN), closed by its CloseButton.</summary>
        public static readonly string[] Social = Scenes.Lines("social");
    }

    /// <summary>The social jobs from the start: mail, chat, players in chat, team chat, friends, player cards.</summary>
    public class SocialTests : IDisposable
    {
        /// <summary>
        /// A new scene is built for every test instance, since xUnit builds one instance per test.
        /// </summary>
        private readonly SocialScene mScene = new SocialScene();

        public void Dispose()
        {
            mScene.Dispose();
        }

        [Fact]
        public void MailboxListsReadsClaimsAndDeletes()
        {
            mScene.Run(SocialScene.Mailbox);
            // m1 is unread and holds attachments at positions 0 and 1; m2 is already open and
            // holds none.
            mScene.Server("""TSM_MSGLIST {"msgs":[{"id":"m1","title":"Welcome","content":"Gifts","items":[{"id":1001,"count":2,"position":0},{"id":2001,"count":1,"position":1}]},{"id":"m2","title":"Notice","isopen":true}]}""",
                () => TankNetDataHolder.sOfflineMsg.Count == 2);
            mScene.Run("tap \"" + SocialScene.Cam + SocialScene.MailButton + "\"");
            // Rows follow the list order, so row 1 is m2, and the label joins a fixed prefix and
            // the title in two color tags.
            Assert.Equal("[284D5A]标题:[-][3F4F5A]Notice[-]", mScene.Text(SocialScene.MailList + "/MsgItem1/MsgTitleLabel"));

            // read the first mail and claim both attachments with its button
            mScene.Run("tap \"" + SocialScene.Cam + SocialScene.MailList + "/MsgItem0\"", "tap \"" + SocialScene.Cam + SocialScene.MailList + "/MsgItem0/Tween/StatusButton\"");
            // The item's count label shows the count from the list, 2 for the first attachment.
            Assert.Equal("2", mScene.Text(SocialScene.MailList + "/MsgItem0/Tween/DaojuItemBasePanle/DaojuItem0/Count"));
            // One tap claims both items, so the test waits for the request for the second
            // position.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_GETITEM {"msgid":"m1","position":1}"""));
            // Opening the mail also sent its open notice.
            Assert.True(mScene.Received("""TCM_SETOPEN {"msgid":"m1"}"""));
            // The first reply is only sent, not awaited; the removal request follows the second.
            mScene.Server("""TSM_REMOVEITEM {"msgid":"m1"}""", () => true);
            mScene.Server("""TSM_REMOVEITEM {"msgid":"m1"}""", () => mScene.Received("""TCM_REMOVE {"msgid":"m1"}"""));
            // The raw line is sent, and the wait is for the local list to drop to one mail.
            mScene.Server("45:2", () => TankNetDataHolder.sOfflineMsg.Count == 1);
            // With m1 gone, m2 moves up to row 0.
            Assert.Equal("[284D5A]标题:[-][3F4F5A]Notice[-]", mScene.Text(SocialScene.MailList + "/MsgItem0/MsgTitleLabel"));
            Assert.Contains("消息已删除", mScene.Tips);

            // the mail without attachments: its button deletes it
            mScene.Run("tap \"" + SocialScene.Cam + SocialScene.MailList + "/MsgItem0\"", "tap \"" + SocialScene.Cam + SocialScene.MailList + "/MsgItem0/Tween/StatusButton\"");
            // For a mail with no attachments, the same status button deletes instead of claiming.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_REMOVE {"msgid":"m2"}"""));
        }

        [Fact]
        public void DeleteAllLeavesTheMailWithAttachments()
        {
            mScene.Run(SocialScene.Mailbox);
            // m1 is unread without items, m2 is unread with one item, and m3 is open without
            // items.
            mScene.Server("""TSM_MSGLIST {"msgs":[{"id":"m1","title":"Hello"},{"id":"m2","title":"Gift","items":[{"id":1001,"count":1,"position":0}]},{"id":"m3","title":"Notice","isopen":true}]}""",
                () => TankNetDataHolder.sOfflineMsg.Count == 3);
            mScene.Run("tap \"" + SocialScene.Cam + SocialScene.MailButton + "\"", "tap \"" + SocialScene.Cam + SocialScene.DeleteAll + "\"");
            mScene.Login.WaitFor(() => mScene.Received("45:4"));
            // The reply's count of 2 shows in the tip, covering m1 and m3.
            mScene.Server("""TSM_REMOVE {"count":2}""", () => mScene.Tips.Contains("成功删除2条消息"));
            // Only the mail with an attachment is left.
            Assert.Equal(new[] { "m2" }, TankNetDataHolder.sOfflineMsg.Select(m => m.id));
            // EndsWith skips the prefix and color tags around the title.
            Assert.EndsWith("Gift[-]", mScene.Text(SocialScene.MailList + "/MsgItem0/MsgTitleLabel"));
            // The second row is hidden once the list holds a single mail.
            Assert.False(mScene.Shown(SocialScene.MailList + "/MsgItem1"));
            // m2 was never opened, so the count drops from 2 unread to 1.
            Assert.Equal(1, TankNetDataHolder.sMessageCornertipsCount);
        }

        [Fact]
        public void ChatSendsMaskedWordsPrivateLinesAndShowsThePages()
        {
            mScene.Run(SocialScene.Chat);
            mScene.Server("""TSM_CHAT {"Id":"7","Name":"Bob","Text":"hello all","Type":0,"Vip":3}""", () => ChatMSGData.m_ChatAllMsgList.Count == 1);
            mScene.Run("tap \"" + SocialScene.Cam + "MainUI/ChatButton\"");
            // The name is padded with full-width spaces before the colon, and the name and the
            // text each get their own color.
            Assert.Equal("[A8FF00]Bob　　　:[-][AED95C]hello all[-]", mScene.Text(SocialScene.ChatList + "/Content0/MsgInfo"));

            // The line contains a filtered word.
            mScene.Run("type \"" + SocialScene.Cam + SocialScene.ChatInput + "\" fuck this", "tap \"" + SocialScene.Cam + SocialScene.ChatSend + "\"");
            // The four-letter word is sent as four asterisks, one per letter.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHAT_PUBLIC {"Text":"**** this"}"""));

            mScene.Run("tap \"" + SocialScene.Cam + SocialScene.ChatAll + "Bottom/Channle\"", "tap \"" + SocialScene.Cam + SocialScene.ChatAll + "Bottom/Channles/Siliao\"",
                "type \"" + SocialScene.Cam + SocialScene.ChatInput + "\" Bob:see you", "tap \"" + SocialScene.Cam + SocialScene.ChatSend + "\"");
            // The part before the ASCII colon becomes Name and the rest becomes Text.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHAT_PRIVATE_NAME {"Name":"Bob","Text":"see you"}"""));
            // Type 1 arrives as a private line from id 7.
            mScene.Server("""TSM_CHAT {"Id":"7","Name":"Bob","Text":"bye","Type":1,"Vip":0}""", () => ChatMSGData.m_ChatAllMsgList.Count == 2);

            // the private page holds the private line only
            mScene.Run("tap \"" + SocialScene.Cam + SocialScene.ChatAll + "Left/SiliaoTab\"");
            // A private line is shown as one formatted MsgInfo with a channel tag and the speaker,
            // so the Msg label is left empty.
            Assert.Equal("[60CDFF][私聊][B8BAB7]Bob[-]对你说:bye[-]", mScene.Text(SocialScene.ChatList + "/Content0/MsgInfo"));
            Assert.Equal("", mScene.Text(SocialScene.ChatList + "/Content0/Msg"));
            // The page has a single row because the public line is filtered out, and FindPath
            // returns null for the missing row.
            Assert.Null(EngineHost.FindPath(SocialScene.Cam + SocialScene.ChatList + "/Content1"));
        }

        [Fact]
        public void TheChatAndTheFriendSearchCloseWithTheirButtons()
        {
            string tap = "tap \"" + SocialScene.Cam, all = "SocialPanel/CenterAnchor/All/";
            // All three scene sets are loaded, so closing the social screen has a main screen to
            // return to.
            mScene.Run(Lobby.Scene().Concat(SocialScene.Chat).Concat(SocialScene.Social).ToArray());
            mScene.Run(tap + "MainUI/ChatButton\"", tap + SocialScene.ChatAll + "CloseButton\"");
            Assert.False(mScene.Shown("ChatPanel"));
            // The social screen is opened, then its search panel.
            mScene.Run(CorpsDepot.OPEN, tap + all + "SearchButton\"");
            Assert.True(mScene.Shown(all + "SearchPanel"));
            mScene.Run(tap + all + "SearchPanel/CloseButton\"");
            Assert.False(mScene.Shown(all + "SearchPanel"));
            Assert.True(mScene.Shown("SocialPanel"));
            // While the social screen is open, the main screen panel is hidden.
            Assert.False(mScene.Shown("MainUI/MainUIPanel"));
            // the social screen's own close brings back the main screen its opener hid
            mScene.Run(tap + all + "CloseButton\"");
            Assert.False(mScene.Shown("SocialPanel"));
            Assert.True(mScene.Shown("MainUI/MainUIPanel"));
        }

        [Fact]
        public void PlayerClickedInChatIsAddedChallengedInvitedAndMuted()
        {
            // It is set after the scene's reset and before the chat loads, so the popup shows its
            // GM part.
            TrieFilter.bAdministrator = true;
            mScene.Run(SocialScene.Chat);
            mScene.Server("""TSM_TANK_LIST {"Tanks":[{"Id":"t1"}]}""", () => TankNetDataHolder.sTanks.Count == 1);
            // The tank list and selection give the challenges a current tank.
            mScene.Server("""TSM_TANK_SELECT {"SelTanks":[{"Id":"t1"}]}""", () => TankNetDataHolder.GetCurTankInfo() != null);
            mScene.Server("""TSM_CHAT {"Id":"7","Name":"Bob","Text":"hello","Type":0,"Vip":0}""", () => ChatMSGData.m_ChatAllMsgList.Count == 1);
            mScene.Run("tap \"" + SocialScene.Cam + "MainUI/ChatButton\"");
            // The name is tapped before every popup button, so each action starts from a newly
            // opened popup.
            string name = "tap \"" + SocialScene.Cam + SocialScene.ChatList + "/Content0/TextCollider10000\"";
            string pop = "tap \"" + SocialScene.Cam + SocialScene.ChatPop + "/";
            mScene.Run(name, pop + "1JiaYouButton\"", name, pop + "3TiaoZhanButton\"", name, pop + "4ZDYaoqingButton\"", name, pop + "GM/JinYan\"");
            // The mute button writes a command line into the chat input instead of sending
            // anything.
            Assert.Equal("@禁言 Bob", EngineHost.FindPath(SocialScene.Cam + SocialScene.ChatInput).GetComponent<UIInput>().text);
            // After this last action, the chat panel is hidden.
            mScene.Run(name, pop + "0YaoqingButton\"");

            // The test waits for the challenge with tank t1 and checks the others with Received.
            // Two challenge requests went out: one with the selected tank and one with an empty
            // tank id.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_CHALLENGE_START {"player_id":"7","tank_id":"t1","map_id":0}"""));
            Assert.True(mScene.Received("""TCM_FRIEND_APPEND {"eType":2,"szID":"7"}"""));
            Assert.True(mScene.Received("""TCM_CHALLENGE_START {"player_id":"7","tank_id":"","map_id":0}"""));
            Assert.True(mScene.Received("""TCM_CORPS_COMMOND_MEMBER_ADD {"id":"7"}"""));
            Assert.False(mScene.Shown("ChatPanel"));
        }

        [Fact]
        public void TeamChatSendsAndShowsTheLines()
        {
            mScene.Run(SocialScene.Social);
            // sChatDataList can be null before the first line arrives, so the condition checks for
            // null first.
            mScene.Server("""TSM_CORPS_CHAT {"id":"7","name":"Bob","chatText":"gather at 8"}""", () => TeamPanelController.sChatDataList != null && TeamPanelController.sChatDataList.Count == 1);
            // The random four-character suffix makes the line unlike any earlier one.
            mScene.Run(CorpsDepot.OPEN,
                "type \"" + SocialScene.Cam + "SocialPanel/TeamPanel/Input\" on my way " + Guid.NewGuid().ToString("N").Substring(0, 4),
                "tap \"" + SocialScene.Cam + "SocialPanel/TeamPanel/SendButton\"");
            // The match stops before the suffix.
            mScene.Login.WaitFor(() => mScene.Received("TCM_CORPS_CHAT {\"chatText\":\"on my way"));
            // The first line took row 1000, so the echo is row 1001.
            mScene.Server("""TSM_CORPS_CHAT {"id":"42","name":"Tom","chatText":"on my way"}""", () => mScene.Shown("SocialPanel/TeamPanel/Chat/mTable/1001"));
            Assert.Equal("gather at 8", mScene.Text("SocialPanel/TeamPanel/Chat/mTable/1000/Info1"));
            // The echoed line uses the Info label, while row 1000 uses Info1.
            Assert.Equal("on my way", mScene.Text("SocialPanel/TeamPanel/Chat/mTable/1001/Info"));
        }

        [Fact]
        public void FriendsListMenuSearchAndChat()
        {
            string all = "tap \"" + SocialScene.Cam + "SocialPanel/CenterAnchor/All/";
            mScene.Run(SocialScene.Social);
            mScene.Server("""TSM_FRIEND_LIST {"friends":[{"szID":"7","szName":"Bob","eType":2},{"szID":"9","szName":"Cat","eType":2}]}""", () => TankNetDataHolder.sFriendsList.Count == 2);
            mScene.Run(CorpsDepot.OPEN);
            // Rows follow list order, so the second friend is friendItem1.
            Assert.Equal("Cat", mScene.Text("SocialPanel/mFriendGrid/friendItem1/Name"));

            // delete Cat from the menu
            mScene.Run("tap \"" + SocialScene.Cam + "SocialPanel/mFriendGrid/friendItem1\"", all + "MenuButton\"", all + "0MenuPanle/menu1\"");
            // menu1 asks to remove the selected friend.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_REMOVE {"szID":"9"}"""));
            // Only the server's confirmation takes the row away.
            mScene.Server("""TSM_FRIEND_REMOVE {"szID":"9"}""", () => !mScene.Shown("SocialPanel/mFriendGrid/friendItem1"));

            // find Eve and add her
            mScene.Run(all + "SearchButton\"", "type \"" + SocialScene.Cam + "SocialPanel/CenterAnchor/All/SearchPanel/Input\" Eve", all + "SearchPanel/SearchButton\"");
            // The search sends the typed name.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_FIND {"szName":"Eve"}"""));
            mScene.Server("""TSM_FRIEND_INFO {"info":{"szID":"13","szName":"Eve","eType":1,"bOnline":true,"uLevel":4}}""", () => mScene.Shown("SocialPanel/CenterAnchor/All/SearchPanel/friendItem"));
            mScene.Run(all + "SearchPanel/AddButton\"");
            // eType 1 is added with an append request, while eType 3 in the rules tests was moved.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_APPEND {"eType":2,"szID":"13"}"""));
            // The confirmation puts the new friend in the freed second row.
            mScene.Server("""TSM_FRIEND_APPEND {"info":{"szID":"13","szName":"Eve","eType":2}}""", () => mScene.Shown("SocialPanel/mFriendGrid/friendItem1"));
            Assert.Equal("Eve", mScene.Text("SocialPanel/mFriendGrid/friendItem1/Name"));

            // Bob writes: his quick-chat tab opens the chat and the answer goes to him
            mScene.Server("""TSM_FRIEND_CHAT {"szID":"7","szName":"Bob","szText":"fight tonight?"}""", () => mScene.Shown("SocialPanel/CenterAnchor/All/KuaiJie/0/Label") && mScene.Text("SocialPanel/CenterAnchor/All/KuaiJie/0/Label") == "Bob");
            // Tapping the tab opens the chat, and the answer is typed into the friend chat's own
            // input.
            mScene.Run(all + "KuaiJie/0\"", "type \"" + SocialScene.Cam + "SocialPanel/mChatPanel/Input\" sure", "tap \"" + SocialScene.Cam + "SocialPanel/mChatPanel/SendButton\"");
            // The incoming line fills row 1000.
            Assert.Equal("fight tonight?", mScene.Text("SocialPanel/mChatPanel/Table/1000/Info1"));
            // The answer is addressed to the id of the tab's friend.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_CHAT {"szID":"7","szText":"sure"}"""));
            // The echo fills row 1001.
            mScene.Server("""TSM_FRIEND_CHAT {"szID":"7","szName":"Tom","szText":"sure"}""", () => mScene.Shown("SocialPanel/mChatPanel/Table/1001"));
            Assert.Equal("sure", mScene.Text("SocialPanel/mChatPanel/Table/1001/Info"));
        }

        [Fact]
        public void PlayerCardFromTheFriendMenuAndTheLeague()
        {
            mScene.Run(Lobby.Scene().Concat(SocialScene.Social).Concat(Scenes.Lines("league")).ToArray());
            mScene.Server("""TSM_FRIEND_LIST {"friends":[{"szID":"7","szName":"Bob","eType":2}]}""", () => TankNetDataHolder.sFriendsList.Count == 1);
            mScene.Run(CorpsDepot.OPEN, "tap \"" + SocialScene.Cam + "SocialPanel/mFriendGrid/friendItem0\"",
                "tap \"" + SocialScene.Cam + "SocialPanel/CenterAnchor/All/MenuButton\"", "tap \"" + SocialScene.Cam + "SocialPanel/CenterAnchor/All/0MenuPanle/menu0\"");
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_DETAIL {"szID":"7"}"""));
            // 37 wins in 80 fights is 37 / 80 = 0.4625, shown with one decimal as 46.2%.
            mScene.Server("""TSM_FRIEND_DETAIL {"szID":"7","szName":"Bob","CorpsName":"Wolves","unLevel":3,"unFightCount":80,"unWinningCount":37}""", () => mScene.Shown("SocialPanel/CenterAnchor/All/RoleInfoPanel"));
            Assert.Equal("Wolves", mScene.Text("SocialPanel/CenterAnchor/All/RoleInfoPanel/MingChengObject/ZhanDuiLable"));
            Assert.Equal("46.2%", mScene.Text("SocialPanel/CenterAnchor/All/RoleInfoPanel/Contents/ShengLvObject/ShengLvLable"));

            // the league's second player: the social screen closed, the league opened
            const string senior = "TeamWarPanel/RealPanel/SeniorPlayersPanel/";
            // The social screen is closed first, then the lobby's league button is tapped.
            mScene.Run("tap \"" + SocialScene.Cam + "SocialPanel/CenterAnchor/All/CloseButton\"", "tap \"" + Lobby.P + "/TopRightAnchor/RightOffset/TeamLeagueBtn\"");
            // The wait is on the second entry, index 1.
            mScene.Server("""TSM_CORPS_RANKING_MEMBER_TOP20 {"member":[{"id":"7","name":"Bob","rank":1},{"id":"9","name":"Cat","rank":2}]}""", () => mScene.Shown(senior + "SeniorPlayersInfoPanel/UIGril/JiangBeiPanelItem_1"));
            // JiangBeiPanelItem_1 is the second player, id 9.
            mScene.Run("tap \"" + SocialScene.Cam + senior + "SeniorPlayersInfoPanel/UIGril/JiangBeiPanelItem_1\"");
            // The league asks for the card with the same request the friend menu uses.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_DETAIL {"szID":"9"}"""));
            // The card opens in the league's own RoleInfoPanel, not in the social screen's.
            mScene.Server("""TSM_FRIEND_DETAIL {"szID":"9","szName":"Cat","unLevel":5}""", () => mScene.Shown(senior + "RoleInfoPanel") && mScene.Text(senior + "RoleInfoPanel/MingChengObject/MingChengLable") == "Cat");
        }
    }
}
