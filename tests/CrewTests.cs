using System.Collections.Generic;
using System.Linq;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The crew screens as a run builds them: what the scene holds (add, link), the roster and the
    /// replies the room server sends (family 40), from a player in the depot.
    /// </summary>
    internal static class CrewScene
    {
        public const string Passive = "{\"Index\":0,\"SkillID\":100,\"SkillLevel\":1,\"SkillType\":0}";
        public const string Active = "{\"Index\":1,\"SkillID\":101,\"SkillLevel\":1,\"SkillType\":1}";

        /// <summary>Where the crew's screens and the depot's crew bar are (example/scenes/crew*.txt): under the interface camera, as the code finds them.</summary>
        public const string C = "UI Root (2D)/Camera";
        public const string Bar = C + "/MainUI/MainUIPanel/TopRightAnchor/RightOffset/MemberQuick";
        public const string Main = C + "/_NewerMemberUI/_MainUI/_Anchor";
        public const string Right = Main + "/_Right";
        public const string Choose = C + "/_NewerMemberUI/_MemberChooseToFight/_Anchor";
        public const string List = Choose + "/1_Center/1_Items";
        public const string RecruitAt = C + "/_NewerMemberUI/_ZhaoMupanel/Center";
        public const string ResultAt = C + "/_NewerMemberUI/_ZhaoMupanel/_Resultpanel";
        public const string LevelAt = C + "/_NewerMemberUI/LevelUp";
        public const string AdvAt = C + "/_NewerMemberUI/Advanced";
        public const string WashAt = C + "/_NewerMemberUI/Xilian";
        public const string SkillAt = C + "/_NewerMemberUI/MemberSkillDetail";
        public const string OldAt = C + "/MemberUI";
        public const string OldBtn = C + "/MainUI/OldBtn";

        /// <summary>The crew screen's seat I (0 the commander's).</summary>
        public static string Seat(int i)
        {
            return Main + "/_Left/_Item_Father/_Item_" + (i + 1);
        }

        /// <summary>The recruit screen's item I (1 to 3).</summary>
        public static string ZhaoMu(int i)
        {
            return RecruitAt + "/Content/ZhaoMu" + i;
        }

        /// <summary>
        /// A logged-in player on the depot's main screen (main.txt), no crew yet, the day's recruit and wash counts
        /// full, the SCREENS' lines run.
        /// </summary>
        public static LoginScene Enter(params string[][] screens)
        {
            MembersDataPool.Destroy();
            TankNetDataHolder.sMemberItems = null;
            GlobalConfig.bujiOne = 10;
            GlobalConfig.bujiTen = 2;
            GlobalConfig.skillOne = 10;
            Lobby.Reset();
            LoginScene scene = new LoginScene();
            scene.EnterDepot("alice", "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":50000,\"Medal\":12}", Lobby.Scene().ToArray());
            scene.Run("server depot TSM_CLIENT_LIMIT {\"limits\":[{},{},{},{\"LimitValue\":3}]}");
            foreach (string[] screen in screens)
            {
                scene.Run(screen);
            }
            return scene;
        }

        /// <summary>Frames run until the room server has got a message holding TEXT.</summary>
        public static void Sent(this LoginScene scene, string text)
        {
            scene.WaitFor(() => scene.Received("depot", text));
        }

        /// <summary>Frames run until the label at PATH reads TEXT (the server's message has come and been handled).</summary>
        public static void Expect(this LoginScene scene, string path, string text)
        {
            scene.WaitFor(() => EngineHost.FindPath(path) != null && scene.Text(path) == text);
        }

        /// <summary>A crew member as the server sends it (TCltMemberInfo).</summary>
        public static string M(string id, int std, bool select = false, int level = 1, int adv = 0, string skills = Passive)
        {
            return string.Format("{{\"Id\":\"{0}\",\"StdID\":{1},\"Level\":{2},\"Select\":{3},\"AdvCount\":{4},\"Skills\":[{5}]}}",
                id, std, level, select ? "true" : "false", adv, skills);
        }

        public static string Roster(params string[] members)
        {
            return "server depot TSM_MEMBER_LIST {\"MaxCount\":20,\"Members\":[" + string.Join(",", members) + "]}";
        }

        /// <summary>The roster arrives, the frames pass, the crew screen opens from the depot's crew bar.</summary>
        public static void Open(LoginScene scene, params string[] members)
        {
            scene.Run(Roster(members));
            scene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            scene.Run("tap " + Bar, "frames 1");
        }

        /// <summary>The crew screen (seats, right panel, add and close) and the depot's crew bar that opens it: crew.txt.</summary>
        public static string[] MainUI()
        {
            return Scenes.Lines("crew");
        }

        /// <summary>The seat's chooser: two cards in List (1_Item, 2_Item), the release button mUnUseBtn: crewchooser.txt.</summary>
        public static string[] Chooser()
        {
            return Scenes.Lines("crewchooser");
        }

        /// <summary>The recruit screen (ZhaoMu1..3, tap Buy) and its results (each layout's Back): crewrecruit.txt.</summary>
        public static string[] Recruit()
        {
            return Scenes.Lines("crewrecruit");
        }

        /// <summary>The level-up screen: the fed members' grids mCenter/Grids/(roster index), the colour buttons Color0..3, GradeUp: crewlevel.txt.</summary>
        public static string[] LevelUp()
        {
            return Scenes.Lines("crewlevel");
        }

        /// <summary>The advance screen (buttons under MembersAdvanced) and its spare picker (items under MembersSelect/Grid): crewadvance.txt.</summary>
        public static string[] Advance()
        {
            return Scenes.Lines("crewadvance");
        }

        /// <summary>The skill and medal popup (CenterAnchor: DName, DDetail, DDetail2, Icon, Close): crewskill.txt.</summary>
        public static string[] SkillDetail()
        {
            return Scenes.Lines("crewskill");
        }

        /// <summary>The wash panel (rows mTopBase/SillItemN with XilianButton), its confirm (Second), spin and keep-or-give-up panels: crewwash.txt.</summary>
        public static string[] Wash()
        {
            return Scenes.Lines("crewwash");
        }

        /// <summary>
        /// The older crew screen (opened by OldBtn): cards in Center/MemberList named by their sort key, the team's
        /// slots Cur/Slot0..3 (career by the last digit), the detail Center/MemberDetail: crewold.txt.
        /// </summary>
        public static string[] Older()
        {
            return Scenes.Lines("crewold");
        }
    }

    public class CrewTests : System.IDisposable
    {
        private LoginScene mScene;

        public void Dispose()
        {
            mScene.Dispose();
        }

        private void Server(string line)
        {
            mScene.Run("server depot " + line);
        }

        [Fact]
        public void SeatsTakeAndReleaseTheirMembers()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Chooser());
            Assert.False(EngineHost.FindPath(CrewScene.Choose).activeInHierarchy);
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true), CrewScene.M("m4", 104));
            mScene.Expect(CrewScene.Seat(1) + "/Grid/mName", "[c06cfb]巴顿");

            // the empty commander's seat opens the chooser; its card takes the seat
            mScene.Run("tap " + CrewScene.Seat(0) + "/Bg", "tap " + CrewScene.List + "/1_Item");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m4\",\"Select\":true}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m4\",\"Select\":true}");
            mScene.Expect(CrewScene.Seat(0) + "/Grid/mName", "[6ac9f8]安娜");

            // the seat-1 member leaves the team
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mExchangeBtn", "tap " + CrewScene.Choose + "/mUnUseBtn");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m1\",\"Select\":false}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m1\",\"Select\":false}");
            mScene.Expect(CrewScene.Seat(1) + "/Grid/mName", "");
        }

        [Fact]
        public void TheBarShowsTheCrewKnownBeforeItsLines()
        {
            // back from a battle the crew is known when the depot's lines run again
            mScene = CrewScene.Enter();
            mScene.Run(CrewScene.Roster(CrewScene.M("m1", 101, true)));
            mScene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            mScene.Run(CrewScene.MainUI());
            Assert.Equal("Member101", EngineHost.FindPath(CrewScene.Bar + "/Slot1/mIcon").GetComponent<UISprite>().spriteName);
        }

        [Fact]
        public void RecruitFreePaidAndTenShowTheirCards()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Recruit());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true));
            mScene.Run("tap " + CrewScene.Main + "/Add");
            mScene.Sent("40:3");
            Server("TSM_MEMBER_RECRUIT_EXPENSE {\"Expense_0\":100,\"Expense_1\":280,\"Expense_2\":2520,\"Discount_2\":\"9折\"}");
            Server("TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":0,\"UsedCount\":1,\"MaxCount\":5}");
            mScene.Expect(CrewScene.ZhaoMu(1) + "/mFreeCountGroup/Label", "4/5");
            mScene.Expect(CrewScene.ZhaoMu(3) + "/mHalfOffGroup/Label", "9折");

            mScene.Run("tap " + CrewScene.ZhaoMu(1) + "/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":true,\"RecruitType\":0}");
            Server("TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("n1", 103) + "]}");
            Server("TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":0,\"Id\":[\"n1\"]}");
            mScene.Expect(CrewScene.ResultAt + "/mCenterNoBestOne/Grid/mName", "[6ac9f8]伊万");

            mScene.Run("tap " + CrewScene.ResultAt + "/mCenterNoBestOne/Back", "tap " + CrewScene.ZhaoMu(2) + "/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":false,\"RecruitType\":1}");

            mScene.Run("tap " + CrewScene.ZhaoMu(3) + "/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":false,\"RecruitType\":2}");
            string[] ids = Enumerable.Range(0, 10).Select(i => "t" + i).ToArray();
            Server("TSM_MEMBER_ADD {\"Member\":[" + string.Join(",", ids.Select((id, i) => CrewScene.M(id, 101 + i % 4))) + "]}");
            Server("TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":2,\"Id\":[\"" + string.Join("\",\"", ids) + "\"]}");
            mScene.Expect(CrewScene.ResultAt + "/mCenterBestTen/Grid9/mName", "[c06cfb]古德里安");
            Assert.Equal(12, MembersDataPool.Pool().sMemberItems.Count);

            // a two-member result after the ten shows its two grids alone
            mScene.Run("tap " + CrewScene.ResultAt + "/mCenterBestTen/Back", "tap " + CrewScene.ZhaoMu(2) + "/Buy");
            Server("TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":1,\"Id\":[\"t0\",\"t1\"]}");
            mScene.WaitFor(() => EngineHost.FindPath(CrewScene.ResultAt + "/mCenterBestTen").activeSelf);
            Assert.Equal(new[] { true, true, false, false, false, false, false, false, false, false },
                Enumerable.Range(0, 10).Select(i => EngineHost.FindPath(CrewScene.ResultAt + "/mCenterBestTen/Grid" + i).activeSelf));

            // the recruit screen's close goes back to the crew screen, whose close to the main screen
            mScene.Run("tap " + CrewScene.ResultAt + "/mCenterBestTen/Back", "tap " + CrewScene.RecruitAt + "/Close", "tap " + CrewScene.Main + "/Close");
            Assert.False(EngineHost.FindPath(CrewScene.RecruitAt).activeSelf);
            Assert.True(EngineHost.FindPath(CrewScene.Bar).activeInHierarchy);
        }

        [Fact]
        public void TheFreeRecruitCountsDownAndComesBack()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Recruit());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true));
            mScene.Run("tap " + CrewScene.Main + "/Add");
            Server("TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":1,\"UsedCount\":0,\"MaxCount\":1,\"TimeOut\":2}");
            mScene.Expect(CrewScene.ZhaoMu(2) + "/mCoolTimeGroup/Label", "01后免费招募");
            mScene.Expect(CrewScene.ZhaoMu(2) + "/mFreeCountGroup/Label", "1/1");
            mScene.Run("tap " + CrewScene.ZhaoMu(2) + "/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":true,\"RecruitType\":1}");
        }

        [Fact]
        public void LevelUpFeedsTheChosenMembers()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.LevelUp());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true), CrewScene.M("m3", 103));
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mPressGradeUp");
            mScene.Sent("TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m1\"}");
            Server("TSM_MEMBER_DEVOUR_VALUE {\"Id\":\"m1\",\"Expense\":500}");

            mScene.Run("tap " + CrewScene.LevelAt + "/mCenter/Grids/1");
            mScene.Sent("TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m3\"}");
            Server("TSM_MEMBER_DEVOUR_VALUE {\"Id\":\"m3\",\"Expense\":500,\"Exp\":50}");
            mScene.Expect(CrewScene.LevelAt + "/mCenter/Right/mRmbLabel", "[c1c1c1]500");

            mScene.Run("tap " + CrewScene.LevelAt + "/mCenter/GradeUp");
            mScene.Sent("TCM_MEMBER_LEVELUP {\"Id0\":\"m1\",\"Id1\":[\"m3\"]}");
            Server("TSM_MEMBER_DEL {\"Id\":[\"m3\"]}");
            mScene.WaitFor(() => !EngineHost.FindPath(CrewScene.LevelAt + "/mCenter/Grids/1").activeSelf);
            Server("TSM_MEMBER_LEVEL_UPDATE {\"Id\":\"m1\",\"Level\":2,\"Exp\":50}");
            mScene.Expect(CrewScene.LevelAt + "/mCenter/Left/mLevel", "[c1c1c1]等级：2");

            // its close hides the screen with all its parts and goes back to the crew screen
            mScene.Run("tap " + CrewScene.LevelAt + "/mCenter/Close");
            Assert.Empty(EngineHost.FindPath(CrewScene.LevelAt).GetComponentsInChildren<UIWidget>());
            Assert.True(EngineHost.FindPath(CrewScene.Main).activeInHierarchy);
        }

        [Fact]
        public void AdvanceSpendsASpareOfTheSameKind()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Advance());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 3), CrewScene.M("m5", 101), CrewScene.M("m3", 103));
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mPressJinJie");
            mScene.Expect(CrewScene.AdvAt + "/mNeedMoneyNum", "[19DA3D]10000");

            mScene.Run("tap " + CrewScene.AdvAt + "/MembersAdvanced/AdvancedBtn");
            mScene.Sent("TCM_MEMBER_JOINUP {\"Id0\":\"m1\",\"Id1\":[\"m5\"]}");
            Server("TSM_MEMBER_DEL {\"Id\":[\"m5\"]}");
            Server("TSM_MEMBER_UPDATE {\"Member\":" + CrewScene.M("m1", 101, true, 3, 1, CrewScene.Passive + "," + CrewScene.Active) + "}");
            mScene.Expect(CrewScene.AdvAt + "/mAdvancedMember_Level", "一阶");
            mScene.Expect(CrewScene.AdvAt + "/mAdvancedMemberInfoObj/Skills/Skill1002/SkillName", "精准(主动)");
        }

        [Fact]
        public void WashRerollsASkillAfterTheSecondConfirm()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Wash());
            // advanced twice: the second tier's price
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 2, 2, CrewScene.Passive + "," + CrewScene.Active));
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mPressXiLian", "frames 1", "tap " + CrewScene.WashAt + "/mTopBase/SillItem1/XilianButton", "frames 1");
            mScene.Expect(CrewScene.WashAt + "/Second/mDetail", "洗练技能需要消耗40钻石,并且当前技能会被替换,是否确定洗练当前技能?");

            mScene.Run("tap " + CrewScene.WashAt + "/Second/mConfirm");
            mScene.Sent("TCM_MEMBER_SKILL_WASH {\"Id\":\"m1\",\"SkillId\":101}");
            mScene.Run("server depot TSM_MEMBER_SKILL_WASH {\"Id\":\"m1\",\"SkillId1\":101,\"SkillId2\":102,\"SkillId3\":[100,101,102],\"SkillLV\":1}");
            mScene.WaitFor(() => EngineHost.FindPath(CrewScene.WashAt + "/Change").activeSelf);
            // the spin went through the candidates at the skill's level and stopped on the new one
            Assert.Equal("skill102", EngineHost.FindPath(CrewScene.WashAt + "/Random/Content/NewMemberSkillsItem1/Icon").GetComponent<UISprite>().spriteName);
            mScene.Expect(CrewScene.WashAt + "/Change/mRightName", "[C1C1C1]疾驰(主动)[-]");

            mScene.Run("frames 1", "tap " + CrewScene.WashAt + "/Change/mChangeButton");
            mScene.Sent("TCM_MEMBER_SKILL_WASH_AFFIRM {\"Id\":\"m1\",\"SkillId1\":101,\"SkillId2\":102}");
            Server("TSM_MEMBER_SKILL_UPDATE {\"Id\":\"m1\",\"Skill\":{\"Index\":1,\"SkillID\":102,\"SkillLevel\":1,\"SkillType\":1}}");
            mScene.Expect(CrewScene.WashAt + "/mTopBase/SillItem1/Name", "[8FBE72]疾驰(主动)[-]");
        }

        [Fact]
        public void TheMedalsDetailAndTheOlderScreensRecruitCards()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Advance(), CrewScene.SkillDetail(), CrewScene.Older());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 3));
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mPressJinJie", "frames 1", "tap " + CrewScene.AdvAt + "/MembersAdvanced/MebalTipsBtn");
            mScene.Expect(CrewScene.SkillAt + "/CenterAnchor/DName", "勋章");
            Assert.Equal("乘员进阶所需的勋章", mScene.Text(CrewScene.SkillAt + "/CenterAnchor/DDetail"));
            mScene.Run("tap " + CrewScene.SkillAt + "/CenterAnchor/Close");
            Assert.False(EngineHost.FindPath(CrewScene.SkillAt + "/CenterAnchor").activeSelf);

            // two of a ten-recruit: two cards, the others hidden
            mScene.Run("tap " + CrewScene.OldBtn, "frames 2");
            Server("TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("t0", 103) + "," + CrewScene.M("t1", 104) + "]}");
            Server("TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":2,\"Id\":[\"t0\",\"t1\"]}");
            mScene.Expect(CrewScene.OldAt + "/Ten/Member1/m_IName", "安娜");
            Assert.Equal("Member103", EngineHost.FindPath(CrewScene.OldAt + "/Ten/Member0/m_Icon").GetComponent<UISprite>().spriteName);
            Assert.False(EngineHost.FindPath(CrewScene.OldAt + "/Ten/Member2").activeSelf);
        }

        [Fact]
        public void OlderScreenBrowsesDragsOntoAndOffTheTeam()
        {
            mScene = CrewScene.Enter(CrewScene.Older());
            // the roster is in before the screen opens: its cards are made then and are awake for the taps
            mScene.Run(CrewScene.Roster(CrewScene.M("m1", 101, true), CrewScene.M("m2", 102, false, 2)));
            mScene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            mScene.Run("frames 3", "tap " + CrewScene.OldBtn, "frames 2");
            mScene.Expect(CrewScene.OldAt + "/Cur/Slot0/m_IName", "巴顿");

            // a card's detail, then the card dragged onto the team
            mScene.Run("tap " + CrewScene.OldAt + "/Center/MemberList/201970001");
            mScene.Expect(CrewScene.OldAt + "/Center/MemberDetail/Name", "古德里安(2级)");
            mScene.Run("drag \"" + CrewScene.OldAt + "/Center/MemberList/201970001\" \"" + CrewScene.OldAt + "/Cur\"");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m2\",\"Select\":true}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m2\",\"Select\":true}");
            mScene.Expect(CrewScene.OldAt + "/Cur/Slot1/m_IName", "古德里安");

            // dragged up off the team
            mScene.Run("drag \"" + CrewScene.OldAt + "/Cur/Slot1\" 0 100");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m2\",\"Select\":false}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m2\",\"Select\":false}");
            mScene.WaitFor(() => EngineHost.FindPath(CrewScene.OldAt + "/Cur/Slot1/m_Icon").GetComponent<UISprite>().spriteName == "11111");
        }
    }
}
