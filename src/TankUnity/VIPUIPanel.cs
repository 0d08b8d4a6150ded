/*
 * Opens, closes or pages the VIP panel in answer to VIP game-data messages, and registers its
 * child VIP views each time it is shown. Opening and closing go through VipOpenUI.mIns when it
 * exists and otherwise toggle this object. mActivityAwardDetail is static, so it is shared by
 * every instance and cleared when any one of them is destroyed.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// VIP 面板（VipOpenUI.mCenter）。OnClickVipBtn 的按钮只发游戏消息：打开 331（主界面的 335 由
    /// DepotUIDataUpdate 转来）、关闭 332、VIP 特权左翻 333、右翻 334。面板关着也要收到打开的消息，
    /// 所以它在 Awake 注册、销毁时才注销。面板里的 VipUI 和补满/升级对话框 VipUpGradeUI 自己只注销，
    /// 面板显示时由这里注册（自己的打开消息，或手柄版活动界面的 VIP 页签显示它）。
    /// mActivityAwardDetail 是面板中奖励物品的详细（OnClickVipBtn 的 Close 关它）。
    /// </summary>
    public class VIPUIPanel : MonoBehaviour, IUIUpdate
    {
        public static ActivityAwardDetail mActivityAwardDetail = null;

        public GameObject mDetailPanel;

        //VipUI 的等级卡片：一张 400 宽，一次看到两张，第一张看到的是 0 到 4 张（VIP1 到 VIP5）
        private const int CARD_WIDTH = 400;
        private const int MAX_FIRST_CARD = 4;

        void Awake()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            mActivityAwardDetail = null;
        }

        void OnEnable()
        {
            OpenVIPUI(false);
        }

        /// <summary>
        /// 显示面板里的 VIP 界面；bShowDetail 为 false 时奖励详细关着。
        /// </summary>
        public void OpenVIPUI(bool bShowDetail)
        {
            VipUI[] lVipUIs = GetComponentsInChildren<VipUI>(true);
            for (int i = 0; i < lVipUIs.Length; i++)
            {
                // The true argument includes inactive children, so views hidden at this moment are
                // registered too.
                GameManager.RegisterUIUpdateObserver(lVipUIs[i]);
            }
            VipUpGradeUI[] lUpGradeUIs = GetComponentsInChildren<VipUpGradeUI>(true);
            for (int i = 0; i < lUpGradeUIs.Length; i++)
            {
                GameManager.RegisterUIUpdateObserver(lUpGradeUIs[i]);
            }
            // The detail component is looked up once and then kept in the static field until a
            // panel is destroyed.
            if (mActivityAwardDetail == null && mDetailPanel != null)
            {
                mActivityAwardDetail = mDetailPanel.GetComponent<ActivityAwardDetail>();
            }
            if (mDetailPanel != null)
            {
                mDetailPanel.SetActive(bShowDetail);
            }
        }

        private void Open()
        {
            if (VipOpenUI.mIns != null)
            {
                VipOpenUI.mIns.Show();
            }
            else
            {
                // OnEnable already runs OpenVIPUI(false) when the object becomes active. The
                // explicit call covers the case where it was active already, in which case
                // OnEnable does not run again.
                gameObject.SetActive(true);
                OpenVIPUI(false);
            }
        }

        private void Close()
        {
            if (VipOpenUI.mIns != null)
            {
                VipOpenUI.mIns.Hiden();
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 把 VipUI 的等级卡片左右移一张（VipUI 打开时把玩家的等级放在第一张）。
        /// </summary>
        private void MoveCards(int nStep)
        {
            if (Vip.mVip == null || Vip.mVip.mVipUI == null)
            {
                return;
            }
            Transform lTrans = Vip.mVip.mVipUI.transform.FindChild("2_Panel/2_Panel/2_Panel");
            if (lTrans == null)
            {
                return;
            }
            // The first visible card is read back from the x offset, so no index is stored. For
            // example, at x = -800, -(-800)/400 = 2; a right move gives 3, and the result is
            // clamped to 0..4.
            int nFirst = Mathf.Clamp(Mathf.RoundToInt(-lTrans.localPosition.x / CARD_WIDTH) + nStep, 0, MAX_FIRST_CARD);
            lTrans.localPosition = new Vector3(-nFirst * CARD_WIDTH, lTrans.localPosition.y, lTrans.localPosition.z);
            UIPanel lPanel = lTrans.GetComponent<UIPanel>();
            if (lPanel != null)
            {
                // The clip centre moves by the same amount the content moved, offset by half a
                // card. First card 3 puts the content at -1200 and the centre at 3*400+200 = 1400,
                // so the clipped window stays put on screen over the shifted cards.
                lPanel.clipRange = new Vector4(nFirst * CARD_WIDTH + CARD_WIDTH / 2, lPanel.clipRange.y, lPanel.clipRange.z, lPanel.clipRange.w);
            }
        }

        public void UpdateUI(MessageObject Msg)
        {
            // Only GAME_DATA_UPDATE messages are handled, so the VIP commands arriving with any
            // other type are ignored.
            if (Msg.mType != MessageConst.GAME_DATA_UPDATE)
            {
                return;
            }
            switch (Msg.mCmd)
            {
                case (int)GameMessageEvent.UI_VIP_Open:
                    Open();
                    break;
                case (int)GameMessageEvent.UI_VIP_Close:
                    Close();
                    break;
                case (int)GameMessageEvent.UI_VIP_LeftMove:
                    MoveCards(-1);
                    break;
                case (int)GameMessageEvent.UI_VIP_RightMove:
                    MoveCards(1);
                    break;
            }
        }
    }
}
