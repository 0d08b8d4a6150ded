/*
 * Switches the research screen between three child pages found by name under this object and
 * remembers which one is shown in mUIIndex. Show is the way in: it records the index, activates
 * the object, calls ShowPage to turn on exactly one page, then sends that page its refresh
 * message. Pages 1 and 2 read the shared static sData. Hiden clears the index, deactivates the
 * object and brings the main UI back. UpdateUI calls Show(0) only while the object is active and
 * no page has been chosen. ShowPage always closes the tank view panel, so opening it with
 * ShowUIPanel lasts only until the next page switch.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发所（"UI Root (2D)/Camera/ResearchUINew"）：三页 ResearchUIPanel（研究树，0）、TankInfoDevUIPanel
    /// （研发面板，1）、TankInfoUIPanel（坦克信息与车库，2），每次显示一页，并把该页要显示的坦克交给它
    /// （本地消息：研究树刷新、UI_Depot_Refresh_TankDev 带 sData、UI_Depot_Refresh_TankInfo 带战车ID）。
    /// 查看按钮打开 m_TankViewUI，在那里单独显示一辆坦克。
    /// 别的界面打开研发所并刷新研究树（战报的返回按钮 OnClickZhanBaoOpenPanel）时还没有显示哪一页，就显示研究树。
    /// </summary>
    public class ResearchUI : MonoBehaviour, IUIUpdate
    {
        /// <summary>
        /// Set in Awake. OnDestroy clears it only if it still points to this instance, so
        /// destroying an older copy cannot null out a newer one.
        /// </summary>
        public static ResearchUI sResearchUI = null;

        //研究树上点中的坦克
        public static TankItemData sData;

        //当前显示的页，-1 表示研发所没有打开
        public int mUIIndex = -1;

        //车位已满：车库中的坦克显示“放入”提示
        public bool isShowPutTips = false;

        //查看坦克：面板、显示坦克的贴图与坦克的摄像机所在的物体
        public GameObject m_TankViewUI;
        public UITexture m_TankViewTexture;
        /// <summary>
        /// SetCurTank searches the children of this object for the RenderTank whose texture is
        /// shown.
        /// </summary>
        public GameObject m_TankViewTank;

        /// <summary>
        /// The position in this array is the page index used by Show, Hiden and mUIIndex.
        /// Reordering it changes which page each index opens.
        /// </summary>
        private static readonly string[] PAGE_NAMES = { "ResearchUIPanel", "TankInfoDevUIPanel", "TankInfoUIPanel" };

        /// <summary>
        /// Registration here is paired with the unregister in OnDestroy, so the observer list never
        /// keeps a destroyed object.
        /// </summary>
        void Awake()
        {
            sResearchUI = this;
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            if (sResearchUI == this)
            {
                sResearchUI = null;
            }
        }

        /// <summary>
        /// The mUIIndex &lt; 0 test means only the first refresh after the screen is opened without
        /// a page picks page 0. Show then sets mUIIndex to 0, so later refreshes do not switch away
        /// from whatever page is showing.
        /// </summary>
        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == MessageConst.GAME_DATA_UPDATE && Msg.mCmd == MessageConst.ROOM_RESEARCH_REFRESH
                && mUIIndex < 0 && gameObject.activeInHierarchy)
            {
                Show(0);
            }
        }

        /// <summary>
        /// Only the page whose index matches is activated, so an index outside 0–2 (such as -1)
        /// hides all three. A missing child is skipped rather than failing.
        /// </summary>
        private void ShowPage(int index)
        {
            for (int i = 0; i < PAGE_NAMES.Length; i++)
            {
                Transform Page = transform.FindChild(PAGE_NAMES[i]);
                if (Page != null)
                {
                    Page.gameObject.SetActive(i == index);
                }
            }
            if (m_TankViewUI)
            {
                m_TankViewUI.SetActive(false);
            }
        }

        /// <summary>
        /// 显示第 index 页；index 小于 0 时回到关闭前显示的页（其他面板盖住研发所之后）。
        /// </summary>
        public void Show(int index)
        {
            // Example: mUIIndex = 2 and Show(-1) reopens page 2. After Hiden has set mUIIndex to
            // -1, Show(-1) opens page 0.
            if (index < 0)
            {
                index = mUIIndex < 0 ? 0 : mUIIndex;
            }
            // mUIIndex is stored before the object is activated, so UpdateUI's mUIIndex < 0 test
            // already fails during and after this call. An index above 2 is stored but activates
            // no page and sends nothing.
            mUIIndex = index;
            gameObject.SetActive(true);
            ShowPage(index);
            switch (index)
            {
                case 0:
                    DepotMessage.OnResearchUIRefresh(-1);
                    break;
                case 1:
                    // Pages 1 and 2 use the static sData. Page 2 reads sData.id directly, so sData
                    // must be set before Show(2), otherwise this throws NullReferenceException.
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Refresh_TankDev, sData);
                    break;
                case 2:
                    DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Depot_Refresh_TankInfo, sData.id);
                    break;
            }
        }

        /// <summary>
        /// 关闭研发所，回到主界面；下次打开时显示第 index 页。
        /// </summary>
        public void Hiden(int index)
        {
            // The page named by index is left active inside the deactivated object, so
            // reactivating the object without going through Show shows that page. Show(-1) still
            // falls back to page 0, because mUIIndex is now -1.
            mUIIndex = -1;
            ShowPage(index);
            gameObject.SetActive(false);
            if (MainUI.s_MainUI != null)
            {
                MainUI.s_MainUI.Show();
            }
        }

        //打开查看坦克的面板
        public void ShowUIPanel()
        {
            if (m_TankViewUI)
            {
                m_TankViewUI.SetActive(true);
            }
        }

        //查看面板中显示的坦克（模型ID、外观是否金色）
        public void SetCurTank(int modelId, int isOuterGold)
        {
            // Returns without doing anything when either inspector reference is unassigned.
            if (!m_TankViewTexture || !m_TankViewTank)
            {
                return;
            }
            // modelId is cast to uint, so a negative id wraps around (-1 becomes 4294967295).
            // isOuterGold is passed through unchanged.
            DataManager.SetResearchShowTank(m_TankViewTexture.transform, m_TankViewTank, (uint)modelId, isOuterGold);
            RenderTank Render = m_TankViewTank.GetComponentInChildren<RenderTank>();
            // The view texture is taken from the RenderTank that SetResearchShowTank placed under
            // m_TankViewTank. If none is found, the texture is left as it was.
            if (Render != null)
            {
                m_TankViewTexture.mainTexture = Render.GetTexture();
                Render.isShow = true;
            }
        }
    }
}
