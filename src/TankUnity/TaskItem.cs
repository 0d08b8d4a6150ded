/*
 * Fills one task row from a task record and returns how tall it ended up, so rows of different
 * heights can be stacked. Awake caches the child widgets by name. Init then sets the texts and
 * icon, shows either the award button or the done mark from the draw status, and lays the award
 * icons out in a row taken from the shared pool.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 任务列表的一行（OnTaskUIRefresh 从 ui/Task_UI/taskItem 取出）：标题、说明、奖励（放在
    /// Content/TaskAwardItem 下，从共用的奖励池取）、可领取时的领奖按钮和已领取的标记。
    /// </summary>
    public class TaskItem : MonoBehaviour
    {
        //说明最多的行数，少一行整行矮 ROW_HIGH
        public const int MAX_ROW = 3;
        public const int ROW_HIGH = 20;
        /// <summary>
        /// Height of a row whose description fills all MAX_ROW lines.
        /// </summary>
        public const int ITEM_HIGH = 228;
        private const int DESC_WIDTH = 600;
        private const int DESC_SIZE = 18;
        /// <summary>
        /// Horizontal spacing between award icons; award i is placed at x = i * 100.
        /// </summary>
        private const float AWARD_OFFSET = 100;

        public uint mId;
        //比最多的行数少几行（手柄的高亮框按它缩短）
        public int tRow;

        private UILabel mTitle;
        private UISprite mIcon;
        private GameObject mGetAwardButton;
        private UILabel mDesc;
        private UISprite mDone;
        private Transform mAwardBase;

        void Awake()
        {
            Transform title = transform.FindChild("Title");
            // Every child is looked up without a null check, so the prefab must contain all of
            // them or Awake throws.
            mTitle = title.FindChild("Name").GetComponent<UILabel>();
            mIcon = title.FindChild("Icon").GetComponent<UISprite>();
            mGetAwardButton = title.FindChild("GetAwardButton").gameObject;
            Transform content = transform.FindChild("Content");
            mDesc = content.FindChild("Desc").GetComponent<UILabel>();
            mDone = content.FindChild("TaskDone").GetComponent<UISprite>();
            mAwardBase = content.FindChild("TaskAwardItem");
        }

        /// <summary>
        /// 填这一行，返回它的高度。
        /// </summary>
        public int Init(PROTO_TASK_INFO.TaskInfo info, uint imgid, uint type)
        {
            mId = info.id;
            mTitle.text = info.title;
            // The sprite name is built from the image id; for example, imgid 2 gives TaskType2.
            mIcon.spriteName = "TaskType" + imgid;
            mDesc.text = info.desc;

            //只有完成了还没领的任务能领奖
            mGetAwardButton.SetActive(info.drawstatus == (uint)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW);
            OnClickTaskGetAward get = mGetAwardButton.GetComponent<OnClickTaskGetAward>();
            if (get)
            {
                // The award button gets the task id so that its click claims this task.
                get.m_TaskID = info.id;
            }
            mDone.enabled = info.drawstatus == (uint)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED;

            for (int i = 0; i < info.vecaward.Count; i++)
            {
                GameObject award = OnTaskUIRefresh.m_TaskAwardItemPool.NPop("ui/Task_UI/taskAwardItem", 0);
                award.transform.parent = mAwardBase;
                award.name = "TaskAwardItem" + i;
                award.transform.localPosition = new Vector3(i * AWARD_OFFSET, 0, -1);
                award.transform.localScale = Vector3.one;
                award.GetComponent<TaskAwardItem>().Init(info.vecaward[i].itemid, info.vecaward[i].itemcount, info.vecaward[i].type);
            }

            // The description's line count at width 600 and size 18 is capped at 3, and tRow is
            // how many lines short of 3 it is. For example, one line gives tRow 2 and a height of
            // 228 - 2 * 20 = 188, while three or more lines give 228.
            tRow = MAX_ROW - Mathf.Min(mDesc.GetRow(DESC_WIDTH, DESC_SIZE), MAX_ROW);
            return ITEM_HIGH - tRow * ROW_HIGH;
        }
    }
}
