using System.Collections.Generic;
using TankUnity;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the crew jobs rest on: the shared roster and what the room server's replies change
    /// in it, the chooser's order, the daily counts and free recruits, the top level, the level-up
    /// totals, the spare picker's count, the wash's limits, and the older screen's drags.
    /// </summary>
    public class CrewRulesTests : System.IDisposable
    {
        private class Screen : IUIUpdate
        {
            public readonly List<object> Labels = new List<object>();

            public void UpdateUI(MessageObject Msg)
            {
                if (Msg.mType == MessageConst.GAME_DATA_UPDATE && Msg.mCmd == (int)UIPanelType.General_Panel_2)
                {
                    Labels.Add(Msg.mObj);
                }
            }
        }

        private LoginScene mScene;

        public void Dispose()
        {
            mScene.Dispose();
        }

        private string Text(string path)
        {
            return mScene.Text(path);
        }

        private T Script<T>(string path) where T : Component
        {
            return EngineHost.FindPath(path).GetComponent<T>();
        }

        [Fact]
        public void RosterRepliesChangeTheOneSharedList()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI());
            mScene.Run(CrewScene.Roster(CrewScene.M("m1", 101, true, 2), CrewScene.M("m2", 102), CrewScene.M("m3", 103)));
            mScene.WaitFor(() => TankNetDataHolder.sMemberItems != null);
            Assert.Same(MembersDataPool.Pool().sMemberItems, TankNetDataHolder.sMemberItems);
            Assert.Equal("1_2", DataManager.CurUseMember[0]);

            // an unknown id changes nothing; a known one joins the team and the depot's crew bar
            mScene.Run("server depot TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m9\",\"Select\":true}",
                "server depot TSM_MEMBER_SELECT_UPDATE {\"Id\":\"m2\",\"Select\":true}");
            mScene.WaitFor(() => DataManager.CurUseMember[1] == "2_1");
            Assert.Equal("Member102", Script<UnitGridUI>(CrewScene.Bar + "/Slot2").mIcon.spriteName);

            // the ids the server removes are strings like the roster's
            mScene.Run("server depot TSM_MEMBER_DEL {\"Id\":[\"m3\",\"m1\"]}");
            mScene.WaitFor(() => TankNetDataHolder.sMemberItems.Count == 1);
            Assert.Equal("m2", TankNetDataHolder.sMemberItems[0].Id);
            mScene.WaitFor(() => DataManager.CurUseMember[0] == null);
            Assert.Equal("icon_member_0", Script<UnitGridUI>(CrewScene.Bar + "/Slot1").mIcon.spriteName);
        }

        [Fact]
        public void ChooserPutsTheSeatedMemberFirstThenQualityThenNew()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Chooser());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true), CrewScene.M("m5", 101), CrewScene.M("m3", 103));
            mScene.Run("server depot TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("n1", 101) + "]}");
            mScene.WaitFor(() => MembersDataPool.Pool().sMemberItems.Count == 4);

            // seat 1 holds the type-0 members only: the seated one, the new one, the other
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mExchangeBtn");
            Assert.Equal("m1", Script<MemberItemUI>(CrewScene.List + "/1_Item").mId);
            Assert.Equal("n1", Script<MemberItemUI>(CrewScene.List + "/2_Item").mId);
            Assert.True(Script<MemberItemUI>(CrewScene.List + "/2_Item").mNew.gameObject.activeSelf);
            Assert.Equal("m5", Script<MemberItemUI>(CrewScene.List + "/1_Item(Clone)").mId);
            Assert.True(EngineHost.FindPath(CrewScene.List + "/mChooseMark").activeSelf);

            // the seated card asks nothing; another card takes the seat
            mScene.Run("tap " + CrewScene.List + "/1_Item", "frames 3");
            Assert.Equal(0, mScene.Count("depot", "TCM_MEMBER_SELECT"));
            mScene.Run("tap " + CrewScene.Right + "/mExchangeBtn", "tap " + CrewScene.List + "/1_Item(Clone)");
            mScene.Sent("TCM_MEMBER_SELECT {\"Id\":\"m5\",\"Select\":true}");
        }

        [Fact]
        public void RecruitFreeCountsAndDailyLimits()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Recruit());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true));
            mScene.Run("tap " + CrewScene.Main + "/Add",
                "server depot TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":0,\"UsedCount\":1,\"MaxCount\":5}",
                "server depot TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":0,\"UsedCount\":2,\"MaxCount\":5,\"TimeOut\":3725}",
                "server depot TSM_MEMBER_RECRUIT_FREE {\"RecruitType\":1,\"UsedCount\":0,\"MaxCount\":1}");
            // the free normal recruit shown, then used: uses are left but it cools down, and the recruit is paid
            mScene.Expect(CrewScene.ZhaoMu(1) + "/mCoolTimeGroup/Label", "01:02:05后免费招募");
            mScene.Expect(CrewScene.ZhaoMu(2) + "/mFreeCountGroup/Label", "1/1");
            Assert.False(EngineHost.FindPath(CrewScene.ZhaoMu(1) + "/mFreeCountGroup").activeSelf);
            mScene.Run("tap " + CrewScene.ZhaoMu(1) + "/Buy", "tap " + CrewScene.ZhaoMu(2) + "/Buy");
            mScene.Sent("TCM_MEMBER_RECRUIT {\"Free\":true,\"RecruitType\":1}");
            Assert.True(mScene.Received("depot", "TCM_MEMBER_RECRUIT {\"Free\":false,\"RecruitType\":0}"));

            // a normal recruit does not count; the last elite one of the day does, and is kept
            GlobalConfig.bujiOne = 1;
            mScene.Run("server depot TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("n1", 103) + "," + CrewScene.M("n2", 102) + "]}",
                "server depot TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":0,\"Id\":[\"n1\"]}",
                "server depot TSM_MEMBER_RECRUIT_RETURN {\"RecruitType\":1,\"Id\":[\"n2\"]}");
            mScene.WaitFor(() => GlobalConfig.bujiOne == 0);
            Assert.Equal(0, PlayerPrefs.GetInt(GlobalConfig.buji_time_one_num));
            mScene.Run("tap " + CrewScene.ResultAt + "/mCenterNoBestOne/Back", "tap " + CrewScene.ZhaoMu(2) + "/Buy", "frames 3");
            Assert.Equal(1, mScene.Count("depot", "RecruitType\":1"));
            Assert.Equal("每日最多10次", Text(CrewScene.C + "/ErrorPanel/Label"));

            GlobalConfig.bujiTen = 0;
            mScene.Run("tap " + CrewScene.ZhaoMu(3) + "/Buy", "frames 3");
            Assert.Equal(0, mScene.Count("depot", "RecruitType\":2"));
            Assert.Equal("每日最多2次", Text(CrewScene.C + "/ErrorPanel/Label"));
        }

        [Fact]
        public void TheTopLevelIsNotLevelledAgain()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.LevelUp());
            Screen screen = new Screen();
            GameManager.RegisterUIUpdateObserver(screen);
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 3), CrewScene.M("m2", 102, true, 2));
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg");
            Assert.Equal("1_GradeUp_Grey", Script<UIImageButton>(CrewScene.Right + "/mPressGradeUp").normalSprite);
            mScene.Run("tap " + CrewScene.Right + "/mPressGradeUp", "frames 3");
            Assert.Equal(new object[] { "该成员已满级，不用再升级了" }, screen.Labels);
            Assert.False(EngineHost.FindPath(CrewScene.LevelAt + "/mCenter").activeSelf);
            Assert.Equal(0, mScene.Count("depot", "DEVOUR"));

            // one level below the top opens the screen
            mScene.Run("tap " + CrewScene.Seat(2) + "/Bg", "tap " + CrewScene.Right + "/mPressGradeUp");
            Assert.Equal("0_btn_level_up", Script<UIImageButton>(CrewScene.Right + "/mPressGradeUp").normalSprite);
            Assert.True(EngineHost.FindPath(CrewScene.LevelAt + "/mCenter").activeSelf);
            // levelled up to the top: no next row, the bar keeps the top level's own
            mScene.Run("server depot TSM_MEMBER_LEVEL_UPDATE {\"Id\":\"m2\",\"Level\":3,\"Exp\":50}");
            mScene.Expect(CrewScene.LevelAt + "/mCenter/Right/mSlider", "50/300");
            GameManager.UnRegisterUIUpdateObserver(screen);
        }

        [Fact]
        public void LevelUpTotalsFollowWhatIsFed()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.LevelUp());
            // the roster is sorted by quality for the grids: m1 (seated), m2, m3, m6 (drivers, blue), m4 (commander, blue)
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true), CrewScene.M("m3", 103), CrewScene.M("m4", 104),
                CrewScene.M("m6", 103, false, 2), CrewScene.M("m2", 102));
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mPressGradeUp",
                "server depot TSM_MEMBER_DEVOUR_VALUE {\"Id\":\"m1\",\"Expense\":500}");
            mScene.Sent("TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m1\"}");

            // the blue button takes both drivers but not the commander; each is counted when its price comes
            mScene.Run("tap " + CrewScene.LevelAt + "/mCenter/Color2");
            mScene.Sent("TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m6\"}");
            Assert.True(mScene.Received("depot", "TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m3\"}"));
            Assert.False(mScene.Received("depot", "TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m4\"}"));
            mScene.Run("server depot TSM_MEMBER_DEVOUR_VALUE {\"Id\":\"m3\",\"Expense\":500,\"Exp\":50}",
                "server depot TSM_MEMBER_DEVOUR_VALUE {\"Id\":\"m6\",\"Expense\":500,\"Exp\":100}");
            mScene.Expect(CrewScene.LevelAt + "/mCenter/Right/mSlider", "150/200");
            Assert.Equal("[c1c1c1]1000", Text(CrewScene.LevelAt + "/mCenter/Right/mRmbLabel"));

            // unticking one takes its copper and experience off
            int m3 = MembersDataPool.Pool().sMemberItems.FindIndex(m => m.Id == "m3");
            mScene.Run("tap " + CrewScene.LevelAt + "/mCenter/Grids/" + m3);
            Assert.Equal("100/200", Text(CrewScene.LevelAt + "/mCenter/Right/mSlider"));
            Assert.Equal("[c1c1c1]500", Text(CrewScene.LevelAt + "/mCenter/Right/mRmbLabel"));
            mScene.Run("tap " + CrewScene.LevelAt + "/mCenter/GradeUp");
            mScene.Sent("TCM_MEMBER_LEVELUP {\"Id0\":\"m1\",\"Id1\":[\"m6\"]}");
        }

        [Fact]
        public void TheSparePickerKeepsToTheNeededCount()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Advance());
            // 古德里安 (the best quality): the screen and the picker show his badge
            CrewScene.Open(mScene, CrewScene.M("m1", 102, true, 3), CrewScene.M("m5", 102), CrewScene.M("m8", 102, false, 3), CrewScene.M("m3", 103));
            mScene.Run("tap " + CrewScene.Seat(2) + "/Bg", "tap " + CrewScene.Right + "/mPressJinJie", "tap " + CrewScene.AdvAt + "/MembersAdvanced/SelectExpendBtn");
            Assert.Equal("0_best", Script<UISprite>(CrewScene.AdvAt + "/mAdvancedMember_Quality").spriteName);
            // the spares are the member's own kind, not himself; the first is picked
            Assert.Equal(2, EngineHost.FindPath(CrewScene.AdvAt + "/MembersSelect/Grid").transform.childCount);
            Assert.True(EngineHost.FindPath(CrewScene.AdvAt + "/MembersSelect/Grid/MemberItem1000m5/Select").activeSelf);

            // one is needed: a second pick is refused until the first is let go
            mScene.Run("tap " + CrewScene.AdvAt + "/MembersSelect/Grid/MemberItem1000m8");
            Assert.False(EngineHost.FindPath(CrewScene.AdvAt + "/MembersSelect/Grid/MemberItem1000m8/Select").activeSelf);
            mScene.Run("tap " + CrewScene.AdvAt + "/MembersSelect/Grid/MemberItem1000m5", "tap " + CrewScene.AdvAt + "/MembersSelect/Grid/MemberItem1000m8");
            Assert.Equal(new[] { "m8" }, MembersAdvancedUI.mSelectMembersID);

            mScene.Run("tap " + CrewScene.AdvAt + "/MembersSelect/MembersSelectDetermineBtn", "tap " + CrewScene.AdvAt + "/MembersAdvanced/AdvancedBtn");
            Assert.Equal("3级", Text(CrewScene.AdvAt + "/mMemberExpendObj/Member1/Level"));
            mScene.Sent("TCM_MEMBER_JOINUP {\"Id0\":\"m1\",\"Id1\":[\"m8\"]}");
        }

        [Fact]
        public void WashSparesPassiveSkillsAndKeepsTheDailyCount()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.Wash());
            CrewScene.Open(mScene, CrewScene.M("m1", 101, true, 2, 1, CrewScene.Passive + "," + CrewScene.Active));
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mPressXiLian", "frames 1");
            Assert.False(EngineHost.FindPath(CrewScene.WashAt + "/mTopBase/SillItem0/XilianButton").activeSelf);
            Assert.True(EngineHost.FindPath(CrewScene.WashAt + "/mTopBase/SillItem1/XilianButton").activeSelf);
            // the candidates leave out a skill the member has
            Assert.Equal(2, EngineHost.FindPath(CrewScene.WashAt + "/mBottomBase").transform.childCount);

            // cancelling the confirm sends nothing
            mScene.Run("tap " + CrewScene.WashAt + "/mTopBase/SillItem1/XilianButton", "frames 1", "tap " + CrewScene.WashAt + "/Second/mCancle", "frames 3");
            Assert.Equal(0, mScene.Count("depot", "WASH"));

            // giving the new skill up asks nothing but uses a wash of the day
            mScene.Run("tap " + CrewScene.WashAt + "/mTopBase/SillItem1/XilianButton", "frames 1", "tap " + CrewScene.WashAt + "/Second/mConfirm",
                "server depot TSM_MEMBER_SKILL_WASH {\"Id\":\"m1\",\"SkillId1\":101,\"SkillId2\":102,\"SkillId3\":[101,102],\"SkillLV\":1}");
            mScene.WaitFor(() => EngineHost.FindPath(CrewScene.WashAt + "/Change").activeSelf);
            mScene.Run("frames 1", "tap " + CrewScene.WashAt + "/Change/mGiveUpButton", "frames 3");
            Assert.Equal(9, GlobalConfig.skillOne);
            Assert.Equal(1, mScene.Count("depot", "WASH"));

            // a candidate without skill data is left out of the spin, which still stops on the new skill without a fault
            List<string> thrown = new List<string>();
            System.Action<string, LogType> logged = (text, type) => { if (type == LogType.Exception) thrown.Add(text); };
            Debug.LogWritten += logged;
            mScene.Run("tap " + CrewScene.WashAt + "/mTopBase/SillItem1/XilianButton", "frames 1", "tap " + CrewScene.WashAt + "/Second/mConfirm",
                "server depot TSM_MEMBER_SKILL_WASH {\"Id\":\"m1\",\"SkillId1\":101,\"SkillId2\":102,\"SkillId3\":[999,101,102],\"SkillLV\":1}");
            mScene.WaitFor(() => EngineHost.FindPath(CrewScene.WashAt + "/Change").activeSelf);
            Debug.LogWritten -= logged;
            Assert.Empty(thrown);
            Assert.Equal("skill102", EngineHost.FindPath(CrewScene.WashAt + "/Random/Content/NewMemberSkillsItem1/Icon").GetComponent<UISprite>().spriteName);
            mScene.Run("frames 1", "tap " + CrewScene.WashAt + "/Change/mGiveUpButton", "frames 3");

            // none left today: refused before the confirm
            GlobalConfig.skillOne = 0;
            mScene.Run("tap " + CrewScene.WashAt + "/mTopBase/SillItem1/XilianButton", "frames 1");
            Assert.Equal("每日最多10次", Text(CrewScene.C + "/ErrorPanel/Label"));
            Assert.False(EngineHost.FindPath(CrewScene.WashAt + "/Second").activeSelf);
        }

        [Fact]
        public void OlderScreenShortDragsAndRemovedMembers()
        {
            mScene = CrewScene.Enter(CrewScene.Older());
            // the roster is in before the screen opens: its cards are made then and are awake for the taps
            mScene.Run(CrewScene.Roster(CrewScene.M("m1", 101, true), CrewScene.M("m2", 102, false, 2)));
            mScene.WaitFor(() => MembersDataPool.Pool().sMemberItems != null);
            mScene.Run("frames 3", "tap " + CrewScene.OldBtn, "frames 2");

            // a team member dragged less than 20 up stays
            mScene.Run("drag \"" + CrewScene.OldAt + "/Cur/Slot0\" 0 10", "frames 3");
            Assert.Equal(0, mScene.Count("depot", "TCM_MEMBER_SELECT"));
            // a card dropped on its own list is no move
            mScene.Run("drag \"" + CrewScene.OldAt + "/Center/MemberList/201970001\" \"" + CrewScene.OldAt + "/Center/MemberList\"", "frames 3");
            Assert.Equal(0, mScene.Count("depot", "TCM_MEMBER_SELECT"));

            // the member in the detail is consumed: the detail closes, the card goes; a recruit's card comes
            mScene.Run("tap " + CrewScene.OldAt + "/Center/MemberList/201970001", "server depot TSM_MEMBER_DEL {\"Id\":[\"m2\"]}");
            mScene.WaitFor(() => !EngineHost.FindPath(CrewScene.OldAt + "/Center/MemberDetail").activeSelf);
            Assert.Null(Script<MemberDetail>(CrewScene.OldAt + "/Center/MemberDetail").m_Data);
            mScene.Run("server depot TSM_MEMBER_ADD {\"Member\":[" + CrewScene.M("n1", 103) + "]}");
            mScene.WaitFor(() => EngineHost.FindPath(CrewScene.OldAt + "/Center/MemberList").GetComponent<MemberContainer>().GetData("n1") != null);
            Assert.Null(EngineHost.FindPath(CrewScene.OldAt + "/Center/MemberList").GetComponent<MemberContainer>().GetData("m2"));

            // left and opened again, the detail comes back without a member: a level or skill update then is handled without a fault
            List<string> thrown = new List<string>();
            System.Action<string, LogType> logged = (text, type) => { if (text.Contains("[UI Update]")) thrown.Add(text); };
            Debug.LogWritten += logged;
            mScene.Run("hide " + CrewScene.OldAt, "tap " + CrewScene.OldBtn, "frames 2",
                "server depot TSM_MEMBER_LEVEL_UPDATE {\"Id\":\"m1\",\"Level\":2,\"Exp\":50}",
                "server depot TSM_MEMBER_SKILL_UPDATE {\"Id\":\"m1\",\"Skill\":{\"Index\":0,\"SkillID\":100,\"SkillLevel\":2}}");
            mScene.Expect(CrewScene.OldAt + "/Center/MemberList/100000000/m_Level", "2");
            mScene.Run("frames 2");
            Debug.LogWritten -= logged;
            Assert.Empty(thrown);
        }

        [Fact]
        public void LevelUpPutsTheSameKindFirstInAFullRoster()
        {
            mScene = CrewScene.Enter(CrewScene.MainUI(), CrewScene.LevelUp());
            // seventeen members: a second Patton (the same kind, purple) first, fifteen blue ones, the seated Patton last
            List<string> roster = new List<string> { CrewScene.M("m2", 101) };
            for (int i = 3; i < 18; i++)
            {
                roster.Add(CrewScene.M("m" + i, 103 + i % 2));
            }
            roster.Add(CrewScene.M("m1", 101, true));
            CrewScene.Open(mScene, roster.ToArray());
            mScene.Run("tap " + CrewScene.Seat(1) + "/Bg", "tap " + CrewScene.Right + "/mPressGradeUp");
            mScene.Sent("TCM_MEMBER_DEVOUR_VALUE {\"Id\":\"m1\"}");

            // the grids are built, the other Patton first and marked as the same kind
            Assert.Equal("m2", MembersDataPool.Pool().sMemberItems[0].Id);
            Assert.Equal("[c06cfb]巴顿", Text(CrewScene.LevelAt + "/mCenter/Grids/0/mName"));
            Assert.True(EngineHost.FindPath(CrewScene.LevelAt + "/mCenter/Grids/0/mSame").activeSelf);
        }
    }
}
