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

        /// <summary>
        /// A logged-in player in the depot, no crew yet, the day's recruit and wash counts full, an
        /// interface camera (UICam, orthographic: a pixel a unit), and the SCREENS' lines run.
        /// </summary>
        public static LoginScene Enter(params string[][] screens)
        {
            MembersDataPool.Destroy();
            TankNetDataHolder.sMemberItems = null;
            GlobalConfig.bujiOne = 10;
            GlobalConfig.bujiTen = 2;
            GlobalConfig.skillOne = 10;
            LoginScene scene = new LoginScene();
            scene.EnterDepot("alice", "{\"Name\":\"Tom\",\"Level\":3,\"SummonerID\":\"42\",\"Silver\":50000,\"Medal\":12}");
            scene.Run("add UICam UICamera", "set UICam Camera orthographic true", "set UICam Camera orthographicSize 384",
                "add MainUI/CrewBtn TankUnity.OpenMemberMainUI",
                "server depot TSM_CLIENT_LIMIT {\"limits\":[{},{},{},{\"LimitValue\":3}]}");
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

        /// <summary>The roster arrives, the frames pass, the crew screen opens from the depot.</summary>
        public static void Open(LoginScene scene, params string[] members)
        {
            scene.Run(Roster(members));
            scene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            scene.Run("tap MainUI/CrewBtn", "frames 1");
        }

        private static IEnumerable<string> Add(string path, string type, string owner, string ownerType, string field)
        {
            return new[] { "add " + path + " " + type, "link " + owner + " " + ownerType + " " + field + " " + path };
        }

        /// <summary>SCRIPT on the N objects AT0..; FIELD of the owner holds them in order.</summary>
        private static IEnumerable<string> AddAll(string at, int n, string script, string owner, string ownerType, string field)
        {
            IEnumerable<string> paths = Enumerable.Range(0, n).Select(i => at + i);
            return paths.Select(p => "add " + p + " " + script).Concat(new[] { "link " + owner + " " + ownerType + " " + field + " " + string.Join(" ", paths) });
        }

        /// <summary>The crew screen (Crew): four seats (Crew/mCenter/Seat0..3, tap Bg) and the right panel (Crew/mCenter/Right).</summary>
        public static string[] MainUI()
        {
            const string T = "TankUnity.MembersMainUI", S = "TankUnity.MemberSelectGrid", R = "TankUnity.MemberSelectRightUI";
            List<string> lines = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                string seat = "Crew/mCenter/Seat" + i;
                lines.Add("add " + seat + " " + S);
                lines.AddRange(Add(seat + "/Grid", "TankUnity.MemberGridUI", seat, S, "mGrid"));
                lines.AddRange(AddAll(seat + "/Skill", 6, "TankUnity.MemberSkillUI", seat, S, "mSkills"));
                lines.AddRange(Add(seat + "/Bg", "TankUnity.UIPressed", seat, S, "mClickBg"));
            }
            const string right = "Crew/mCenter/Right";
            lines.Add("add " + right + " " + R);
            lines.AddRange(Add(right + "/Grid", "TankUnity.MemberGridUI", right, R, "mGrid"));
            foreach (string button in new[] { "mPressGradeUp", "mPressJinJie", "mPressXiLian", "mExchangeBtn" })
            {
                lines.AddRange(Add(right + "/" + button, "TankUnity.UIPressed", right, R, button));
            }
            lines.AddRange(Enumerable.Range(0, 6).Select(i => "add " + right + "/Skill" + i + " TankUnity.UIPressSkill"));
            lines.AddRange(AddAll(right + "/Skill", 6, "TankUnity.MemberSkillUI", right, R, "mSkillUI"));
            lines.Add("add Crew " + T);
            lines.Add("link Crew " + T + " sLeftGrids " + string.Join(" ", Enumerable.Range(0, 4).Select(i => "Crew/mCenter/Seat" + i)));
            lines.Add("link Crew " + T + " mRightUI " + right);
            lines.AddRange(Add("Crew/mCenter/Add", "TankUnity.UIPressed", "Crew", T, "mAddMemberBtn"));
            lines.Add("hide Crew/mCenter");
            return lines.ToArray();
        }

        /// <summary>The seat's chooser (Choose): two cards Choose/mCenter/List/Item1, Item2, and the release button mUnUseBtn.</summary>
        public static string[] Chooser()
        {
            const string T = "TankUnity.MemberChooseUI", I = "TankUnity.MemberItemUI";
            List<string> lines = new List<string>();
            foreach (string item in new[] { "Item1", "Item2" })
            {
                string path = "Choose/mCenter/List/" + item;
                lines.Add("add " + path + " " + I);
                lines.AddRange(Add(path + "/Grid", "TankUnity.MemberGridUI", path, I, "mGrid"));
                lines.AddRange(AddAll(path + "/Skill", 6, "TankUnity.MemberSkillUI", path, I, "mSkillUI"));
            }
            lines.Add("add Choose " + T);
            lines.Add("link Choose " + T + " mItem_1 Choose/mCenter/List/Item1");
            lines.Add("link Choose " + T + " mItem_2 Choose/mCenter/List/Item2");
            foreach (string button in new[] { "mItem_3", "mCloseBtn", "mUnUseBtn" })
            {
                lines.AddRange(Add("Choose/mCenter/" + button, "TankUnity.UIPressed", "Choose", T, button));
            }
            return lines.ToArray();
        }

        /// <summary>The recruit screen (Recruit/mCenter/ZhaoMu1..3, tap Buy) and its results (Result: each layout's Back).</summary>
        public static string[] Recruit()
        {
            const string T = "TankUnity.MemberZhaoMuMainUI", I = "TankUnity.MemberZhaomuItemUI", R = "TankUnity.MemberZhaoMuResult";
            List<string> lines = new List<string>();
            for (int i = 1; i <= 3; i++)
            {
                string item = "Recruit/mCenter/ZhaoMu" + i;
                lines.Add("add " + item + " " + I);
                lines.AddRange(Add(item + "/Buy", "TankUnity.UIPressed", item, I, "mBuyBtn"));
                // each label sits in its own group, which the item shows or hides
                lines.AddRange(new[] { "mHalfOff", "mRedCount", "mFreeCount", "mRmbCount", "mCoolTime" }.Select(f => "link " + item + " " + I + " " + f + " " + item + "/" + f + "Group/Label"));
            }
            lines.Add("add Recruit " + T);
            lines.Add("link Recruit " + T + " mItemUI Recruit/mCenter/ZhaoMu1 Recruit/mCenter/ZhaoMu2 Recruit/mCenter/ZhaoMu3");
            lines.Add("hide Recruit/mCenter");
            lines.Add("add Result " + R);
            lines.AddRange(AddAll("Result/mCenterBestTen/Grid", 10, "TankUnity.MemberGridUI", "Result", R, "mBestGrids"));
            lines.AddRange(Add("Result/mCenterNoBestOne/Grid", "TankUnity.MemberGridUI", "Result", R, "mGridUI"));
            lines.AddRange(AddAll("Result/mCenterNoBestOne/Skill", 6, "TankUnity.MemberSkillUI", "Result", R, "mNoBestSkills"));
            lines.AddRange(Add("Result/mCenterNoBestOne/Back", "TankUnity.UIPressed", "Result", R, "mNoBestBack"));
            lines.AddRange(Add("Result/mCenterBestTen/Back", "TankUnity.UIPressed", "Result", R, "mBestBack"));
            lines.Add("hide Result/mCenterBestTen");
            lines.Add("hide Result/mCenterNoBestOne");
            // the gamepad build's: each layout's Back
            lines.Add("add Result/mCenterBestTen JoyStick.Function.MemberResultPanel2");
            lines.Add("add Result/mCenterNoBestOne JoyStick.Function.MemberResultPanel2");
            return lines.ToArray();
        }

        /// <summary>The level-up screen (Level): the fed members' grids Level/mCenter/Grids/(roster index), the colour buttons Color0..3, GradeUp.</summary>
        public static string[] LevelUp()
        {
            const string T = "TankUnity.MembersMainLevelUI";
            List<string> lines = new List<string> { "add Level " + T };
            lines.AddRange(Add("Level/mCenter/Left", "TankUnity.MemberGridUI", "Level", T, "mGridUI"));
            lines.AddRange(AddAll("Level/mCenter/Grids/G", 2, "TankUnity.MemberGridUI", "Level", T, "mGrids"));
            lines.AddRange(AddAll("Level/mCenter/Color", 4, "TankUnity.UIPressedId", "Level", T, "mColorBtns"));
            lines.AddRange(Add("Level/mCenter/GradeUp", "TankUnity.UIPressed", "Level", T, "mGradeUpBtn"));
            lines.Add("hide Level/mCenter");
            return lines.ToArray();
        }

        /// <summary>The advance screen (Adv: buttons under mAdvancedObj) and its spare picker (AdvSel: items under Adv/mMembersSelectObj/MembersSelect).</summary>
        public static string[] Advance()
        {
            const string S = "TankUnity.MembersSelectExpendUI";
            List<string> lines = new List<string> { "prefab ui/MemberItem100 TankUnity.MembersSelectBtn", "add Adv TankUnity.MembersAdvancedUI" };
            lines.AddRange(new[] { "AdvancedBtn", "SelectExpendBtn", "MebalTipsBtn" }.Select(b => "add Adv/mAdvancedObj/" + b + " TankUnity.AdvancedOnClickBtn"));
            lines.Add("add Adv/mMembersSelectObj/MembersSelectDetermineBtn TankUnity.AdvancedOnClickBtn");
            lines.Add("add AdvSel " + S);
            lines.Add("link AdvSel " + S + " mMembersSelectObj Adv/mMembersSelectObj");
            lines.Add("link AdvSel " + S + " mMembersSelectParent Adv/mMembersSelectObj/MembersSelect");
            lines.Add("hide Adv/mAdvancedObj");
            lines.Add("hide Adv/mMembersSelectObj");
            return lines.ToArray();
        }

        /// <summary>The skill and medal popup (MemberSkillDetail/CenterAnchor: DName, DDetail, DDetail2, Icon, Close).</summary>
        public static string[] SkillDetail()
        {
            return new[] { "hide MemberSkillDetail/CenterAnchor", "add MemberSkillDetail TankUnity.MemberSkillDetail" };
        }

        /// <summary>The wash panel (Wash: rows Wash/mTopBase/SillItemN with XilianButton), its confirm (Wash/Second), spin and keep-or-give-up panels.</summary>
        public static string[] Wash()
        {
            const string T = "TankUnity.MembersSkillXilianPanel";
            return new[]
            {
                "prefab ui/Member_UI/NewMemberSkillItem TankUnity.MembersSkillXilianItem",
                "prefab ui/Member_UI/NewMemberSkillsItem TankUnity.MembersSkillsItem",
                "hide Wash/Second", "hide Wash/Random", "hide Wash/Change",
                "add Wash/Second TankUnity.MembersSkillXilianSecondConfirm",
                "add Wash/Change TankUnity.MembersSkillChangePanel",
                "add Wash/Random TankUnity.MembersSkillRandomPanel",
                "link Wash/Random TankUnity.MembersSkillRandomPanel mChangeSkillpanel Wash/Change",
                "add Wash " + T,
                "link Wash " + T + " mSecondPanel Wash/Second",
                "link Wash " + T + " mSkillRandomPanel Wash/Random",
                "hide Wash/mXilianPanel",
            };
        }

        /// <summary>
        /// The older crew screen (Old, opened by MainUI/OldBtn): cards in Old/List named by their sort
        /// key, the team's slots Old/Cur/Slot0..3 (career by the last digit), the detail Old/Detail.
        /// Its script is on Old/Screen, after the parts it wakes.
        /// </summary>
        public static string[] Older()
        {
            List<string> lines = new List<string> { "hide Old", "prefab ui/Member_UI/MemberItem TankUnity.TankMember",
                "prefab ui/Member_UI/MemberItem TankUnity.MemberDragableItem", "add Old/List TankUnity.MemberContainer" };
            for (int i = 0; i < 4; i++)
            {
                string slot = "Old/Cur/Slot" + i;
                lines.AddRange(new[] { "add " + slot + " TankUnity.TankMember", "set " + slot + " TankUnity.TankMember m_bIsCurMember true", "add " + slot + " TankUnity.MemberDragableItem" });
            }
            lines.Add("add Old/Cur TankUnity.CurMemberContainer");
            lines.AddRange(new[] { "Icon", "Skill1Icon", "Skill2Icon", "Skill3Icon", "Quality" }.Select(n => "add Old/Detail/" + n + " UISprite"));
            lines.AddRange(new[] { "Att1", "Att2", "Career", "Name", "Level", "Skill1Des", "Skill2Des", "Skill3Des", "Skill1Name", "Skill2Name", "Skill3Name", "ExpValue" }.Select(n => "add Old/Detail/" + n + " UILabel"));
            lines.AddRange(new[] { "LevelName", "Skill", "Skill1BG", "Skill2BG", "Skill3BG" }.Select(n => "object Old/Detail/" + n));
            lines.AddRange(new[] { "add Old/Detail TankUnity.MemberDetail", "add Old/LevelUp TankUnity.MemberLevelUp", "add Old/Result TankUnity.MemberResult",
                "add Old/Ten TankUnity.MemberResultTen", "add Old/ZhaoMu TankUnity.MemberZhaoMuPanel", "add Old/Screen TankUnity.OnMemberUpdate" });
            foreach (string[] f in new[] { new[] { "m_Members", "List" }, new[] { "m_CurMembers", "Cur" }, new[] { "m_MemberDetail", "Detail" },
                new[] { "m_MemberLevelUp", "LevelUp" }, new[] { "m_MemberResult", "Result" }, new[] { "m_MemberZhaoMuPanel", "ZhaoMu" }, new[] { "m_MemberResultTen", "Ten" } })
            {
                lines.Add("link Old/Screen TankUnity.OnMemberUpdate " + f[0] + " Old/" + f[1]);
            }
            // the recruit results' cards: Old/Result/Member, Old/Ten/Member0..9
            lines.AddRange(Add("Old/Result/Member", "TankUnity.TenResultMember", "Old/Result", "TankUnity.MemberResult", "m_Member"));
            lines.AddRange(AddAll("Old/Ten/Member", 10, "TankUnity.TenResultMember", "Old/Ten", "TankUnity.MemberResultTen", "m_Members"));
            lines.Add("add MainUI/OldBtn TankUnity.OnClickChangeToPainting");
            lines.Add("link MainUI/OldBtn TankUnity.OnClickChangeToPainting ChangeToUI Old");
            return lines.ToArray();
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
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true), CrewScene.M("m4", 104));
            mScene.Expect("Crew/mCenter/Seat1/Grid/mName", "[c06cfb]巴顿");

            // the empty commander's seat opens the chooser; its card takes the seat
            mScene.Run("tap Crew/mCenter/Seat0/Bg", "tap Choose/mCenter/List/Item1");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m4\",\"Select\":true}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m4\",\"Select\":true}");
            mScene.Expect("Crew/mCenter/Seat0/Grid/mName", "[6ac9f8]安娜");

            // the seat-1 member leaves the team
            mScene.Run("tap Crew/mCenter/Seat1/Bg", "tap Crew/mCenter/Right/mExchangeBtn", "tap Choose/mCenter/mUnUseBtn");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m1\",\"Select\":false}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m1\",\"Select\":false}");
            mScene.Expect("Crew/mCenter/Seat1/Grid/mName", "");
        }

        [Fact]
        public void RecruitFreePaidAndTenShowTheirCards()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Recruit());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true));
            mScene.Run("tap Crew/mCenter/Add");
            mScene.Sent("40:3");
            Server("TSM_MEMBER_RECRUIT_EXPENSE {\"Expense_0\":100,\"Expense_1\":280,\"Expense_2\":2520,\"Discount_2\":\"9折\"}");
            Server("TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":0,\"UsedCount\":1,\"MaxCount\":5}");
            mScene.Expect("Recruit/mCenter/ZhaoMu1/mFreeCountGroup/Label", "4/5");
            mScene.Expect("Recruit/mCenter/ZhaoMu3/mHalfOffGroup/Label", "9折");

            mScene.Run("tap Recruit/mCenter/ZhaoMu1/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":true,\"RecruitType\":0}");
            Server("TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("n1", 103) + "]}");
            Server("TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":0,\"Id\":[\"n1\"]}");
            mScene.Expect("Result/mCenterNoBestOne/Grid/mName", "[6ac9f8]伊万");

            mScene.Run("tap Result/mCenterNoBestOne/Back", "tap Recruit/mCenter/ZhaoMu2/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":false,\"RecruitType\":1}");

            mScene.Run("tap Recruit/mCenter/ZhaoMu3/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":false,\"RecruitType\":2}");
            string[] ids = Enumerable.Range(0, 10).Select(i => "t" + i).ToArray();
            Server("TSM_MEMBER_ADD {\"Member\":[" + string.Join(",", ids.Select((id, i) => CrewScene.M(id, 101 + i % 4))) + "]}");
            Server("TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":2,\"Id\":[\"" + string.Join("\",\"", ids) + "\"]}");
            mScene.Expect("Result/mCenterBestTen/Grid9/mName", "[c06cfb]古德里安");
            Assert.Equal(12, MembersDataPool.Pool().sMemberItems.Count);
        }

        [Fact]
        public void TheFreeRecruitCountsDownAndComesBack()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Recruit());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true));
            mScene.Run("tap Crew/mCenter/Add");
            Server("TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":1,\"UsedCount\":0,\"MaxCount\":1,\"TimeOut\":2}");
            mScene.Expect("Recruit/mCenter/ZhaoMu2/mCoolTimeGroup/Label", "01后免费招募");
            mScene.Expect("Recruit/mCenter/ZhaoMu2/mFreeCountGroup/Label", "1/1");
            mScene.Run("tap Recruit/mCenter/ZhaoMu2/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":true,\"RecruitType\":1}");
        }

        [Fact]
        public void LevelUpFeedsTheChosenMembers()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.LevelUp());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true), CrewScene.M("m3", 103));
            mScene.Run("tap Crew/mCenter/Seat1/Bg", "tap Crew/mCenter/Right/mPressGradeUp");
            mScene.Sent("TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m1\"}");
            Server("TSM_MEMBER_DEVOUR_VALUE {\"Id\":\"m1\",\"Expense\":500}");

            mScene.Run("tap Level/mCenter/Grids/1");
            mScene.Sent("TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m3\"}");
            Server("TSM_MEMBER_DEVOUR_VALUE {\"Id\":\"m3\",\"Expense\":500,\"Exp\":50}");
            mScene.Expect("Level/mRmbLabel", "[c1c1c1]500");

            mScene.Run("tap Level/mCenter/GradeUp");
            mScene.Sent("TCM_MEMBER_LEVELUP {\"Id0\":\"m1\",\"Id1\":[\"m3\"]}");
            Server("TSM_MEMBER_DEL {\"Id\":[\"m3\"]}");
            mScene.WaitFor(() => !EngineHost.FindPath("Level/mCenter/Grids/1").activeSelf);
            Server("TSM_MEMBER_LEVEL_UPDATE {\"Id\":\"m1\",\"Level\":2,\"Exp\":50}");
            mScene.Expect("Level/mCenter/Left/mLevel", "[c1c1c1]等级：2");
        }

        [Fact]
        public void AdvanceSpendsASpareOfTheSameKind()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Advance());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 3), CrewScene.M("m5", 101), CrewScene.M("m3", 103));
            mScene.Run("tap Crew/mCenter/Seat1/Bg", "tap Crew/mCenter/Right/mPressJinJie");
            mScene.Expect("Adv/mNeedMoneyNum", "[19DA3D]10000");

            mScene.Run("tap Adv/mAdvancedObj/AdvancedBtn");
            mScene.Sent("TCM_MEMBER_JOINUP {\"Id0\":\"m1\",\"Id1\":[\"m5\"]}");
            Server("TSM_MEMBER_DEL {\"Id\":[\"m5\"]}");
            Server("TSM_MEMBER_UPDATE {\"Member\":" + CrewScene.M("m1", 101, true, 3, 1, CrewScene.Passive + "," + CrewScene.Active) + "}");
            mScene.Expect("Adv/mAdvancedMember_Level", "一阶");
            mScene.Expect("Adv/mAdvancedMemberInfoObj/Skills/Skill1002/SkillName", "精准(主动)");
        }

        [Fact]
        public void WashRerollsASkillAfterTheSecondConfirm()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Wash());
            // advanced twice: the second tier's price
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 2, 2, CrewScene.Passive + "," + CrewScene.Active));
            mScene.Run("tap Crew/mCenter/Seat1/Bg", "tap Crew/mCenter/Right/mPressXiLian", "frames 1", "tap Wash/mTopBase/SillItem1/XilianButton", "frames 1");
            mScene.Expect("Wash/Second/mDetail", "洗练技能需要消耗40钻石,并且当前技能会被替换,是否确定洗练当前技能?");

            mScene.Run("tap Wash/Second/mConfirm");
            mScene.Sent("TCM_MEMBER_SKILL_WASH {\"Id\":\"m1\",\"SkillId\":101}");
            mScene.Run("server depot TSM_MEMBER_SKILL_WASH {\"Id\":\"m1\",\"SkillId1\":101,\"SkillId2\":102,\"SkillId3\":[100,101,102],\"SkillLV\":1}");
            mScene.WaitFor(() => EngineHost.FindPath("Wash/Change").activeSelf);
            // the spin went through the candidates at the skill's level and stopped on the new one
            Assert.Equal("skill102", EngineHost.FindPath("Wash/Random/Content/NewMemberSkillsItem1/Icon").GetComponent<UISprite>().spriteName);
            mScene.Expect("Wash/Change/mRightName", "[C1C1C1]疾驰(主动)[-]");

            mScene.Run("frames 1", "tap Wash/Change/mChangeButton");
            mScene.Sent("TCM_MEMBER_SKILL_WASH_AFFIRM {\"Id\":\"m1\",\"SkillId1\":101,\"SkillId2\":102}");
            Server("TSM_MEMBER_SKILL_UPDATE {\"Id\":\"m1\",\"Skill\":{\"Index\":1,\"SkillID\":102,\"SkillLevel\":1,\"SkillType\":1}}");
            mScene.Expect("Wash/mTopBase/SillItem1/Name", "[8FBE72]疾驰(主动)[-]");
        }

        [Fact]
        public void TheMedalsDetailAndTheOlderScreensRecruitCards()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Advance(), CrewScene.SkillDetail(), CrewScene.Older());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 3));
            mScene.Run("tap Crew/mCenter/Seat1/Bg", "tap Crew/mCenter/Right/mPressJinJie", "frames 1", "tap Adv/mAdvancedObj/MebalTipsBtn");
            mScene.Expect("MemberSkillDetail/CenterAnchor/DName", "勋章");
            Assert.Equal("乘员进阶所需的勋章", mScene.Text("MemberSkillDetail/CenterAnchor/DDetail"));
            mScene.Run("tap MemberSkillDetail/CenterAnchor/Close");
            Assert.False(EngineHost.FindPath("MemberSkillDetail/CenterAnchor").activeSelf);

            // two of a ten-recruit: two cards, the others hidden
            mScene.Run("tap MainUI/OldBtn", "frames 2");
            Server("TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("t0", 103) + "," + CrewScene.M("t1", 104) + "]}");
            Server("TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":2,\"Id\":[\"t0\",\"t1\"]}");
            mScene.Expect("Old/Ten/Member1/m_IName", "安娜");
            Assert.Equal("Member103", EngineHost.FindPath("Old/Ten/Member0/m_Icon").GetComponent<UISprite>().spriteName);
            Assert.False(EngineHost.FindPath("Old/Ten/Member2").activeSelf);
        }

        [Fact]
        public void OlderScreenBrowsesDragsOntoAndOffTheTeam()
        {
            mScene = CrewScene.Enter(CrewScene.Older());
            // the roster is in before the screen opens: its cards are made then and are awake for the taps
            mScene.Run(CrewScene.Roster(CrewScene.M("m1", 101, true), CrewScene.M("m2", 102, false, 2)));
            mScene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            mScene.Run("frames 3", "tap MainUI/OldBtn", "frames 2");
            mScene.Expect("Old/Cur/Slot0/m_IName", "巴顿");

            // a card's detail, then the card dragged onto the team
            mScene.Run("tap Old/List/201970001");
            mScene.Expect("Old/Detail/Name", "古德里安(2级)");
            mScene.Run("drag Old/List/201970001 Old/Cur");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m2\",\"Select\":true}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m2\",\"Select\":true}");
            mScene.Expect("Old/Cur/Slot1/m_IName", "古德里安");

            // dragged up off the team
            mScene.Run("drag Old/Cur/Slot1 0 100");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m2\",\"Select\":false}");
            Server("TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m2\",\"Select\":false}");
            mScene.WaitFor(() => EngineHost.FindPath("Old/Cur/Slot1/m_Icon").GetComponent<UISprite>().spriteName == "11111");
        }
    }
}
