using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// VIP 界面: holds the VIP screen's parts (the list, its item prefab, the yes/no prompt and
    /// the success effect) and its gold and diamond labels; the prompt's buttons answer VipUI.
    /// </summary>
    public class Vip : MonoBehaviour
    {
        public static Vip mVip = null;

        public VipUI mVipUI;
        public GameObject mVipItemPrefab;
        public PanelYesUI mPanelYesUI;
        public ParticleSystem m_VipSucSystem;
        public UILabel mGoldLabel;
        public UILabel mRmbLabel;

        void Awake()
        {
            mVip = this;
        }

        void OnDestroy()
        {
            if (mVip == this)
            {
                mVip = null;
            }
        }

        void OnEnable()
        {
            SetGold();
            SetRmb();
        }

        /// <summary>
        /// 成为 VIP 的确认框（Btn_Yes、Btn_No）交给 VipUI 的确认与取消。
        /// </summary>
        void Start()
        {
            if (mPanelYesUI == null || mVipUI == null)
            {
                return;
            }
            SetPressed(mPanelYesUI.transform.FindChild("Btn_Yes"), mVipUI.OnPressYes);
            SetPressed(mPanelYesUI.transform.FindChild("Btn_No"), mVipUI.OnPressNo);
        }

        private void SetPressed(Transform Button, UIPressed.Pressed OnPress)
        {
            if (Button == null)
            {
                return;
            }
            UIPressed lPressed = Button.GetComponent<UIPressed>();
            if (lPressed == null)
            {
                lPressed = Button.gameObject.AddComponent<UIPressed>();
            }
            lPressed.onPress = OnPress;
        }

        /// <summary>
        /// 金币: the player's silver.
        /// </summary>
        public void SetGold()
        {
            if (mGoldLabel != null && TankNetDataHolder.sPlayer != null)
            {
                mGoldLabel.text = TankNetDataHolder.sPlayer.Silver + string.Empty;
            }
        }

        /// <summary>
        /// 钻石: the player's gold.
        /// </summary>
        public void SetRmb()
        {
            if (mRmbLabel != null)
            {
                mRmbLabel.text = TankNetDataHolder.sGold + string.Empty;
            }
        }
    }
}
