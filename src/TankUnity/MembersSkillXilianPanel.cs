/*
 * Drives the skill wash screen for one member. Show stores the member and builds the top list,
 * with one pooled MembersSkillXilianItem per owned skill. An active item can claim the selection
 * and fill the bottom list with candidate skills from the member's skill pool. The selected skill
 * id and its base type live in public fields that items read and write while the lists are built.
 * Washing goes through ShowSecondConfirm, and ShowSkillRandomPanel later shows the result. Closing
 * hides the panel, reopens the members main UI and resets the selection to zero.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 洗练面板
    /// </summary>
    public class MembersSkillXilianPanel : MonoBehaviour
    {

        /// <summary>
        /// Set by the first instance to wake, and used by items and other screens to reach the
        /// panel.
        /// </summary>
        public static MembersSkillXilianPanel sMembersSkillXilianPanel;
        /// <summary>
        /// 洗炼总面板
        /// </summary>
        public GameObject mXilianPanel;
        /// <summary>
        ///  上部条目底盘 
        /// </summary>
        public GameObject mTopBase;

        /// <summary>
        /// 上部表格，自适应位置
        /// </summary>
        UITable mTopTable;

        /// <summary>
        /// 下部条目底盘
        /// </summary>
        public GameObject mBottomBase;

        UITable mBottomTable;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject mCloseButton;
        /// <summary>
        /// 二次确认面板，
        /// </summary>
        public GameObject mSecondPanel;
        MembersSkillXilianSecondConfirm mMembersSkillXilianSecondConfirm;

        /// <summary>
        /// 洗练特效面板
        /// </summary>
        public GameObject mSkillRandomPanel;
        MembersSkillRandomPanel mSkillRandom;


        /// <summary>
        /// The member whose skills are shown. Show and RefreshSkillList set it, and every list
        /// builder reads it.
        /// </summary>
        PROTO_MEMBER.TCltMemberInfo mCurrentSeletctMember;
        /// <summary>
        /// Pool for the top-list rows.
        /// </summary>
        GameObjectPool m_SkillItemPool;
        /// <summary>
        /// Pool for the bottom-list candidate rows.
        /// </summary>
        GameObjectPool m_SkillsItemPool;
        /// <summary>
        /// 上部的滚轮进度条
        /// </summary>
        public UIScrollBar mTopBar;
        /// <summary>
        /// 下部的滚轮进度条
        /// </summary>
        public UIScrollBar mBottomBar;



        /// <summary>
        /// 当前选择的是那个技能
        /// </summary>
        public uint mCurrentSelectSkillItemId;
        /// <summary>
        /// RefreshSelectedIdenfy writes this even for passive (type 0) clicks, while it changes the
        /// selected id only for non-zero types.
        /// </summary>
        public uint mCurrentSelectSkillBaseType;
        void Awake()
        {
            // A later instance does not replace the static reference, but it still fetches both
            // pools.
            if (null == sMembersSkillXilianPanel)
            {
                sMembersSkillXilianPanel = this;
            }
            m_SkillItemPool = PoolManager.Instance().GetPool(PoolIndex.NewMemebersXiLianSkillPool);
            m_SkillsItemPool = PoolManager.Instance().GetPool(PoolIndex.NewMemebersXiLianSkillsPool);

        }

        void OnDestroy()
        {
            // Releases the two row pools fetched in Awake.
            PoolManager.ReleaseSinglePool((int)PoolIndex.NewMemebersXiLianSkillPool);
            PoolManager.ReleaseSinglePool((int)PoolIndex.NewMemebersXiLianSkillsPool);
        }


        public void Show(PROTO_MEMBER.TCltMemberInfo tmember)
        {
            mCurrentSeletctMember = tmember;
            if (mXilianPanel)
            {
                mXilianPanel.SetActive(true);
            }
            // Show differs from RefreshSkillList only in that it also activates mXilianPanel.
            InitSkillList();
        }
        public void RefreshSkillList(PROTO_MEMBER.TCltMemberInfo data)
        {
            mCurrentSeletctMember = data;
            InitSkillList();
        }

        public void Hidden()
        {
            if (mXilianPanel)
            {
                mXilianPanel.SetActive(false);
            }
        }

        /// <summary>
        /// 展示二次确认面板
        /// </summary>
        public void ShowSecondConfirm(uint tSkillId, int price)
        {
            if (mSecondPanel)
            {
                mSecondPanel.SetActive(true);
            }
            // The component is fetched on first use and cached for later calls.
            if (null == mMembersSkillXilianSecondConfirm)
            {
                mMembersSkillXilianSecondConfirm = mSecondPanel.GetComponent<MembersSkillXilianSecondConfirm>();
            }

            // The member id comes from the member stored by Show or RefreshSkillList.
            mMembersSkillXilianSecondConfirm.Init(price, mCurrentSeletctMember.Id, tSkillId);
        }

        public void ShowSkillRandomPanel(PROTO_MEMBER.TSM_MEMBER_SKILL_WASH info)
        {
            mSkillRandomPanel.SetActive(true);
            // Fetched on first use and cached, as with the confirm component.
            if (null == mSkillRandom)
            {
                mSkillRandom = mSkillRandomPanel.GetComponent<MembersSkillRandomPanel>();
            }
            // The spin shows the candidates at the washed skill's level, as the change panel does.
            mSkillRandom.Init(info, (int)info.SkillLV);
        }


        public PROTO_MEMBER.TCltMemberInfo GetCurrentMemberInfo()
        {
            if (mCurrentSeletctMember!=null)
            {
                return mCurrentSeletctMember;
            }
            return null;
        }

        /// <summary>
        /// 刷新当面选中项目
        /// </summary>
        public void RefreshSelectedIdenfy(uint sId,uint type,uint tindex,uint level)
        {
            // Without a top list base there is nothing to highlight, so even the base type is left
            // unchanged.
            if (!mTopBase)
            {
                return;
            }
            // The type is recorded before the passive check, so clicking a passive skill changes
            // the base type while the selected id stays the same.
            mCurrentSelectSkillBaseType = type;
            if (type==0)
            {
                return;
            }
            mCurrentSelectSkillItemId = sId;

            // Every top row is revisited. The row for sId gets the highlighted background and
            // rebuilds the bottom list from tindex and level, and all other rows get the plain
            // background.
            for (int i = 0; i < mTopBase.transform.childCount; i++)
            {
                Transform mTran = mTopBase.transform.GetChild(i);
                if (mTran)
                {
                    MembersSkillXilianItem mMem = mTran.GetComponent<MembersSkillXilianItem>();
                    UISprite iBg = mTran.FindChild("Background").GetComponent<UISprite>();
                    if (mMem)
                    {
                        if (mMem.mSkillId==sId && iBg)
                        {
                            iBg.spriteName = "3_SkillResetItemBgUp";
                            InitSkillsList(tindex,level);
                        }
                        else
                        {
                            iBg.spriteName = "3_SkillResetItemBG";
                        }
                    }
                }
            }
        }

        public void InitSkillList()
        {
            // Nothing is built until a member with a skill list has been stored.
            if (mCurrentSeletctMember==null)
            {
                return;
            }

            if (mCurrentSeletctMember.Skills==null)
            {
                return;
            }
            
            if (null == mTopTable)
            {
                mTopTable = mTopBase.GetComponent<UITable>();
            } 
            // The scroll bar is reset to the start before rows are added.
            mTopBar.scrollValue = 0;
            for (int i = 0; i < mCurrentSeletctMember.Skills.Count; i++)
            {
                // One row per owned skill, named SillItem plus its index. Each row's Init may
                // claim the selection and build the bottom list.
                GameObject mTmp = m_SkillItemPool.NPop("ui/Member_UI/NewMemberSkillItem");
                if (mTmp)
                {
                    mTmp.transform.parent = mTopBase.transform;
                    mTmp.transform.localPosition = new Vector3(0, 0, -1);
                    mTmp.transform.localScale = UnityEngine.Vector3.one;
                    mTmp.name = "SillItem" + i;
                    MembersSkillXilianItem mXilianItem = mTmp.GetComponent<MembersSkillXilianItem>();
                    if (mXilianItem)
                    {
                        mXilianItem.Init(mCurrentSeletctMember.Skills[i]);
                    }
                    UIPanel mUIP = mTmp.GetComponent<UIPanel>();
                    if (mUIP)
                    {
                        GameObject.Destroy(mUIP); //先清理掉面板,防止遮罩问题
                    }
                }
            }
            m_SkillItemPool.NPut(-1);
            mTopTable.repositionNow = true;/*//初始化需要变换位置*/  
        }


        /// <summary>
        /// 判断刚刚洗练出来的技能 和当前以及之前保存的技能 ，有没有类型上的相同
        /// </summary>
        private bool GetSkillType(int type, int id)
        {
            // Decides whether a candidate skill, given by its type and mId, may be listed, by
            // walking the owned skills that have data. A candidate equal to
            // mCurrentSelectSkillItemId is allowed at once, and one whose mId is already owned is
            // rejected at once. Otherwise, any owned skill of the same type whose mId is not the
            // selected id marks the candidate rejected, but the walk goes on. Example: with owned
            // types 1 and 2 and neither mId selected, a type 2 candidate gives false and a type 3
            // candidate gives true.
            if (mCurrentSeletctMember==null)
            {
                return false;
            }
            if (mCurrentSeletctMember.Skills==null)
            {
                return false;
            }
            // Starts as allowed, so a member whose skills all lack data allows every candidate.
            bool b = true;
            for (int i = 0; i < mCurrentSeletctMember.Skills.Count; i++)
            {
                MemberSkillData data = MembersDataPool.Pool().GetSkillData((int)mCurrentSeletctMember.Skills[i].SkillID, (int)mCurrentSeletctMember.Skills[i].SkillLevel);
                if (data != null)
                {
                    // This check does not depend on the owned skill, so it takes effect on the
                    // first owned skill that has data.
                    if (id==(int)mCurrentSelectSkillItemId)
                    {
                        b=true;
                        return b;
                    }
                    else if (data.mId == id)
                    {
                        b=false;
                        return b;
                    }

                    if (data.mType == type && data.mId != (int)mCurrentSelectSkillItemId)
                    {
                        b = false;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// 初始化下部技能列表
        /// </summary>
        public void InitSkillsList(uint avcount,uint level)
        {
            // The member's MemberData is only checked to exist; none of its fields are read here.
            MemberData  mData= MembersDataPool.Pool().GetData(mCurrentSeletctMember.StdID.ToString());
            if (mData!=null)
            {
                mBottomBar.scrollValue = 0;
                // avcount picks the skill pool, and callers in this panel pass the skill's Index.
                // A result of -1 means no pool, and the bottom list is then left as it is.
                int skulet=MembersDataPool.Pool().GetMemberSkillKuId(mCurrentSeletctMember.StdID.ToString(), avcount);
                if (skulet!=-1)
                {
                    if (null == mBottomTable)
                    {
                        mBottomTable = mBottomBase.GetComponent<UITable>();
                    }
                    MemberSkillExtractData  data=MembersDataPool.Pool().GetMemberSkillFromSkillKu(skulet.ToString());
                    // If mSkillIds is null, nothing is built.
                    if (data!=null&&data.mSkillIds!=null)
                    {
                        for (int i = 0; i < data.mSkillIds.Count; i++)
                        {
                            // Each candidate is looked up at the given level. Ids with no data at
                            // that level are skipped, as are ids that GetSkillType rejects.
                            MemberSkillData mtmpdata = MembersDataPool.Pool().GetSkillData(data.mSkillIds[i], (int)level);
                            if (mtmpdata != null)
                            {    
                                if (GetSkillType(mtmpdata.mType,mtmpdata.mId)==false)
                                {
                                   continue;
                                }else
                                {
                                  GameObject mTmp = m_SkillsItemPool.NPop("ui/Member_UI/NewMemberSkillsItem");
                                    if (mTmp)
                                    {
                                        mTmp.transform.parent = mBottomBase.transform;
                                        mTmp.transform.localPosition = new Vector3(0, 0, -1);
                                        mTmp.transform.localScale = UnityEngine.Vector3.one;
                                        // Rows keep the candidate's index in their name, so the
                                        // numbering skips candidates that were left out.
                                        mTmp.name = "SillsItem" + i;
                                        MembersSkillsItem mItem = mTmp.GetComponent<MembersSkillsItem>();
                                        if (mItem)
                                        {
                                            mItem.Init(mtmpdata);
                                        }
                                        UIPanel mUIP = mTmp.GetComponent<UIPanel>();
                                        if (mUIP)
                                        {
                                            GameObject.Destroy(mUIP); //先清理掉面板,防止遮罩问题
                                        }
                                    }
                                }
                                
                            }
                        }
                        m_SkillsItemPool.NPut(-1);
                        // columns is set to the full candidate count, filtered ones included, so
                        // all shown rows sit on one line. For example, 6 candidates with 2
                        // rejected give 4 rows under 6 columns.
                        mBottomTable.columns=data.mSkillIds.Count;
                        mBottomTable.repositionNow = true;/*//初始化需要变换位置*/
                    }
                }
            }
        }

        // Use this for initialization
        void Start()
        {
            UIEventListener lis = UIEventListener.Get(mCloseButton);
            lis.onClick = OnClickClose;
        }
        // Update is called once per frame
        void Update()
        {

        }

        void OnClickClose(GameObject g)
        {
            // Hides the wash panel before reopening the members main UI.
            Hidden();
            if (MembersMainUI.mMainUI)
            {
                MembersMainUI.mMainUI.Show();//将主界面重新打开
            }
            
            //清理选中的状态
            mCurrentSelectSkillItemId = 0;
            // With both values back at zero, the next list build lets the first active skill claim
            // the selection.
            mCurrentSelectSkillBaseType = 0;
        }
    }
}
