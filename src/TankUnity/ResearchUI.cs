using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研究所：三页——研发列表（0）、未拥有的坦克的研发详细（1，研发列表中点中的坦克 sData）、
    /// 拥有的坦克的详细（2）。它挂在一直显示的物体上，页是它下面的面板：Show(页) 只显示这一页，
    /// Show(-1) 再显示上次的一页（从研究所打开的购买面板关闭时）；Hiden 关掉所有页并回到主界面。
    /// 详细页的"查看"按钮用 ShowUIPanel 打开坦克大图，SetCurTank 把坦克模型放进去。
    /// </summary>
    public class ResearchUI : MonoBehaviour
    {
        public static ResearchUI sResearchUI = null;
        //研发列表中点中的坦克（OnSearchTankItem 写），研发详细页显示它
        public static TankItemData sData;

        public GameObject mResearchPanel;
        public GameObject mTankInfoDevPanel;
        public GameObject mTankInfoPanel;
        //坦克大图：模型放在 mShowTank 下，贴图是 mTexture
        public GameObject mUIPanel;
        public GameObject mShowTank;
        public GameObject mTexture;

        //显示着的页，没有时 -1
        public int mUIIndex = -1;
        //研发详细打开着还没有放进车库的坦克时，车库格子上显示"放入"提示
        public bool isShowPutTips = false;

        //研发详细页收到的坦克（OnTankInfoDevUIRefresh 的 1002/81）
        private const int UPDATE_DEV_TANK = 81;

        void Awake()
        {
            sResearchUI = this;
        }

        void OnDestroy()
        {
            if (sResearchUI == this)
            {
                sResearchUI = null;
            }
        }

        private GameObject GetPanel(int Index)
        {
            switch (Index)
            {
                case 0: return mResearchPanel;
                case 1: return mTankInfoDevPanel;
                case 2: return mTankInfoPanel;
            }
            return null;
        }

        public void Show(int Index)
        {
            if (Index >= 0)
            {
                mUIIndex = Index;
            }
            for (int i = 0; i < 3; i++)
            {
                GameObject Panel = GetPanel(i);
                if (Panel != null)
                {
                    Panel.SetActive(i == mUIIndex);
                }
            }
            if (mUIIndex == 1)
            {
                DepotMessage.SendGameMessage(UPDATE_DEV_TANK, sData);
            }
        }

        /// <summary>
        /// 关掉研究所；Type 0 回到主界面。
        /// </summary>
        public void Hiden(int Type)
        {
            for (int i = 0; i < 3; i++)
            {
                GameObject Panel = GetPanel(i);
                if (Panel != null)
                {
                    Panel.SetActive(false);
                }
            }
            if (mUIPanel != null)
            {
                mUIPanel.SetActive(false);
            }
            mUIIndex = -1;
            if (Type == 0 && MainUI.s_MainUI != null)
            {
                MainUI.s_MainUI.Show();
            }
        }

        public void ShowUIPanel()
        {
            if (mUIPanel != null)
            {
                mUIPanel.SetActive(true);
            }
        }

        public void SetCurTank(int TankModelId, int IsOuterGold)
        {
            if (mShowTank == null || mTexture == null)
            {
                return;
            }
            DataManager.SetResearchShowTank(mTexture.transform, mShowTank, (uint)TankModelId, IsOuterGold);
        }
    }
}
