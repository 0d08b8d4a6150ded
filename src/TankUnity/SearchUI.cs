/*
 * Requests one page of corps from the depot server and rebuilds the rows when the reply comes
 * back. Every request path goes through SendSearch with a page number. The reply's page number,
 * not the requested one, becomes mPage. ShowCorps first calls ClearAll, then copies the reply into
 * mCorps, which SendJoin searches by the rank that other code sets on this component. Because
 * ClearAll resets rank to 0, a selection never carries over to a new page.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 搜索战队界面（战队界面 TeamSerach 上）。DepotFactionButton 的按钮发来本地消息：打开（337）、
    /// 搜索输入框 Input 中的名字（340）、加入排名为 rank 的战队（341）、上一页、下一页（343、344）；
    /// OnActiveFactionTable 的页签选全部或可加入的战队（345）。请求的一页战队（车库服务器 67/41、
    /// 67/48，DepotManager 交来 338、339）每个一行 SearchItem（ui/FightTeam/SearchItem），放在 Grid 下的
    /// mItems 中；ClearAll 清掉结果与选择。
    /// </summary>
    public class SearchUI : MonoBehaviour, IUIUpdate
    {
        public static SearchUI m_Search = null;

        /// <summary>
        /// Compared with CorpsInfo.rank in SendJoin. It is reset to 0 by ClearAll.
        /// </summary>
        public int rank = 0;
        public List<GameObject> mItems = new List<GameObject>();

        //0 全部战队，1 可加入的战队
        private int mType = 0;
        /// <summary>
        /// The page last reported by the server. Previous/next are computed from it: with mPage 3,
        /// the next page asks for 4, and mPage stays 3 until the reply arrives.
        /// </summary>
        private uint mPage = 1;
        /// <summary>
        /// Sent only with the all-corps request. It is emptied whenever the search is opened.
        /// </summary>
        private string mName = string.Empty;
        private List<PROTO_CORPS.CorpsInfo> mCorps = new List<PROTO_CORPS.CorpsInfo>();

        void Awake()
        {
            m_Search = this;
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            if (m_Search == this)
            {
                m_Search = null;
            }
        }

        /// <summary>
        /// Destroy only takes effect at the end of the frame, but the list is emptied now. The
        /// truth test skips entries that were already destroyed.
        /// </summary>
        public void ClearAll()
        {
            rank = 0;
            for (int i = 0; i < mItems.Count; i++)
            {
                if (mItems[i])
                {
                    Destroy(mItems[i]);
                }
            }
            mItems.Clear();
            mCorps.Clear();
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != (int)ProtoType.Game)
            {
                return;
            }
            switch (Msg.mCmd)
            {
                case (int)GameMessageEvent.UI_Faction_Search_Open:
                    mName = string.Empty;
                    SendSearch(1);
                    break;
                case (int)GameMessageEvent.UI_Faction_Search_SendMsg_Search:
                    // A child named Input with a UIInput is required, otherwise this throws
                    // NullReferenceException. Surrounding spaces are trimmed before searching.
                    UIInput lInput = transform.FindChild("Input").GetComponent<UIInput>();
                    mName = lInput.text.Trim();
                    SendSearch(1);
                    break;
                case (int)GameMessageEvent.UI_Faction_SearchLastPage:
                    // Never asks for page 0. There is no upper bound for the next page, so the
                    // server's reply decides what is shown.
                    if (mPage > 1)
                    {
                        SendSearch(mPage - 1);
                    }
                    break;
                case (int)GameMessageEvent.UI_Faction_SearchNextPage:
                    SendSearch(mPage + 1);
                    break;
                case (int)GameMessageEvent.UI_Faction_SendMsg_Type:
                    // mObj must be a boxed int. Any value other than 0 selects the can-join list.
                    mType = (int)Msg.mObj;
                    SendSearch(1);
                    break;
                case (int)GameMessageEvent.UI_Faction_Search_Refresh:
                    PROTO_CORPS.TSM_CORPS_COMMOND_CORPS_LIST lList = (PROTO_CORPS.TSM_CORPS_COMMOND_CORPS_LIST)Msg.mObj;
                    // Only the all-corps list displays ranks on its rows.
                    ShowCorps(lList.page, lList.corps, true);
                    break;
                case (int)GameMessageEvent.UI_Faction_Search_RefreshCANJOIN:
                    PROTO_CORPS.TSM_CORPS_COMMOND_CORPS_LIST_CANJOIN lCanJoin = (PROTO_CORPS.TSM_CORPS_COMMOND_CORPS_LIST_CANJOIN)Msg.mObj;
                    ShowCorps(lCanJoin.page, lCanJoin.corps, false);
                    break;
                case (int)GameMessageEvent.UI_Faction_Search_SendMsg_Join:
                    SendJoin();
                    break;
            }
        }

        /// <summary>
        /// 请求一页战队：全部（可带名字）或可加入的。
        /// </summary>
        private void SendSearch(uint Page)
        {
            MessageObject lMsg = new MessageObject();
            lMsg.mType = (int)eGameMessageType.PROTO_TYPE_CORPS;
            // Command 10 carries the page and the name; command 17 carries only the page.
            if (mType == 0)
            {
                PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST lList = new PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST();
                lList.page = Page;
                lList.name = mName;
                lMsg.mCmd = 10;
                lMsg.mObj = lList;
            }
            else
            {
                PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST_CANJOIN lCanJoin = new PROTO_CORPS.TCM_CORPS_COMMOND_CORPS_LIST_CANJOIN();
                lCanJoin.page = Page;
                lMsg.mCmd = 17;
                lMsg.mObj = lCanJoin;
            }
            GameManager.SendMessage(SendType.Send_Depot, lMsg);
        }

        private void ShowCorps(uint Page, List<PROTO_CORPS.CorpsInfo> Corps, bool DisplayRank)
        {
            // Clearing first removes the old rows and selection before the new page is stored.
            ClearAll();
            mPage = Page;
            mCorps.AddRange(Corps);
            Transform lGrid = transform.FindChild("Grid");
            // The prefab is loaded again on every refresh. Rows are named SearchItem0, SearchItem1
            // and so on, in reply order.
            GameObject lPrefab = ResourceManager.LoadResource<GameObject>("ui/FightTeam/SearchItem");
            for (int i = 0; i < Corps.Count; i++)
            {
                GameObject lItem = NGUITools.AddChild(lGrid.gameObject, lPrefab);
                lItem.name = "SearchItem" + i;
                lItem.GetComponent<SearchItem>().Init(Corps[i], DisplayRank);
                mItems.Add(lItem);
            }
            UIGrid lUIGrid = lGrid.GetComponent<UIGrid>();
            if (lUIGrid != null)
            {
                // The grid lays out the new rows on its next update.
                lUIGrid.repositionNow = true;
            }
        }

        /// <summary>
        /// 申请加入排名为 rank 的战队（这一页中的）。
        /// </summary>
        private void SendJoin()
        {
            // Only the first corps with a matching rank gets the apply request (command 11). If
            // none matches, nothing is sent.
            for (int i = 0; i < mCorps.Count; i++)
            {
                if (mCorps[i].rank == rank)
                {
                    PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY lApply = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY();
                    lApply.id = mCorps[i].id;
                    GameManager.SendMessage(SendType.Send_Depot, new MessageObject((int)eGameMessageType.PROTO_TYPE_CORPS, 11, lApply));
                    return;
                }
            }
        }
    }
}
