/*
 * These xUnit tests cover mail, chat, the chat popup, friend search and menus, friend chat, team
 * chat and player cards, all driven through a SocialScene. Run plays scripted taps and typing.
 * Server feeds one server message and waits until its condition holds. Received, Login.Count and
 * Tips check what the client sent or showed. xUnit builds a new instance for each test, so each
 * test gets its own SocialScene, and Dispose tears it down afterwards.
 */
using System;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The rules the social jobs rest on: mail counts and claims, chat checks, friend relations and menus, cards.</summary>
    public class SocialRulesTests : IDisposable
    {
        /// <summary>
        /// This prefix goes in front of every path that Tap and Type build.
        /// </summary>
        private const string Cam = SocialScene.Cam;
        /// <summary>
        /// This is the social panel's root. Many paths below are relative to it and still get the
        /// Cam prefix.
        /// </summary>
        private const string All = "SocialPanel/CenterAnchor/All/";
        /// <summary>
        /// There is one scene per test instance, disposed in Dispose.
        /// </summary>
        private readonly SocialScene mScene = new SocialScene();

        public void Dispose()
        {
            mScene.Dispose();
        }

        /// <summary>
        /// The path is quoted after the prefix. For example, Tap("MainUI/ChatButton") gives: tap,
        /// then the quoted Cam + "MainUI/ChatButton".
        /// </summary>
        private static string Tap(string path)
        {
            return "tap \"" + Cam + path + "\"";
        }

        /// <summary>
        /// Only the path is quoted; the text follows unquoted after a space, so an empty text
        /// leaves a trailing space.
        /// </summary>
        private static string Type(string path, string text)
        {
            return "type \"" + Cam + path + "\" " + text;
        }

        /// <summary>A line entered in the chat's input and sent.</summary>
        private void Say(string text)
        {
            mScene.Run(Type(SocialScene.ChatInput, text), Tap(SocialScene.ChatSend));
        }

        /// <summary>
        /// This reads the Msg label of the chat list's row, counted from 0, and holds local error
        /// lines as well as server lines.
        /// </summary>
        private string ChatLine(int row)
        {
            return mScene.Text(SocialScene.ChatList + "/Content" + row + "/Msg");
        }

        /// <summary>
        /// It waits until at least one friend has arrived before opening the screen, so the list is
        /// already filled when the screen opens.
        /// </summary>
        private void OpenSocial(string friends)
        {
            mScene.Run(SocialScene.Social);
            mScene.Server("TSM_FRIEND_LIST {\"friends\":[" + friends + "]}", () => TankNetDataHolder.sFriendsList.Count > 0);
            mScene.Run(CorpsDepot.OPEN);
        }

        [Fact]
        public void MailCountsUnreadOnceAndIsRemovedOnlyAfterEveryAttachment()
        {
            // m1 is unread and has attachments at positions 0 and 1. m2 is already open, so the
            // corner count is 1.
            mScene.Run(SocialScene.Mailbox);
            mScene.Server("""TSM_MSGLIST {"msgs":[{"id":"m1","items":[{"id":1001,"count":1,"position":0},{"id":2001,"count":1,"position":1}]},{"id":"m2","isopen":true}]}""", () => TankNetDataHolder.sOfflineMsg.Count == 2);
            Assert.Equal(1, TankNetDataHolder.sMessageCornertipsCount);
            // the list sent again with one more: only that one is added
            mScene.Server("""TSM_MSGLIST {"msgs":[{"id":"m1"},{"id":"m3","isopen":true}]}""", () => TankNetDataHolder.sOfflineMsg.Count == 3);
            Assert.Equal(1, TankNetDataHolder.sMessageCornertipsCount);
            // The appended mail goes to the front and is unread, which raises the count to 2.
            mScene.Server("""TSM_APPEND {"msg":{"id":"m0","title":"New"}}""", () => TankNetDataHolder.sOfflineMsg.Count == 4);
            Assert.Equal("m0", TankNetDataHolder.sOfflineMsg[0].id);
            Assert.Equal(2, TankNetDataHolder.sMessageCornertipsCount);

            // reading m1 twice lowers the count once and tells the server once
            mScene.Run(Tap(SocialScene.MailButton), Tap(SocialScene.MailList + "/MsgItem1"), Tap(SocialScene.MailList + "/MsgItem1"), Tap(SocialScene.MailList + "/MsgItem1"));
            Assert.Equal(1, TankNetDataHolder.sMessageCornertipsCount);
            mScene.Run(Tap(SocialScene.MailList + "/MsgItem1/Tween/StatusButton"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_GETITEM {"msgid":"m1","position":1}"""));
            // However often m1 is tapped, it is reported as opened only once.
            Assert.Equal(1, mScene.Login.Count("depot", "TCM_SETOPEN"));

            // one attachment back: the mail stays
            mScene.Server("""TSM_REMOVEITEM {"msgid":"m1"}""", () => true);
            mScene.Run("frames 5");
            Assert.False(mScene.Received("TCM_REMOVE {"));
            // The second removal takes the last attachment, and only then is m1 removed.
            mScene.Server("""TSM_REMOVEITEM {"msgid":"m1"}""", () => mScene.Received("""TCM_REMOVE {"msgid":"m1"}"""));
        }

        [Fact]
        public void DeleteAllSendsOnlyWhenAMailWithoutAttachmentsIsLeft()
        {
            mScene.Run(SocialScene.Mailbox);
            mScene.Server("""TSM_MSGLIST {"msgs":[{"id":"m1","items":[{"id":1001,"count":1,"position":0}]}]}""", () => TankNetDataHolder.sOfflineMsg.Count == 1);
            // Only a mail with attachments is present, so delete-all reports a count of 0 and
            // sends nothing.
            mScene.Run(Tap(SocialScene.MailButton), Tap(SocialScene.DeleteAll));
            Assert.Contains("成功删除0条消息", mScene.Tips);

            mScene.Server("""TSM_APPEND {"msg":{"id":"m2"}}""", () => TankNetDataHolder.sOfflineMsg.Count == 2);
            mScene.Run(Tap(SocialScene.DeleteAll));
            // Once m2, with no attachments, is present, delete-all sends a message matching
            // "45:4". The tip then carries the count from the server's reply.
            mScene.Login.WaitFor(() => mScene.Received("45:4"));
            mScene.Server("""TSM_REMOVE {"count":1}""", () => mScene.Tips.Contains("成功删除1条消息"));
        }

        [Fact]
        public void ChatRefusesRepeatsEmptyLinesAndPrivateLinesWithoutAName()
        {
            mScene.Run(SocialScene.Chat);
            mScene.Run(Tap("MainUI/ChatButton"));
            // A fresh text ensures that only the second Say counts as a repeat.
            string unique = Guid.NewGuid().ToString("N");
            Say(unique);
            Say(unique);
            // The refusal is a red local line. It takes row 0 even though one line has already
            // been sent.
            Assert.Equal("[FF0000]请不要发送重复消息[-]", ChatLine(0));
            // The input's hint text is treated as empty, and its error lands at row 1.
            Say("点击输入聊天内容");
            Assert.Equal("[FF0000]发送消息不能为空[-]", ChatLine(1));

            // This switches the channel to private.
            mScene.Run(Tap(SocialScene.ChatAll + "Bottom/Channle"), Tap(SocialScene.ChatAll + "Bottom/Channles/Siliao"));
            Say("no name here " + unique);
            Assert.Equal("[FF0000]请输入正确的私聊格式，例如 玩家名字：欢迎来到3D坦克争霸！[-]", ChatLine(2));
            // An ASCII colon with nothing after it counts as an empty line.
            Say("Bob:");
            Assert.Equal("[FF0000]发送消息不能为空[-]", ChatLine(3));
            // A full-width colon is accepted, and its name part becomes Name.
            Say("Bob：hi " + unique);
            mScene.Login.WaitFor(() => mScene.Received("TCM_CHAT_PRIVATE_NAME {\"Name\":\"Bob\",\"Text\":\"hi " + unique));
            // Of the six Says, only the first and the private line were sent, so two sends match
            // "46:".
            Assert.Equal(2, mScene.Login.Count("depot", "46:"));

            // the own private line back keeps "Bob:" in the input for the next one
            mScene.Server("""TSM_CHAT {"Id":"7","Name":"Tom","Text":"hi","Type":2}""", () => mScene.Shown(SocialScene.ChatList + "/Content4"));
            Assert.Equal("Bob:", mScene.Text(SocialScene.ChatInput + "/Label"));

            // a private line from another while the input holds the hint (no name in it): shown, the hint stays, no error
            Say("点击输入聊天内容");
            var errors = new System.Collections.Generic.List<string>();
            // The handler collects error logs only while Ann's line arrives and is removed right
            // after.
            Action<string, LogType> logged = (text, type) => { if (type == LogType.Error) errors.Add(text); };
            Debug.LogWritten += logged;
            mScene.Server("""TSM_CHAT {"Id":"8","Name":"Ann","Text":"psst","Type":2}""", () => mScene.Shown(SocialScene.ChatList + "/Content6"));
            Debug.LogWritten -= logged;
            Assert.Equal("点击输入聊天内容", mScene.Text(SocialScene.ChatInput + "/Label"));
            Assert.Empty(errors);
        }

        [Fact]
        public void ChatPopupFollowsTheRelationTheRoomVersionAndTheAdministrator()
        {
            mScene.Run(SocialScene.Chat);
            // Bob's relation is 2 and Dan's is 3. The menu checks below depend on these.
            mScene.Server("""TSM_FRIEND_LIST {"friends":[{"szID":"7","szName":"Bob","eType":2},{"szID":"11","szName":"Dan","eType":3}]}""", () => TankNetDataHolder.sFriendsList.Count == 2);
            mScene.Server("""TSM_CHAT {"Id":"7","Name":"Bob","Text":"a","Type":0}""", () => ChatMSGData.m_ChatAllMsgList.Count == 1);
            mScene.Server("""TSM_CHAT {"Id":"11","Name":"Dan","Text":"b","Type":0}""", () => ChatMSGData.m_ChatAllMsgList.Count == 2);
            mScene.Run(Tap("MainUI/ChatButton"), Tap(SocialScene.ChatList + "/Content0/TextCollider10000"));
            // The popup opens for Bob's line without its GM entry.
            Assert.False(mScene.Shown(SocialScene.ChatPop + "/GM"));
            // Bob already has relation 2, so adding him only shows a tip.
            mScene.Run(Tap(SocialScene.ChatPop + "/1JiaYouButton"));
            Assert.Contains("你与Bob已经是好友关系", mScene.Tips);
            mScene.Run(Tap(SocialScene.ChatList + "/Content1/TextCollider10001"), Tap(SocialScene.ChatPop + "/1JiaYouButton"));
            // Adding Dan, who has relation 3, sends a move to relation 2 rather than an append.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_MOVE {"eType":2,"szID":"11"}"""));
            Assert.False(mScene.Received("TCM_FRIEND_APPEND"));

            // the room server's old versions keep the popup closed
            GlobalNetDataHolder.sRoomCodeVersion = "v1.0.1";
            // With this room version set, tapping a line no longer opens the popup.
            mScene.Run(Tap(SocialScene.ChatList + "/Content0/TextCollider10000"));
            Assert.False(mScene.Shown(SocialScene.ChatPop));
        }

        [Fact]
        public void PrivateChatWithAFriendOpensHisChatOnTheSocialScreen()
        {
            // The lobby script runs before the chat script in one sequence.
            mScene.Run(Lobby.Scene().Concat(SocialScene.Chat).ToArray());
            OpenSocial("""{"szID":"7","szName":"Bob","eType":2}""");
            mScene.Run(Tap(All + "CloseButton"));
            mScene.Server("""TSM_CHAT {"Id":"7","Name":"Bob","Text":"a","Type":0}""", () => ChatMSGData.m_ChatAllMsgList.Count == 1);
            mScene.Server("""TSM_CHAT {"Id":"8","Name":"Ann","Text":"b","Type":0}""", () => ChatMSGData.m_ChatAllMsgList.Count == 2);
            mScene.Run(Tap("MainUI/ChatButton"), Tap(SocialScene.ChatList + "/Content0/TextCollider10000"), Tap(SocialScene.ChatPop + "/2SiliaoButton"));
            Assert.True(mScene.Shown("SocialPanel/mChatPanel"));
            // Chatting privately with a friend opens the chat panel and puts him first in the
            // quick-chat list.
            Assert.Equal("Bob", TankNetDataHolder.sFriendKuaiJieList[0].mName);

            // Ann is no friend: the server is asked for a private chat instead
            mScene.Run(Tap("MainUI/ChatButton"), Tap(SocialScene.ChatList + "/Content1/TextCollider10001"), Tap(SocialScene.ChatPop + "/2SiliaoButton"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_PRIVATE_CHAT {"szID":"8"}"""));
            // A non-friend gets exactly one server request, not a local chat.
            Assert.Equal(1, mScene.Login.Count("depot", "TCM_FRIEND_PRIVATE_CHAT"));
        }

        [Fact]
        public void SearchRefusesAnEmptyOrOwnNameAndAddsByRelation()
        {
            OpenSocial("""{"szID":"7","szName":"Bob","eType":2},{"szID":"11","szName":"Dan","eType":3}""");
            // Searching with the empty input, then with "Tom", produces two refusal tips and no
            // search request.
            mScene.Run(Tap(All + "SearchButton"), Tap(All + "SearchPanel/SearchButton"), Type(All + "SearchPanel/Input", "Tom"), Tap(All + "SearchPanel/SearchButton"));
            Assert.Contains("请输入玩家姓名", mScene.Tips);
            Assert.Contains("不能添加自己为好友", mScene.Tips);
            Assert.False(mScene.Received("TCM_FRIEND_FIND"));

            mScene.Server("""TSM_FRIEND_INFO {"info":{"szID":"7","szName":"Bob","uLevel":0}}""", () => mScene.Shown(All + "SearchPanel/friendItem"));
            // Level 0 is shown with this rank label.
            Assert.Equal("列兵", mScene.Text(All + "SearchPanel/friendItem/junxian/Name"));
            mScene.Run(Tap(All + "SearchPanel/AddButton"));
            Assert.Contains("你与Bob已经是好友关系", mScene.Tips);
            // Dan's name comes in grey colour markup, which distinguishes this result from Bob's.
            mScene.Server("""TSM_FRIEND_INFO {"info":{"szID":"11","szName":"Dan"}}""", () => mScene.Text(All + "SearchPanel/friendItem/RoleName") == "[A4A4A4]Dan[-]");
            mScene.Run(Tap(All + "SearchPanel/AddButton"));
            // Adding from search follows the relation in the same way: Dan moves to 2.
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_MOVE {"eType":2,"szID":"11"}"""));
            // A result with no body shows the not-found text and hides the result item.
            mScene.Server("TSM_FRIEND_INFO", () => mScene.Text(All + "SearchPanel/Result") == "搜索结果\n玩家不存在");
            Assert.False(mScene.Shown(All + "SearchPanel/friendItem"));
        }

        [Fact]
        public void MenuNeedsASelectionTabsFollowTheRelation()
        {
            OpenSocial("""{"szID":"7","szName":"Bob","eType":2},{"szID":"11","szName":"Dan","eType":3}""");
            mScene.Run(Tap(All + "MenuButton"), Tap(All + "0MenuPanle/menu0"));
            // With no friend selected, menu0 is refused. It also sends no detail request, which
            // the end of this test confirms.
            Assert.Contains("请选择玩家", mScene.Tips);
            mScene.Run(Tap("SocialPanel/mFriendGrid/friendItem0"), Tap(All + "MenuButton"), Tap(All + "0MenuPanle/menu3"));
            Assert.Contains("你不是队长或者需要创建一个队伍", mScene.Tips);
            // The flag is static, so finally resets it even if the wait fails.
            TankNetDataHolder.s_InATeam = true;
            try
            {
                mScene.Run(Tap(All + "MenuButton"), Tap(All + "0MenuPanle/menu3"));
                mScene.Login.WaitFor(() => mScene.Received("""TCM_INVITE_FRIEND {"friendID":["7"]}"""));
            }
            finally
            {
                TankNetDataHolder.s_InATeam = false;
            }

            // blocking Bob moves him to the blacklist page
            mScene.Run(Tap(All + "MenuButton"), Tap(All + "0MenuPanle/menu2"));
            mScene.Login.WaitFor(() => mScene.Received("""TCM_FRIEND_MOVE {"eType":3,"szID":"7"}"""));
            // The server's confirmation removes Bob from the friend page.
            mScene.Server("""TSM_FRIEND_MOVE {"szID":"7","eType":3}""", () => !mScene.Shown("SocialPanel/mFriendGrid/friendItem0"));
            mScene.Run(Tap(All + "BlackTab"));
            // On the blacklist page, Bob is listed before Dan.
            Assert.Equal("Bob", mScene.Text("SocialPanel/mFriendGrid/friendItem0/Name"));
            Assert.Equal("Dan", mScene.Text("SocialPanel/mFriendGrid/friendItem1/Name"));
            Assert.False(mScene.Received("TCM_FRIEND_DETAIL"));
        }

        [Fact]
        public void FriendChatCountsUnreadUntilOpenedAndClosesWithItsTab()
        {
            OpenSocial("""{"szID":"7","szName":"Bob","eType":2}""");
            mScene.Server("""TSM_FRIEND_CHAT {"szID":"7","szName":"Bob","szText":"one"}""", () => TankNetDataHolder.sFriendChatMsgList.Count == 1);
            mScene.Server("""TSM_FRIEND_CHAT {"szID":"7","szName":"Bob","szText":"two"}""", () => TankNetDataHolder.sFriendChatMsgList.Count == 2);
            // Two unread lines from Bob give 2. Both lines share his single quick-chat entry.
            Assert.Equal(2, TankNetDataHolder.SetSocialChatMsgCorner(string.Empty));
            Assert.Single(TankNetDataHolder.sFriendKuaiJieList);

            mScene.Login.WaitFor(() => mScene.Shown(All + "KuaiJie/0"));
            mScene.Run(Tap(All + "KuaiJie/0"));
            // Opening the entry clears the unread count and shows the latest line.
            Assert.Equal(0, TankNetDataHolder.SetSocialChatMsgCorner(string.Empty));
            Assert.Equal("two", mScene.Text("SocialPanel/mChatPanel/Table/1001/Info1"));

            // the quick chat's menu removes the tab and closes the chat
            mScene.Run(Tap(All + "MenuButton"), Tap(All + "0MenuPanle/menu2"));
            Assert.Empty(TankNetDataHolder.sFriendKuaiJieList);
            Assert.False(mScene.Shown("SocialPanel/mChatPanel"));
        }

        [Fact]
        public void TeamChatRefusesEmptyLinesAndThePlaceholder()
        {
            mScene.Run(SocialScene.Social);
            // The first send has an empty input and the second has the hint text. The five frames
            // give either one time to send.
            mScene.Run(CorpsDepot.OPEN, Type("SocialPanel/TeamPanel/Input", ""), Tap("SocialPanel/TeamPanel/SendButton"),
                Type("SocialPanel/TeamPanel/Input", "点击输入聊天内容"), Tap("SocialPanel/TeamPanel/SendButton"), "frames 5");
            // Each of the two attempts shows the same tip once.
            Assert.Equal(2, mScene.Tips.FindAll(t => t == "不能发送空内容").Count);
            Assert.False(mScene.Received("TCM_CORPS_CHAT"));
        }

        [Fact]
        public void CardShowsRatesOnlyForAPlayerWithBattles()
        {
            OpenSocial("""{"szID":"7","szName":"Bob","eType":2}""");
            mScene.Run(Tap("SocialPanel/mFriendGrid/friendItem0"), Tap(All + "MenuButton"), Tap(All + "0MenuPanle/menu0"));
            // The detail carries no battle figures, so both rate labels show "0".
            mScene.Server("""TSM_FRIEND_DETAIL {"szID":"7","szName":"Bob","uVipLevel":1,"unLevel":1}""", () => mScene.Shown(All + "RoleInfoPanel"));
            Assert.Equal("0", mScene.Text(All + "RoleInfoPanel/Contents/ShengLvObject/ShengLvLable"));
            Assert.Equal("0", mScene.Text(All + "RoleInfoPanel/Contents/MingZhongObject/MingZhongLable"));
            Assert.Equal("VIP玩家", mScene.Text(All + "RoleInfoPanel/MingChengObject/NotVIPLable"));
            // Level 1 shows the same rank label as level 0 did in the search test.
            Assert.Equal("列兵", mScene.Text(All + "RoleInfoPanel/Contents/ZhanDouObject/JunXianLable"));
        }
    }
}
