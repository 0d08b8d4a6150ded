/*
 * Moves the current tank through the selected list, shrinks the button while pressed, and shows
 * the switch buttons only when there is more than one tank to pick from.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 涂装界面左右两个换车按钮（m_Step -1 向前，1 向后）：在已选坦克中换当前坦克，
    /// 然后让涂装界面刷新列表。只有一辆已选坦克时两个按钮都不显示。
    /// </summary>
    public class OnClickCurTank : MonoBehaviour
    {
        public int m_Step = 1;
        public Vector3 mPressScale = new Vector3(0.9f, 0.9f, 1.0f);

        private Vector3 mScale = Vector3.one;
        private bool mPressed = false;

        /// <summary>
        /// 按当前的已选坦克数显示或隐藏同一界面上的所有换车按钮。
        /// </summary>
        public void ChangePanel()
        {
            bool bShow = TankNetDataHolder.sSelTanks != null && TankNetDataHolder.sSelTanks.Count > 1;
            // Includes inactive siblings, so hidden buttons can be shown again.
            OnClickCurTank[] Buttons = transform.parent.GetComponentsInChildren<OnClickCurTank>(true);
            for (int i = 0; i < Buttons.Length; i++)
            {
                Buttons[i].gameObject.SetActive(bShow);
            }
        }

        public void OnPress(bool isPressed)
        {
            // mPressed stops a repeated press from shrinking the button twice: a scale of 1
            // becomes 0.9 once and returns to 1 on release.
            if (isPressed && !mPressed)
            {
                mScale = transform.localScale;
                transform.localScale = Vector3.Scale(mScale, mPressScale);
            }
            else if (!isPressed && mPressed)
            {
                transform.localScale = mScale;
            }
            mPressed = isPressed;
        }

        public void OnClick()
        {
            OnPress(false);
            int Count = TankNetDataHolder.sSelTanks == null ? 0 : TankNetDataHolder.sSelTanks.Count;
            if (Count <= 1)
            {
                return;
            }
            // Adding Count keeps the value non-negative for a step of -1: with 3 tanks, index 0
            // goes to (0-1+3)%3 = 2, and index 2 with step 1 goes to 0.
            int Index = (TankNetDataHolder.GetCurTankIndex() + m_Step + Count) % Count;
            TankNetDataHolder.SetCurTankIndex(Index);
            DataManager.SetCurTank(1);
            DepotMessage.SendGameMessage((int)GameMessageEvent.UI_Paint_Item_Refresh);
        }
    }
}
