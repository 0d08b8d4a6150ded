/*
 * Screen for feeding other members into one target member. Show stores the target id, asks the
 * server for the per-member cost, fills the left panel from the member's current and next level
 * rows, then rebuilds and sorts the right-hand grid of candidates. Selecting grids, one at a time
 * or by quality checkboxes, adds the server-supplied experience and a shared cost into running
 * totals shown on the slider and cost label. The grade-up button sends the target id plus the ids
 * of all selected grids. ShowMembers reorders the shared sMemberItems list in place so that grid k
 * shows entry k, and every press and send indexes that list through the grid's mIndex; the mapping
 * holds only until the list changes and the next ShowMembers rebuild.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PROTO_MEMBER;

namespace TankUnity
{
    /// <summary>
    /// Cached cost per candidate id; an mCostRmb below 1 means no server value has been stored yet,
    /// which makes OnGridPress ask the server.
    /// </summary>
    public class MemberGridData
    {
        public string mId;
        public int mCostExp;
        public int mCostRmb;
    }

    public class MembersMainLevelUI : MonoBehaviour
    {
        public GameObject mCenter;
        public UIPressed mCloseBtn;
        public MemberGridUI mGridUI;  //左侧头
        public UILabel mAttr_1;
        public UILabel mAttr_2;
        public UILabel mNextAttr_1;
        public UILabel mNextAttr_2;
        public UILabel mNextAttrName;
        public UISlider mSlider;
        public UIPressed mGradeUpBtn;
        public UILabel mRmbLabel;

        /// <summary>
        /// Checkbox i selects the grids whose background sprite name is the string i, which
        /// ShowGridMsg sets to the member's quality number.
        /// </summary>
        public UIPressedId[] mColorBtns = new UIPressedId[4];
        /// <summary>
        /// True until InitFirst has wired the button handlers, which happens only once.
        /// </summary>
        bool mIsFirst = true;
        ///会员头像列表
        public List<MemberGridUI> mGrids = new List<MemberGridUI>(9);

        /// <summary>
        /// Member id to MemberGridData for the grids currently shown; each ShowMembers moves its
        /// entries into sDataPool and refills it.
        /// </summary>
        Hashtable mGridDatas = new Hashtable(12);

        /// <summary>
        /// Static handle to the live instance, set in Awake and cleared in OnDestroy.
        /// </summary>
        public static MembersMainLevelUI mMainUI = null;
        //当前消耗的铜钱数和经验数
        int mRmb;
        /// <summary>
        /// Running experience: it starts at the target's stored Exp and grows with each selected
        /// candidate's mCostExp.
        /// </summary>
        int mExp;
        /// <summary>
        /// Experience target for the slider, taken from a level row in UpdateLeftUI.
        /// </summary>
        int mUpExp;
        public UISprite mMemberAttrBg;

        /// <summary>
        /// Target member id, kept so that later server replies and the grade-up request can refer
        /// to it.
        /// </summary>
        string mId;

        void Awake()
        {
            mMainUI = this;
        }

        void OnParticleEnable()
        {
            // Stops and hides the level-up effect, so an effect from an earlier upgrade is not
            // still showing when the screen opens again.
            if (mParticleSucUp)
            {
                mParticleSucUp.particleSystem.Stop();
                mParticleSucUp.SetActive(false);
            }
        }

        void InitFirst()
        {
            mIsFirst = false;
            if(mCloseBtn)
            {
                mCloseBtn.onPress = OnCloseBtn;
            }
            if (mGradeUpBtn)
            {
                mGradeUpBtn.onPress = OnGradeUpBtn;
            }
            // Binds the quality checkboxes; later opens call ClearColorBtns instead of binding
            // them again.
            ShowColorBtns();
        }

        void OnCloseBtn()
        {
            Hide();
            // Closing returns to the main member screen when it exists.
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.Show();
            }
        }

        public UIPanel mGridPanel;
        public GameObject mParticleSucUp;

        void OnGradeUpBtn()
        {
            MessageObject msg = new MessageObject();
            msg.mCmd = (int)DepotCmd.MEMBER_GRADE_UP;
            msg.mType = (int)MessageType.TYPE_MEMBER;
            TCM_MEMBER_LEVELUP sSend = new TCM_MEMBER_LEVELUP();
            sSend.Id0 = mId;
            msg.mObj = sSend;

            // Id1 collects every active grid whose select marker is on. mIndex is an index into
            // sMemberItems, so the ids are right only while the list keeps the order that
            // ShowMembers gave it.
            MembersDataPool sPool = MembersDataPool.Pool();
            int gridCount = mGrids.Count;
            List<TCltMemberInfo> sDataList = sPool.sMemberItems;
            int index = 0;
            for (int i = 0; i < gridCount; i++)
            {
                if (!mGrids[i].gameObject.activeSelf)//没出来的格子里是空的
                {
                    continue;
                }
                if (mGrids[i].mSelect.gameObject.activeSelf)
                {
                    index = mGrids[i].mIndex;
                    sSend.Id1.Add(sDataList[index].Id);
                }
            }
            GameManager.SendMessage(SendType.Send_Depot, msg);
        }

        /// <summary>
        /// 服务器传递过来选中的需要吞噬的会员需要的铜钱数量
        /// </summary>
        /// <param name="sId">上本次生效的会员ID</param>
        public void UpdateGridCostMsg(string sId, int sCost, int sExp)
        {
            // A reply for the target itself only sets mCostMoney, the one cost that every later
            // selection adds; replies for other ids cache that member's experience and cost.
            if (sId.Equals(mId))//是当前被吞噬会员，刷新exp即可，铜钱数
            {
                mCostMoney = sCost;
                return;
            }
            // An existing record is reused, otherwise a new one is made; both are then overwritten
            // with this reply.
            MemberGridData sData = mGridDatas[sId] as MemberGridData;
            if (sData != null)
            {
                sData = mGridDatas[sId] as MemberGridData;
            }
            else
            {
                sData = new MemberGridData();
            }
            sData.mId = sId;
            sData.mCostExp = sExp;
            sData.mCostRmb = sCost;
            mGridDatas[sId] = sData;

            MembersDataPool sPool = MembersDataPool.Pool();
            List<TCltMemberInfo> sDataList = sPool.sMemberItems;
            int gridCount = sDataList.Count;
            // Walks the member list and uses the same index into mGrids, which relies on
            // ShowMembers having made at least as many grids as list entries.
            for (int i = 0; i < gridCount; i++)
            {
                if (sDataList[i].Id.Equals(sId))//更新
                {
                    UIPressedId sUIPressedId = mGrids[i].GetComponent<UIPressedId>();
                    // This finishes a selection that OnGridPress started for a member with no
                    // cached cost: the grid is already flagged, and mAddPast stops the totals
                    // being added twice. The amount added is mCostMoney, not this reply's sCost.
                    if (sUIPressedId.mFlag && !sUIPressedId.mAddPast)//当前是选中状态
                    {
                        mRmb += mCostMoney;
                        mExp += sData.mCostExp;
                        sUIPressedId.mAddPast = true;

                        if (mRmbLabel)
                        {
                            mRmbLabel.text = "[c1c1c1]" + mRmb;
                        }
                        if (mSlider)
                        {
                            // mUpExp comes from the next-level attribute row (the top level's
                            // own row); if it is 0 the slider value becomes infinite or NaN.
                            mSlider.sliderValue = mExp * 1.0f / mUpExp;
                            mSlider.GetComponentInChildren<UILabel>().text = mExp + "/" + mUpExp;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 更新右侧会员列表数据
        /// </summary>
        public void UpdateRightUI()
        {
            ShowMembers(mId);
        }

        /// <summary>
        /// 更新左侧信息
        /// </summary>
        /// <param name="sData">吞噬会员数据</param>
        /// <param name="mData">吞噬会员静态表数据</param>
        public void UpdateLeftGridUI(TCltMemberInfo sData, MemberData mData, bool isLevelUp)
        {
            // Ignored while the panel is hidden.
            if (!mCenter.activeSelf)
                return;
            if (sData == null)
                return;
            // The effect plays only when the level actually rose.
            if (mParticleSucUp && isLevelUp)
            {
                mParticleSucUp.gameObject.SetActive(true);
                mParticleSucUp.particleSystem.Play();
            }
            //向服务器索要吞噬会员的数量
            TellMeMoneyAskServer();
            UpdateLeftUI(sData, mData);
        }

        void UpdateLeftUI(TCltMemberInfo sData, MemberData mData)
        {
            if (mGridUI)
            {
                // Background sprite is named by the quality number; the quality checkboxes match
                // against this same name.
                mGridUI.mGridBg.spriteName = "" + mData.m_Quality;
                mGridUI.mGridBg.MakePixelPerfect();
                mGridUI.mGridIcon.spriteName = "Member" + mData.m_Icon;
                if (mData.m_Quality > 0)
                {
                    mGridUI.mScore.spriteName = MembersEnum.GetScoreByQuality(mData.m_Quality);
                    mGridUI.mScore.MakePixelPerfect();
                    mGridUI.mScore.gameObject.SetActive(true);
                }
                else
                {
                    mGridUI.mScore.gameObject.SetActive(false);
                }
				if(sData.AdvCount>0)
				{
                	mGridUI.mName.text = MembersEnum.GetColorNameByQuality(mData.m_Quality) + "+"+ sData.AdvCount + mData.m_Name;
				}
				else
				{
					mGridUI.mName.text = MembersEnum.GetColorNameByQuality(mData.m_Quality) + mData.m_Name;
				}
                // sMemberSort drives the filtering and sorting in ShowMembers, so this has to run
                // before it, as Show does.
                sName = mData.m_Name;
                sMemberSort = mData.m_MembersSort;
                int sType = MembersEnum.GetTypeBySIdType(mData.m_Type);
                mGridUI.mType.spriteName = MembersEnum.GetTypeSpriteNameByType(sType);
                mGridUI.mWork.text = "[c1c1c1]" + Str.L("职业：") + MembersEnum.GetNameLabelByType(sType);
                mGridUI.mLevel.text = "[c1c1c1]" + Str.L("等级：") + sData.Level;

                mMemberAttrBg.spriteName = "1_attrs_" + MembersEnum.GetAttrBgByQuality(mData.m_Quality);
            }

            //属性描述
            MembersDataPool sPool = MembersDataPool.Pool();
            // Current-level row fills the present stats; the level + 1 row fills the next stats
            // and its m_LevelUpExp sets the bar target. The top level has no next row: the bar
            // keeps the current row's m_LevelUpExp and the next stats keep their text.
            MemberPro sPro = sPool.GetMemberProData(mData.m_ProID, (int)sData.Level);
            if (sPro != null)
            {
                mAttr_1.text = sPro.m_Des1;
                mAttr_2.text = sPro.m_Des2;
            }
            MemberPro sNextPro = sPool.GetMemberProData(mData.m_ProID, (int)sData.Level + 1);
            if (sNextPro != null)
            {
                sPro = sNextPro;
                mNextAttrName.text = MembersEnum.GetColorNameByQuality(mData.m_Quality) + Str.L("下一级等级");
                mNextAttr_1.text = sPro.m_Des1;
                mNextAttr_2.text = sPro.m_Des2;
            }
            // Totals restart from the stored experience, e.g. Exp 40 with a target of 100 shows
            // 40/100 and a slider at 0.4.
            mExp = (int)sData.Exp;
            if (mSlider)
            {
                mUpExp = (int)sPro.m_LevelUpExp;
                mSlider.sliderValue = mExp * 1.0f / mUpExp;
                mSlider.GetComponentInChildren<UILabel>().text = mExp + "/" + mUpExp;
            }
            if (mRmbLabel)
            {
                mRmbLabel.text = "[c1c1c1]" + 0;
                // The cost total is reset only when the label exists.
                mRmb = 0;
            }
        }

        /// <summary>
        /// 显示会员强化界面
        /// </summary>
        /// <param name="sData"></param>
        /// <param name="mData"></param>
        public void Show(TCltMemberInfo sData, MemberData mData)
        {
            // Needs both the live and the static data; with either missing the screen stays as it
            // was.
            if (sData == null)
            {
                return;
            }
            if (mData == null)
            {
                return;
            }
            if (mCenter && !mCenter.activeSelf)
            {
                mCenter.SetActive(true);
            }
            // Order matters: the effect is hidden, the controls are wired or cleared, the id is
            // stored, the cost is requested, and the left panel sets sMemberSort before the right
            // list uses it.
            OnParticleEnable();
            if (mIsFirst)
            {
                InitFirst();
            }
            else
            {
                // Unchecks the quality boxes left over from the last open.
                ClearColorBtns();
            }
            mId = sData.Id;//保存，吞噬后还能刷新属性描述

            TellMeMoneyAskServer();
            UpdateLeftUI(sData, mData);
            UpdateRightUI();
        }

        /// <summary>
        /// 发送消息给服务器，发送选中的会员Id，返回每个会员可获得的经验
        /// </summary>
        void TellMeMoneyAskServer()
        {
            MessageObject msg = new MessageObject();
            // Asks for the cost of the member named in Id; here that is the target, and
            // UpdateGridCostMsg treats a reply carrying mId as the shared mCostMoney.
            TCM_MEMBER_DEVOUR_VALUE sSend = new TCM_MEMBER_DEVOUR_VALUE();
            msg.mCmd = (int)DepotCmd.MEMBER_CONSUME_COST;
            msg.mType = (int)MessageType.TYPE_MEMBER;
            msg.mObj = sSend;
            sSend.Id = mId;

            GameManager.SendMessage(SendType.Send_Depot, msg);
        }

        void ClearColorBtns()
        {
            // Resets the flags and hides the checkmarks without binding the callbacks again.
            for (int i = 0; i < 4; i++)
            {
                if (mColorBtns[i] != null)
                {
                    mColorBtns[i].mFlag = false;
                    Transform checkmark = mColorBtns[i].transform.FindChild("Checkmark");
                    if (checkmark != null)
                    {
                        checkmark.GetComponent<UISprite>().alpha = 0;
                    }
                }
            }
        }
        void ShowColorBtns()
        {
            // Gives each checkbox its index and callback; the count of four matches the mColorBtns
            // array size.
            for (int i = 0; i < 4; i++)
            {
                if (mColorBtns[i] != null)
                {
                    mColorBtns[i].mIndex = i;
                    mColorBtns[i].mFlag = false;
                    mColorBtns[i].onCheck = OnColorCheckBtn;
                    Transform checkmark = mColorBtns[i].transform.FindChild("Checkmark");
                    if (checkmark != null)
                    {
                        checkmark.GetComponent<UISprite>().alpha = 0;
                    }
                }
            }
        }
        void OnColorCheckBtn(int sIndex, bool flag)
        {
            // Shows or hides the checkmark, then selects or deselects all grids of the quality
            // that matches this index.
            Transform checkmark = mColorBtns[sIndex].transform.FindChild("Checkmark");
            if (flag)
            {
                checkmark.GetComponent<UISprite>().alpha = 1;
                ChooseTheSameQualityOrNot(string.Empty + sIndex, true);
            }
            else
            {
                checkmark.GetComponent<UISprite>().alpha = 0;
                ChooseTheSameQualityOrNot("" + sIndex, false);
            }
        }
        void ChooseTheSameQualityOrNot(string sType, bool sFlag)
        {
            // Loops over the list count and uses the same index into mGrids, selecting every
            // visible grid whose background equals the quality string and whose type sprite is not
            // the type-0 sprite.
            string sTypeName = MembersEnum.GetTypeSpriteNameByType(0);//武器会员不能批量选择
            MembersDataPool sPool = MembersDataPool.Pool();
            int sCount = sPool.sMemberItems.Count;
            for (int i = 0; i < sCount; i++)
            {
                if (mGrids[i].mGridBg.spriteName.Equals(sType)//品质一样
                    && mGrids[i].gameObject.activeSelf
                    && !mGrids[i].mType.spriteName.Equals(sTypeName))
                {
                    OnGridPress(mGrids[i].mIndex, sFlag);
                }
            }
        }
        MemberGridData GetUse()
        {
            // Reuses a pooled record reset to an empty id and -1 costs, or makes a new one with
            // zero costs; either way mCostRmb is below 1, so the first press asks the server for
            // its cost.
            MemberGridData sData = null;
            if (sDataPool.Count > 0)//
            {
                sData = sDataPool[0];
                sDataPool.RemoveAt(0);
                sData.mId = string.Empty;
                sData.mCostExp = -1;
                sData.mCostRmb = -1;
                return sData;
            }
            else
            {
                return new MemberGridData();
            }
        }
        void AddDataPool()
        {
            // Moves all cached records to the free list and empties the map, so costs cached
            // before a rebuild are dropped.
            foreach (MemberGridData sData in mGridDatas.Values)
            {
                sDataPool.Add(sData);
            }
            mGridDatas.Clear();
        }
        void ShowMembers(string sId)
        {
            AddDataPool();
            if (mGridPanel)
            {
                // Resets the scroll panel position and clipping to the top of the list.
                mGridPanel.transform.localPosition = new Vector3(-40f, 134f, -5f);
                mGridPanel.clipRange = new Vector4(150, -134, 450, 360);
            }
            MembersDataPool sPool = MembersDataPool.Pool();
            List<TCltMemberInfo> sDataList = sPool.sMemberItems;
            int sCount = sDataList.Count;
            int gridCount = mGrids.Count;
            // Clones mGrids[0] for each missing grid; when there are already enough grids, dCount
            // is zero or less and nothing is made. Grids are never destroyed here.
            int dCount = sCount - gridCount;
            int i = 0;
            int sRow = -120;
            int sCol = 150;
            int j = 0;
            int k = 0;
            for (i = 0; i < dCount; i++)
            {
                GameObject go = (GameObject)GameObject.Instantiate(mGrids[0].gameObject, Vector3.zero, Quaternion.identity);
                go.transform.parent = mGrids[0].transform.parent;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                go.transform.localEulerAngles = Vector3.zero;
                mGrids.Add(go.transform.GetComponent<MemberGridUI>());
                go.name = "" + (gridCount + i);
            }
            gridCount = mGrids.Count;

            TCltMemberInfo sStd1 = null;
            i = 0;
            k = 0;
            // Moves unselected members with the target's sort and quality 3 or more to the front,
            // with k counting them. For example, A (same sort, quality 4), B (other sort), C (same
            // sort, quality 3) becomes A, C, B with k = 2.
            for (i = 0; i < sCount && k < sCount; i++)
            {
                if (sDataList[i].Select)
                    continue;
                MemberData sData = sPool.GetData("" + sDataList[i].StdID);
                if (sData.m_MembersSort != sMemberSort)
                {
                    continue;
                }
                if (sData.m_Quality < 3)
                {
                    continue;
                }
                //swap
                sStd1 = sDataList[k];
                sDataList[k] = sDataList[i];
                sDataList[i] = sStd1;
                k++;
            }
            MemberData sData1 = null;
            i = 0;
            // Orders those first k entries by quality, highest first, swapping whenever a later
            // entry has a higher quality.
            for (; i < k - 1; i++)
            {
                sData1 = sPool.GetData("" + sDataList[i].StdID);
                j = i;
                for (; j < k; j++)
                {
                    MemberData sData2 = sPool.GetData("" + sDataList[j].StdID);
                    if (sData1.m_Quality < sData2.m_Quality)
                    {
                        sStd1 = sDataList[i];
                        sDataList[i] = sDataList[j];
                        sDataList[j] = sStd1;
                    }
                }
            }
            // List.Sort is not stable, so the final order of equal entries is not fixed.
            sDataList.Sort(new System.Comparison<TCltMemberInfo>(CompareByStd));
            i = 0;
            // Grid i is visible only when list entry i exists and is not a selected member.
            for (; i < gridCount; i++)//显示可见的
            {
                if (i < sCount)
                {
                    if (sDataList[i].Select)
                    {
                        mGrids[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        mGrids[i].gameObject.SetActive(true);
                    }
                }
                else
                {
                    mGrids[i].gameObject.SetActive(false);
                }
            }

            int eCol = 0;
            int eRow = 0;

            i = 0;
            // Lays out the visible grids three per row, 150 apart across and 120 down, with i
            // counting visible grids and k walking all grids. For example, five visible grids land
            // at (0,0), (150,0), (300,0), (0,-120) and (150,-120). Each grid's mIndex is set to k,
            // which ties it to list entry k.
            for (k = 0; i < sCount && k < sCount; k++)
            {
                if (!mGrids[k].gameObject.activeSelf)
                {
                    continue;
                }
                eCol = i % 3;
                if (i > 0 && eCol == 0)
                {
                    eRow++;
                }
                mGrids[k].name = "" + k;
                mGrids[k].transform.localPosition = new Vector3(eCol * sCol, eRow * sRow, 0);
                mGrids[k].mIndex = k;
                ShowGridMsg(mGrids[k], sDataList[k], sPool.GetData("" + sDataList[k].StdID), k);
                // Gives each shown member a blank cost record unless one is already in the map.
                if (!mGridDatas.ContainsKey(sDataList[k].Id))
                {
                    MemberGridData sData = GetUse();
                    sData.mId = sDataList[k].Id;
                    mGridDatas.Add(sData.mId, sData);
                }
                i++;
            }
        }
        int CompareByStd(TCltMemberInfo sStd1, TCltMemberInfo sStd2)
        {
            MembersDataPool sPool = MembersDataPool.Pool();
            MemberData sData1 = sPool.GetData("" + sStd1.StdID);
            MemberData sData2 = sPool.GetData("" + sStd2.StdID);
            // A same-sort member of quality 3 or more sorts ahead of one that is not; two of a kind
            // go on to the quality.
            bool sSame1 = sData1.m_MembersSort == sMemberSort && sData1.m_Quality >= 3;
            bool sSame2 = sData2.m_MembersSort == sMemberSort && sData2.m_Quality >= 3;
            if (sSame1 != sSame2)
            {
                return sSame1 ? -1 : 1;//同名武器会员置顶显示
            }
            // Within a group, higher quality comes first, e.g. 5 before 3; equal quality compares
            // as 0.
            if (sData1.m_Quality > sData2.m_Quality)
            {
                return -1;
            }
            if (sData1.m_Quality < sData2.m_Quality)
            {
                return 1;
            }
            return 0;
        }

        string GetName(string sName)
        {
            // Cuts the name at the larger of the first ASCII and the first full-width opening
            // bracket, e.g. "Tank(A)" becomes "Tank"; a bracket at index 0, or no bracket, leaves
            // the name whole.
            int sIndex1 = sName.IndexOf("(");
            int sIndex2 = sName.IndexOf("（");
            int sIndex = Mathf.Max(sIndex1, sIndex2);
            if (sIndex > 0)
            {
                sName = sName.Substring(0, sIndex);
            }
            return sName;
        }

        int IsTheSame(string sName1, string sName2)
        {
            string sStr1 = GetName(sName1);
            string sStr2 = GetName(sName2);
            // Orders by the hash codes of the trimmed names, so 0 means equal hashes and the order
            // carries no alphabetical meaning.
            if (sStr1.GetHashCode() > sStr2.GetHashCode())
            {
                return -1;
            }
            if (sStr1.GetHashCode() == sStr2.GetHashCode())
            {
                return 0;
            }
            return 1;
        }
        string sName = string.Empty;
        /// <summary>
        /// -1 until UpdateLeftUI has shown a target.
        /// </summary>
        int sMemberSort = -1;

        /// <summary>
        /// 显示会员的信息
        /// </summary>
        /// <param name="sGridUI">Grid初始化</param>
        /// <param name="mData"></param>
        /// <param name="sData"></param>
        void ShowGridMsg(MemberGridUI sGridUI, TCltMemberInfo mData, MemberData sData, int index)
        {
            // Does nothing unless both the static row and the live data are present.
            if (sData == null)
            {
                return;
            }
            if (mData == null)
            {
                return;
            }

            if (sGridUI)
            {
                sGridUI.mGridBg.spriteName = "" + sData.m_Quality;
                sGridUI.mGridIcon.spriteName = "Member" + sData.m_Icon;
                sGridUI.mGridIcon.MakePixelPerfect();
                sGridUI.mGridBg.MakePixelPerfect();
                if (sData.m_Quality > 0)
                {
                    sGridUI.mScore.spriteName = "" + MembersEnum.GetScoreByQuality(sData.m_Quality);
                    sGridUI.mScore.gameObject.SetActive(true);
                }
                else
                {
                    sGridUI.mScore.gameObject.SetActive(false);
                }
                int sType = MembersEnum.GetTypeBySIdType(sData.m_Type);
                sGridUI.mType.spriteName = MembersEnum.GetTypeSpriteNameByType(sType);
                // Makes sure the grid has a UIPressedId, then points it at this grid's list index
                // and starts it unselected.
                UIPressedId sPressedId = sGridUI.gameObject.GetComponent<UIPressedId>();
                if (sPressedId == null)
                {
                    sPressedId = sGridUI.gameObject.AddComponent<UIPressedId>();
                }
                sPressedId.mIndex = index;
                sPressedId.onPress = OnGridPress;
                sPressedId.mAddPast = false;
                sPressedId.mFlag = false;
                if (sGridUI)
                {
                    sGridUI.mSelect.gameObject.SetActive(false);
                }
                if(mData.AdvCount>0)
				{
					sGridUI.mName.text = MembersEnum.GetColorNameByQuality(sData.m_Quality)+ "+"+ mData.AdvCount + sData.m_Name;
				}
				else
				{
					sGridUI.mName.text = MembersEnum.GetColorNameByQuality(sData.m_Quality) + sData.m_Name;
				}
                sGridUI.mLevel.text =  MembersEnum.GetColorNameByQuality(sData.m_Quality) + "Lv." + mData.Level;
                // The same-sort marker uses the same rule as the sorting: target's sort and
                // quality 3 or more.
                if (sData.m_MembersSort == sMemberSort && sData.m_Quality >= 3)
                {
                    sGridUI.mSame.gameObject.SetActive(true);
                }
                else
                {
                    sGridUI.mSame.gameObject.SetActive(false);
                }
            }
        }
        Dictionary<uint, string> sTmpName = new Dictionary<uint, string>();
        /// <summary>
        /// Free list of MemberGridData records that GetUse takes from and AddDataPool refills.
        /// </summary>
        List<MemberGridData> sDataPool = new List<MemberGridData>();

        //选中某会员
        void OnGridPress(int sIndex, bool flag)
        {
            MembersDataPool sPool = MembersDataPool.Pool();
            string sId = null;
            MemberGridData sData = null;
            // sIndex is both a list index and a grid index, which relies on the ordering from
            // ShowMembers.
            sId = sPool.sMemberItems[sIndex].Id;
            sData = mGridDatas[sId] as MemberGridData;
            if (flag)
            {
                if (mGrids[sIndex].mSelect.gameObject.activeSelf)
                {
                    return;
                }
                // When no cost is cached yet, the grid is marked selected but the totals wait: the
                // request's reply reaches UpdateGridCostMsg, which adds them.
                if (sData.mCostRmb < 1)//该会员新的，发消息给服务器索要一次数据
                {
                    mGrids[sIndex].mSelect.gameObject.SetActive(true);
                    mGrids[sIndex].gameObject.GetComponent<UIPressedId>().mFlag = true;
                    mGrids[sIndex].gameObject.GetComponent<UIPressedId>().mAddPast = false;
                    MessageObject msg = new MessageObject();
                    TCM_MEMBER_DEVOUR_VALUE sSend = new TCM_MEMBER_DEVOUR_VALUE();
                    msg.mCmd = (int)DepotCmd.MEMBER_CONSUME_COST;
                    msg.mType = (int)MessageType.TYPE_MEMBER;
                    msg.mObj = sSend;
                    sSend.Id = sId;
                    GameManager.SendMessage(SendType.Send_Depot, msg);
                    return;
                }
                mGrids[sIndex].gameObject.GetComponent<UIPressedId>().mAddPast = true;
                mGrids[sIndex].gameObject.GetComponent<UIPressedId>().mFlag = true;
                mRmb += mCostMoney;
                mExp += sData.mCostExp;

                mGrids[sIndex].mSelect.gameObject.SetActive(true);
            }
            else
            {
                if (!mGrids[sIndex].mSelect.gameObject.activeSelf)
                {
                    return;
                }
                // Deselecting subtracts the same amounts and clamps at zero, e.g. a cost total of
                // 100 minus an mCostMoney of 120 gives -20, which becomes 0.
                mRmb -= mCostMoney;
                mExp -= sData.mCostExp;
                mRmb = Mathf.Max(mRmb, 0);
                mExp = Mathf.Max(mExp, 0);
                mGrids[sIndex].gameObject.GetComponent<UIPressedId>().mFlag = false;
                mGrids[sIndex].gameObject.GetComponent<UIPressedId>().mAddPast = false;
                mRmb = Mathf.Max(mRmb, 0);
                mGrids[sIndex].mSelect.gameObject.SetActive(false);
            }

            if (mRmbLabel)
            {
                mRmbLabel.text = "[c1c1c1]" + mRmb;
            }
            if (mSlider)
            {
                mSlider.sliderValue = mExp * 1.0f / mUpExp;
                mSlider.GetComponentInChildren<UILabel>().text = mExp + "/" + mUpExp;
            }
        }

        /// <summary>
        /// Cost for each consumed member, taken from the server reply for the target id; every
        /// selection adds this same amount to mRmb.
        /// </summary>
        int mCostMoney;
        /// <summary>
        /// 隐藏会员升级界面
        /// </summary>
        public void Hide()
        {
            // Only hides the panel; totals, grids and cached costs stay as they are until the next
            // Show.
            if (mCenter)
            {
                mCenter.SetActive(false);
            }
        }
        void OnDestroy()
        {
            // Clears the static handle so other code does not reach a destroyed component.
            mMainUI = null;
        }
    }
}
