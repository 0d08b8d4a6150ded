/*
 * Update messages drive each refresh: a research refresh keeps the last country when it carries
 * none, and a by-country message names one. Each refresh filters the tank table by country and
 * sorts it by level, then id. It lays pooled cards out one column per level, and GetStatus works
 * out each card's state from owned tanks, player resources and part levels. The chosen country is
 * kept in mCountry for later refreshes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研究树（研发所的 ResearchUIPanel）：按国家列出坦克表（DataManager.s_TankList）中的坦克，每辆一张
    /// 卡片（预设 ui/Research_ui/SearchTank 上的 OnSearchTankItem），按等级排成列，放在
    /// CenterAnchor/TopLeft/Content/Common/DPanel/Common 下，名字 Tank0、Tank1 ……。
    /// 国家 0、1、2 是 M、D、S 系的普通坦克，5 是金色（限时、活动）坦克；选过的国家记在
    /// GlobalConfig.Research_LastTime。卡片的状态：0 已拥有，1 可研发，2 待研发（前置坦克已有，
    /// 经验、金币或部件科技等级不够；金色坦克是研发等级不够），-1 未解锁（前置坦克都没有）。
    /// 金色坦克的卡片放在另一页 CenterAnchor/TopLeft/Content/GX 的 GXPanel 下；每次刷新只显示放卡片的那一页
    /// （页重新显示时，手柄版本页上的面板 CommonPanel、GXPanel 重新收集卡片）。
    /// </summary>
    public class OnResearchUIRefresh : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// This country value selects gold tanks whatever their m_TankContry is.
        /// </summary>
        public const int COUNTRY_GOLD = 5;

        //卡片的间距
        public const float ITEM_W = 190f;
        /// <summary>
        /// With ITEM_W 190 and ITEM_H 130, the third tank of the second level sits at (190, -260).
        /// </summary>
        public const float ITEM_H = 130f;

        //关闭研发所时进入新手引导第 10 步
        public bool isEnableGuideStep10 = false;

        /// <summary>
        /// Stays -1 until the first refresh; after that it holds the last country shown, reused
        /// when a refresh message carries no country.
        /// </summary>
        private int mCountry = -1;
        private GameObjectPool mPool;
        private Transform mItemParent;
        private Transform mCommonPage;
        private Transform mGoldPage;

        /// <summary>
        /// The paths are resolved once here; a missing node stays null, Refresh returns early
        /// without mItemParent, and SetPageActive skips null pages.
        /// </summary>
        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
            mPool = PoolManager.Instance().GetPool(PoolIndex.ResearchTankItemPool);
            mCommonPage = transform.FindChild("CenterAnchor/TopLeft/Content/Common");
            mGoldPage = transform.FindChild("CenterAnchor/TopLeft/Content/GX");
            mItemParent = transform.FindChild("CenterAnchor/TopLeft/Content/Common/DPanel/Common");
        }

        /// <summary>
        /// Unregisters so update messages stop reaching this panel, and releases the card pool it
        /// took in Awake.
        /// </summary>
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            PoolManager.ReleaseSinglePool(PoolIndex.ResearchTankItemPool);
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != MessageConst.GAME_DATA_UPDATE)
            {
                return;
            }
            if (Msg.mCmd == MessageConst.ROOM_RESEARCH_REFRESH)
            {
                //-1：保持当前选的国家
                int Country = Msg.mObj is int ? (int)Msg.mObj : -1;
                if (Country < 0)
                {
                    // Fallback order: the current country, then the value saved under
                    // Research_LastTime, then 0.
                    Country = mCountry >= 0 ? mCountry : PlayerPrefs.GetInt(GlobalConfig.Research_LastTime, 0);
                }
                Refresh(Country);
            }
            else if (Msg.mCmd == (int)GameMessageEvent.UI_Depot_Refresh_ByCountry)
            {
                // Precondition: mObj must be a boxed int here, because this branch has no fallback
                // like the refresh branch.
                Refresh((int)Msg.mObj);
            }
        }

        /// <summary>
        /// Gold tanks belong only to COUNTRY_GOLD whatever their m_TankContry is; normal tanks need
        /// a matching country.
        /// </summary>
        private bool IsCountry(DataResearchData Data, int Country)
        {
            if (Country == COUNTRY_GOLD)
            {
                return Data.m_IsGold != 0;
            }
            return Data.m_IsGold == 0 && Data.m_TankContry == Country;
        }

        /// <summary>
        /// A linear scan of the owned tanks by StdID, run for each card and for each of its front
        /// ids, so one refresh costs about cards times owned tanks.
        /// </summary>
        private static bool IsOwned(int StdId)
        {
            for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
            {
                if (TankNetDataHolder.sTanks[i].StdID == StdId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 卡片的状态：0 已拥有，1 可研发，2 待研发，-1 未解锁。
        /// </summary>
        private static int GetStatus(DataResearchData Data)
        {
            if (IsOwned(Data.m_TankId))
            {
                return 0;
            }
            // Front ids of 0 or less are empty slots. A tank with no fronts skips the lock, and
            // owning any one front is enough to unlock it.
            int[] Fronts = { Data.m_DevTankFrontId1, Data.m_DevTankFrontId2, Data.m_DevTankFrontId3, Data.m_DevTankFrontId4 };
            bool bHasFront = false;
            bool bFrontOwned = false;
            for (int i = 0; i < Fronts.Length; i++)
            {
                if (Fronts[i] > 0)
                {
                    bHasFront = true;
                    bFrontOwned |= IsOwned(Fronts[i]);
                }
            }
            if (bHasFront && !bFrontOwned)
            {
                return -1;
            }
            bool bEnough;
            if (Data.m_IsGold != 0)
            {
                bEnough = Data.m_TankJunXianLevel <= TankNetDataHolder.GetMaxTankLevel();
            }
            else
            {
                // Without player data the tank counts as not enough, which gives status 2.
                bEnough = TankNetDataHolder.sPlayer != null
                    && Data.m_DevTankConExp <= TankNetDataHolder.sPlayer.ResExp
                    && Data.m_DevTankConSilver <= TankNetDataHolder.sPlayer.Silver;
                //这种坦克的 6 个部位的科技都要到研发等级
                for (int i = Data.m_TankType * 6; bEnough && i < Data.m_TankType * 6 + 6; i++)
                {
                    // Parts are indexed from m_TankType * 6 through five more; for example, type 2
                    // checks sParts[12] to sParts[17], and a parts list shorter than that makes
                    // the tank not enough.
                    bEnough = TankNetDataHolder.sParts != null && i < TankNetDataHolder.sParts.Count
                        && TankNetDataHolder.sParts[i].level1 >= Data.m_DevTankLevel;
                }
            }
            return bEnough ? 1 : 2;
        }

        private void Refresh(int Country)
        {
            // mCountry is set before the early return, so a later refresh without a country still
            // uses this one.
            mCountry = Country;
            if (mItemParent == null || DataManager.s_TankList == null)
            {
                return;
            }
            List<DataResearchData> Tanks = new List<DataResearchData>();
            foreach (System.Collections.DictionaryEntry Entry in DataManager.s_TankList)
            {
                DataResearchData Data = Entry.Value as DataResearchData;
                if (Data != null && IsCountry(Data, Country))
                {
                    Tanks.Add(Data);
                }
            }
            // Gold tanks use the gold page only when it exists; otherwise they go on the common
            // page under mItemParent.
            Transform Page = Country == COUNTRY_GOLD && mGoldPage != null ? mGoldPage : mCommonPage;
            Transform Parent = Page == mGoldPage ? mGoldPage.FindChild("GXPanel") : mItemParent;
            SetPageActive(mCommonPage, false);
            SetPageActive(mGoldPage, false);
            // Sorting by level, then tank id, makes columns run by rising level and keeps the
            // order inside a column the same from one refresh to the next.
            Tanks.Sort((DataResearchData a, DataResearchData b) => a.m_TankLevel != b.m_TankLevel ? a.m_TankLevel - b.m_TankLevel : a.m_TankId - b.m_TankId);

            //同一等级的坦克排在一列
            int Column = -1;
            int Row = 0;
            // Starting at int.MinValue makes the first tank always open column 0, row 0.
            int Level = int.MinValue;
            for (int i = 0; i < Tanks.Count; i++)
            {
                if (Tanks[i].m_TankLevel != Level)
                {
                    Level = Tanks[i].m_TankLevel;
                    Column++;
                    Row = 0;
                }
                // Each card comes from mPool through NPop. Its name uses i, which counts across
                // all columns, so five tanks are named Tank0 to Tank4.
                GameObject Item = mPool.NPop("ui/Research_ui/SearchTank");
                Item.name = "Tank" + i;
                Item.transform.parent = Parent;
                // Sorted levels 1, 1, 2 give positions (0,0), (0,-130) and (190,0); z is -1 for
                // every card.
                Item.transform.localPosition = new Vector3(Column * ITEM_W, -Row * ITEM_H, -1);
                Item.transform.localScale = Vector3.one;
                Row++;
                OnSearchTankItem Card = Item.GetComponent<OnSearchTankItem>();
                if (Card != null)
                {
                    Card.Init(Tanks[i], GetStatus(Tanks[i]));
                }
            }
            mPool.NPut(-1);
            SetPageActive(Page, true);
        }

        private static void SetPageActive(Transform Page, bool bActive)
        {
            if (Page != null)
            {
                Page.gameObject.SetActive(bActive);
            }
        }
    }
}
