/*
 * A single live instance, reachable through sTaskUIPanel, polls in Update. It opens the task panel
 * once auto-show is armed, no other interface holds it back and the delay has run out. Opening
 * clears the flag, so the panel shows once per arming.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 任务界面的自动弹出：有新任务（小红点变多）时 SetAutoShow(true)；其他界面打开期间
    /// （SetOtherUIAutoShowCountJia / Jian 成对调用）不弹，最后一个关闭后再等 AUTO_SHOW_DELAY 秒弹出。
    /// </summary>
    public class TaskUIPanel : MonoBehaviour
    {
        public static TaskUIPanel sTaskUIPanel = null;

        public const float AUTO_SHOW_DELAY = 3.0f;

        private bool mAutoShow = false;
        private int mOtherUICount = 0;
        private float mWaitTime = 0.0f;
        /// <summary>
        /// Red-dot count seen at the last SetAutoShow call, used to tell a new task from a claimed
        /// one.
        /// </summary>
        private int mTaskCount = 0;

        void Awake()
        {
            sTaskUIPanel = this;
        }

        void OnDestroy()
        {
            if (sTaskUIPanel == this)
            {
                sTaskUIPanel = null;
            }
        }

        public void SetAutoShow(bool bAutoShow)
        {
            //小红点变少是玩家在任务界面上领了奖，不是有新任务：不再弹出
            int Count = TankNetDataHolder.sTaskCornertipsCount;
            bool bFewer = Count < mTaskCount;
            // The count is stored even when the call is ignored, so the next comparison is against
            // the latest value.
            mTaskCount = Count;
            if (bAutoShow && bFewer)
            {
                return;
            }
            mAutoShow = bAutoShow;
        }

        public void SetOtherUIAutoShowCountJia()
        {
            mOtherUICount++;
        }

        public void SetOtherUIAutoShowCountJian()
        {
            if (mOtherUICount > 0)
            {
                mOtherUICount--;
            }
            if (mOtherUICount == 0)
            {
                // The delay restarts whenever the count is 0 after this call, including a call
                // made when it was already 0, because the counter is never pushed below 0.
                mWaitTime = AUTO_SHOW_DELAY;
            }
        }

        void Update()
        {
            if (!mAutoShow || mOtherUICount > 0)
            {
                return;
            }
            // mWaitTime starts at 0, so if no Jian call came first, the panel opens on the first
            // eligible frame.
            if (mWaitTime > 0.0f)
            {
                mWaitTime -= Time.deltaTime;
                return;
            }
            mAutoShow = false;
            PanelUIController.GetUI().GoToPanelUI(PanelUI.TaskUIPanel_25, true);
        }
    }
}
