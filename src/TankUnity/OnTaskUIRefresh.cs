/*
 * Builds and maintains the task panel, reached through GameManager's UI observer list. When a task
 * message arrives it flattens TankNetDataHolder.sTaskType into type/info pairs, lights the tab
 * flags and keeps only the tasks of the tab chosen by bottonIndex, in a fixed status order. It
 * then stacks pooled task items vertically and records each item's scroll thresholds in
 * InitSubPanel. From then on, Update uses those thresholds every frame to shift each item's award
 * strip clip and toggle its claim effect as the outer list scrolls. Draw replies mark one item as
 * claimed, and a rise in the player's Level replays the Junxian particle effect.
 */
using PMessage;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 任务 监听消息类   打开关闭任务ui并刷新
    /// </summary>
    public class OnTaskUIRefresh : MonoBehaviour,IUIUpdate
    {

        //Panel框架子物体 任务列表父物体
        public GameObject m_TaskBaseObject = null;
        /// <summary>
        /// Shown and played by StartJunxianEffect when the player's Level rises, then stopped and
        /// hidden by StopJunxianEffect when the panel is disabled.
        /// </summary>
        public ParticleSystem m_JunxianSystem;

        //对象池
        private GameObjectPool m_TaskItemPool;
        /// <summary>
        /// Static so code outside this instance can reach the award item pool; it is nulled again
        /// in OnDestroy.
        /// </summary>
        public static GameObjectPool m_TaskAwardItemPool;

        //子物体位置 先获取然后比对
        private GameObject m_TaskItemPanle;
        /// <summary>
        /// The outer list panel's current clipRange.y, refreshed each frame by CheckSubPanel and
        /// CheckParticle and compared against the per-item thresholds.
        /// </summary>
        private float m_CenterHigh;
        /// <summary>
        /// Width of the band in which an award strip's clip offset follows the scroll; outside the
        /// band the offset is clamped to -100 or +100.
        /// </summary>
        private const float m_baseBGHigh = 100;    //放大界限
        private const float m_baseParticleHigh = 40;    //放大界限
        /// <summary>
        /// Height of the outer clip area (clipRange.w), captured in InitSubPanel; half of it
        /// converts item positions into clip offsets.
        /// </summary>
        private float m_CenterSizeHigh;              //ui可视面积
        /// <summary>
        /// Per-item upper and lower scroll thresholds for the award strip, indexed in the same
        /// order as the TaskItem1000x children.
        /// </summary>
        private float[] m_TaskItemHighOffsetUp;
        private float[] m_TaskItemHighOffsetDown;
        private Transform m_TaskItem;
        /// <summary>
        /// Each entry is an item's award strip, which carries its own UIPanel and UIDraggablePanel
        /// that CheckSubPanel adjusts.
        /// </summary>
        private Transform[] m_TaskWard;
        private Transform m_TaskWardItem;
        private Transform m_baseBG;
        private UIPanel m_UIPanelObject;
        /// <summary>
        /// Scratch copy of a clipRange; the Vector4 is edited and then assigned back, because
        /// changing a copy alone would not move the clip.
        /// </summary>
        private Vector4 m_temp;

        private Transform TitleObject;
        private Transform GetAwardButtonObject;
        /// <summary>
        /// Per-item claim effect objects and their show/hide thresholds; CheckParticle skips an
        /// entry that is null.
        /// </summary>
        private Transform[] ParticleObject;
        private float[] m_TaskItemHighParticleUp;
        private float[] m_TaskItemHighParticleDown;

        /// <summary>
        /// Tab flag markers, switched on by TaskFlagCheck when their tab has a claimable task.
        /// </summary>
        private GameObject mMenu;
        private GameObject main;
        private GameObject branch;
        private GameObject party;
        private GameObject dayly;

        /// <summary>
        /// Stays false until the first list rebuild, so Update does not read the threshold arrays
        /// before InitSubPanel has created them.
        /// </summary>
        private bool isBCheck;
        /// <summary>
        /// Detail popup for an award item, opened by ShowRefreshPanel and hidden by ClosePanel.
        /// </summary>
        public ActivityAwardDetail s_AcitivityAwardDetail;

        /// <summary>
        /// Tasks of the current tab in display order, refilled by TaskListOrderBy on every rebuild.
        /// </summary>
        private List<TaskInfoClient> mTaskInfoClientList;

        /// <summary>
        /// Chooses the tab in TaskListOrderBy: 0 main, 1 branch, 2 party with week, 3 daily with
        /// system; any other value leaves the list empty.
        /// </summary>
        public int bottonIndex = 0;

        /// <summary>
        /// Single live instance, set in Awake and cleared in OnDestroy; TaskAwardItem.OnClick
        /// checks it before calling it.
        /// </summary>
        public static OnTaskUIRefresh mIns;

        /// <summary>
        /// Found on the first rebuild and reused afterwards.
        /// </summary>
        private UIScrollBar mBar;

        //军衔刷新
        private uint cur_JunXianLevel = 0;


        /// <summary>
        /// Registers for task messages and fetches both pools before any rebuild can run; the child
        /// paths, including "Paryty", must match the hierarchy exactly or FindChild returns null.
        /// </summary>
        private void Awake()
        {
            mIns = this;
            GameManager.RegisterUIUpdateObserver(this);
            m_TaskItemPool = PoolManager.Instance().GetPool(PoolIndex.TaskItemPool);
            m_TaskAwardItemPool = PoolManager.Instance().GetPool(PoolIndex.TaskAwardItemPool);
            mMenu = transform.FindChild("Menu").gameObject;
            main = mMenu.transform.FindChild("Main").FindChild("Flag").gameObject;
            branch = mMenu.transform.FindChild("Branch").FindChild("Flag").gameObject;
            party = mMenu.transform.FindChild("Paryty").FindChild("Flag").gameObject;
            dayly = mMenu.transform.FindChild("Dayly").FindChild("Flag").gameObject;
        }

        /// <summary>
        /// Undoes Awake: leaves the observer list, releases both pools and drops the static
        /// references so nothing points to the destroyed panel.
        /// </summary>
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
            PoolManager.ReleaseSinglePool(PoolIndex.TaskItemPool);
            m_TaskItemPool = null;
            PoolManager.ReleaseSinglePool(PoolIndex.TaskAwardItemPool);
            m_TaskAwardItemPool = null;
            mIns = null;
        }

        private void Start()
        {
            // Only z is changed to -50; x and y keep their scene values.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -50);

            // The detail popup always starts hidden.
            s_AcitivityAwardDetail.gameObject.SetActive(false);
            //窗体第一次打开时 用留着的任务列表建条目（新的车库如战斗回来还没有条目；手柄面板此时才能收条目）
            if (TankNetDataHolder.sTaskType != null)
            {
                // Builds from tasks that are already held; skipped while sTaskType is null,
                // because SetTaskInfoClientList iterates it.
                UpdateInitUI();
            }
        }

        /// <summary>
        /// Activates the popup before Refresh, so the detail panel is live when it receives the
        /// resource id.
        /// </summary>
        public void ShowRefreshPanel(string resID)
        {
            //显示ui 获取该资源ID的具体详细介绍
            s_AcitivityAwardDetail.gameObject.SetActive(true);
            s_AcitivityAwardDetail.Refresh(resID);
        }

        public void ClosePanel()
        {
            // Unity's object test, so nothing happens when the popup is missing or destroyed.
            if (s_AcitivityAwardDetail)
            {
                s_AcitivityAwardDetail.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Runs the scroll checks once a list exists, then watches the player's Level for
        /// increases.
        /// </summary>
        private void Update()
        {
            if (isBCheck)
            {
                CheckSubPanel();
                CheckParticle();
            }
            if (TankNetDataHolder.sPlayer != null)
            {
                // Zero means no level has been recorded yet, so the first level seen is stored
                // without playing the effect.
                if (cur_JunXianLevel == 0)
                {
                    cur_JunXianLevel = TankNetDataHolder.sPlayer.Level;
                }
                else
                {
                    // Only an increase plays the effect. For example, stored 5 and Level 6 plays
                    // it once and stores 6; a later 6 or a drop to 4 does nothing.
                    if (TankNetDataHolder.sPlayer.Level > cur_JunXianLevel)
                    {
                        //cur_level 刷新之前的等级所以改为大于的情况
                        cur_JunXianLevel = TankNetDataHolder.sPlayer.Level;
                        StartJunxianEffect();
                    }
                }
            }
        }

        //窗体关闭时 停止军衔特效（条目留在列表里，再打开时照旧显示）
        private void OnDisable()
        {
            // Stops the particle so it does not keep playing while the panel is closed.
            StopJunxianEffect();
        }

        /// <summary>
        //任务条目颜色切分
        /// </summary>
        private void InitSubPanel()
        {
            // Must run after UpdateInitUI has positioned the items, because every threshold is
            // built from their current localPositions; all arrays are sized by the TaskItem
            // panel's child count.
            m_temp = new Vector4();
            //初始化
            m_TaskItemPanle = transform.FindChild("Center/Content/TaskItem").gameObject;
            m_UIPanelObject = m_TaskItemPanle.GetComponent<UIPanel>();
            m_TaskItemHighOffsetUp = new float[m_TaskItemPanle.transform.childCount];
            m_TaskItemHighOffsetDown = new float[m_TaskItemPanle.transform.childCount];
            m_TaskItemHighParticleUp = new float[m_TaskItemPanle.transform.childCount];
            m_TaskItemHighParticleDown = new float[m_TaskItemPanle.transform.childCount];
            m_TaskWard = new Transform[m_TaskItemPanle.transform.childCount];
            ParticleObject = new Transform[m_TaskItemPanle.transform.childCount];
            m_CenterSizeHigh = m_UIPanelObject.clipRange.w;

            //计算ui层级 比对
            for (int i = 0; i < m_TaskItemPanle.transform.childCount; i++)
            {
                // Items are looked up by the names UpdateInitUI gives them (TaskItem10000,
                // TaskItem10001, ...), so the names and the child count must agree.
                m_TaskItem = (m_TaskItemPanle.transform.FindChild("TaskItem" + (10000 + i)));
                //长按动态排序拖拽默认列表为空，处理  
                m_TaskWard[i] = m_TaskItem.FindChild("Content/TaskAwardItem");
                m_TaskWardItem = m_TaskWard[i].FindChild("TaskAwardItem0");
                // An item without a first award slot keeps zero thresholds and a null
                // ParticleObject entry; its m_TaskWard entry is already set, so CheckSubPanel
                // still touches it.
                if (null == m_TaskWardItem)
                {
                    continue;
                }

                m_baseBG = (m_TaskWardItem.FindChild("baseBG"));
                //计算任务item高度位置索引
                m_TaskItemHighOffsetUp[i] = m_TaskItem.localPosition.y + m_TaskWard[i].localPosition.y + m_TaskWardItem.localPosition.y + m_baseBG.localPosition.y + m_baseBG.localScale.y / 2+12;
                m_TaskItemHighOffsetDown[i] = m_TaskItem.localPosition.y + m_TaskWard[i].localPosition.y + m_TaskWardItem.localPosition.y + m_baseBG.localPosition.y - m_baseBG.localScale.y / 2-4;

                TitleObject = m_TaskItem.FindChild("Title");
                GetAwardButtonObject = TitleObject.FindChild("GetAwardButton");
                ParticleObject[i] = GetAwardButtonObject.FindChild("tank_fx_xinshourenwuwancheng_chixu 1");

                // Same walk down to the claim effect, but with the full y scale above and below
                // its position, not half.
                m_TaskItemHighParticleUp[i] = m_TaskItem.localPosition.y + TitleObject.localPosition.y + GetAwardButtonObject.localPosition.y + ParticleObject[i].localPosition.y + ParticleObject[i].localScale.y;
                m_TaskItemHighParticleDown[i] = m_TaskItem.localPosition.y + TitleObject.localPosition.y + GetAwardButtonObject.localPosition.y + ParticleObject[i].localPosition.y - ParticleObject[i].localScale.y;

                // Both branches produce the same values: the upper threshold becomes its value
                // minus half the clip height, the lower becomes its value plus half. With a height
                // of 400, 117 becomes -83 and 21 becomes 221.
                if (i == 0)
                {
                    m_TaskItemHighOffsetUp[i] = -(m_CenterSizeHigh / 2 - m_TaskItemHighOffsetUp[i]);
                    m_TaskItemHighOffsetDown[i] = m_CenterSizeHigh / 2 + m_TaskItemHighOffsetDown[i];
                    m_TaskItemHighParticleUp[i] = -(m_CenterSizeHigh / 2 - m_TaskItemHighParticleUp[i]);
                    m_TaskItemHighParticleDown[i] = m_CenterSizeHigh / 2 + m_TaskItemHighParticleDown[i];
                }
                else
                {
                    m_TaskItemHighOffsetUp[i] = -(m_CenterSizeHigh / 2) + m_TaskItemHighOffsetUp[i];
                    m_TaskItemHighOffsetDown[i] = m_CenterSizeHigh / 2 + m_TaskItemHighOffsetDown[i];
                    m_TaskItemHighParticleUp[i] = -(m_CenterSizeHigh / 2) + m_TaskItemHighParticleUp[i];
                    m_TaskItemHighParticleDown[i] = m_CenterSizeHigh / 2 + m_TaskItemHighParticleDown[i];
                }
            }

        }

        //先做缩放
        private void CheckSubPanel()
        {
            // Does nothing until InitSubPanel has found the panel.
            if (!m_UIPanelObject)
            {
                return;
            }
            // The outer list's clip offset, which changes as the list scrolls.
            m_CenterHigh = m_UIPanelObject.clipRange.y;

            for (int i = 0; i < m_TaskItemHighOffsetUp.Length; i++)
            {

                // Five bands per item. Using -83 and 221: an offset in (-183, -83) moves the strip
                // by the offset +83; an offset in (221, 321) moves it by the offset -221; an
                // offset at or below -183 clamps to -100; at or above 321 clamps to +100; anything
                // between -83 and 221 resets it to 0.
                if (m_CenterHigh > m_TaskItemHighOffsetUp[i] - m_baseBGHigh && m_CenterHigh < m_TaskItemHighOffsetUp[i])
                {
                    m_temp = m_TaskWard[i].GetComponent<UIPanel>().clipRange;
                    m_temp.y = m_CenterHigh - m_TaskItemHighOffsetUp[i];
                    m_TaskWard[i].GetComponent<UIPanel>().clipRange = m_temp;
                    // Dragging of the award strip stays off in every band except the centred one,
                    // where the clip offset is 0.
                    m_TaskWard[i].GetComponent<UIDraggablePanel>().enabled = false;
                }
                else if ((m_CenterHigh > m_TaskItemHighOffsetDown[i] && m_CenterHigh < m_TaskItemHighOffsetDown[i] + m_baseBGHigh))
                {
                    m_temp = m_TaskWard[i].GetComponent<UIPanel>().clipRange;
                    m_temp.y = m_CenterHigh - m_TaskItemHighOffsetDown[i];
                    m_TaskWard[i].GetComponent<UIPanel>().clipRange = m_temp;
                    m_TaskWard[i].GetComponent<UIDraggablePanel>().enabled = false;
                }
                else if (m_CenterHigh <= m_TaskItemHighOffsetUp[i] - m_baseBGHigh)
                {
                    m_temp = m_TaskWard[i].GetComponent<UIPanel>().clipRange;
                    m_temp.y = -m_baseBGHigh;
                    m_TaskWard[i].GetComponent<UIPanel>().clipRange = m_temp;
                    m_TaskWard[i].GetComponent<UIDraggablePanel>().enabled = false;
                }
                else if (m_CenterHigh >= m_TaskItemHighOffsetDown[i] + m_baseBGHigh)
                {
                    m_temp = m_TaskWard[i].GetComponent<UIPanel>().clipRange;
                    m_temp.y = m_baseBGHigh;
                    m_TaskWard[i].GetComponent<UIPanel>().clipRange = m_temp;
                    m_TaskWard[i].GetComponent<UIDraggablePanel>().enabled = false;
                }
                else
                {
                    m_temp = m_TaskWard[i].GetComponent<UIPanel>().clipRange;
                    m_temp.y = 0;
                    m_TaskWard[i].GetComponent<UIPanel>().clipRange = m_temp;
                    m_TaskWard[i].GetComponent<UIDraggablePanel>().enabled = true;
                }

            }
        }
        //限制特效显示
        private void CheckParticle()
        {
            // Shows the claim effect only while the outer clip offset lies strictly between the
            // item's upper and lower particle thresholds, and hides it otherwise.
            m_CenterHigh = m_UIPanelObject.clipRange.y;

            for (int i = 0; i < m_TaskItemHighParticleUp.Length; i++)
            {
                if (null == ParticleObject[i])
                {
                    continue;
                }

                if (m_CenterHigh <= m_TaskItemHighParticleUp[i])
                {
                    ParticleObject[i].gameObject.SetActive(false);
                }
                else if (m_CenterHigh >= m_TaskItemHighParticleDown[i])
                {
                    ParticleObject[i].gameObject.SetActive(false);
                }
                else
                {
                    ParticleObject[i].gameObject.SetActive(true);
                }
            }
        }

        /// 监听任务数据刷新
        
        public void UpdateUI(MessageObject Msg)
        {
            //不属于该消息类的消息
            if (Msg.mType != (int)MessageMainType.MSG_MAINTYPE_TASK)
            {
                // Ignores every message whose main type is not the task type.
                return;
            }
            // A task list notification triggers a full rebuild.
            if (Msg.mCmd == (int)MessageTaskType.TASK_INFO_NTY)
            {
                //任务信息列表
                UpdateInitUI();
                return;
            }
            // Draw replies carry a TSM_TASK_DRAW in mObj, cast directly.
            if (Msg.mCmd == (int)MessageTaskType.TASK_DRAW)
            {
                //领奖反馈
                PROTO_TASK_INFO.TSM_TASK_DRAW tDraw = (PROTO_TASK_INFO.TSM_TASK_DRAW)Msg.mObj;
                TaskDrawHandle(tDraw);
                return;
            }
        }
        //点击任务领奖后
        private void TaskDrawHandle(PROTO_TASK_INFO.TSM_TASK_DRAW tDraw)
        {
            // Stays empty on success, so only a failure reaches the message call below.
            string errStr = string.Empty;
            if (tDraw.drawstatus == (uint)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED)
            {
                //成功 将取得的任务隐藏
                //触发任务领取次数减一
                --TankNetDataHolder.sTaskCornertipsCount;
                GameObject curShowTaskItem = null;
                // Walks every descendant of the list root and takes the first object whose name
                // contains "TaskItem" and whose TaskItem component has the drawn id.
                Transform[] tTransforms = m_TaskBaseObject.GetComponentsInChildren<Transform>();
                foreach (Transform tObject in tTransforms)
                {
                    if (tObject.name.Contains("TaskItem"))
                    {
                        TaskItem tItem = tObject.GetComponent<TaskItem>();
                        if (tItem && tItem.mId == tDraw.id)
                        {
                            curShowTaskItem = tObject.gameObject;
                            break;
                        }
                    }
                }
                // The item stays in the list: its claim button is hidden and its done sprite shown
                // until the next rebuild.
                GameObject tGetAward = curShowTaskItem.transform.FindChild("Title").FindChild("GetAwardButton").gameObject;
                UISprite tDoneSprite = curShowTaskItem.transform.FindChild("Content").FindChild("TaskDone").GetComponent<UISprite>();
                if (tGetAward && tGetAward.activeSelf)
                {
                    tGetAward.SetActive(false);
                }
                if (tDoneSprite)
                {
                    tDoneSprite.enabled = true;
                }
            }
            else
            {
                //失败显示错误
                errStr = tDraw.error;
            }
            // Sends the server's error text through DepotMessage; an empty error string shows
            // nothing.
            if (errStr != string.Empty)
            {
                DepotMessage.SendGameMessage(DepotGameMessage.GetItemByID, errStr);
            }
        }
        //任务获得有问题 等于又变成全刷新
        public void UpdateInitUI()
        {
            // Flags are worked out from all tasks, so the tabs that are not selected still show
            // their markers.
            TaskFlagCheck();
            TaskListOrderBy();

            if (null == mBar)
            {
                mBar = transform.FindChild("Scroll Bar").GetComponent<UIScrollBar>();
            }
            // Each rebuild scrolls back to the top.
            mBar.scrollValue = 0;


            // Running y offset. Each item goes to y = 115 - offset, and the offset then grows by
            // the height Init returns plus 10. With heights 120 and 80, items land at 115, -15 and
            // -105.
            float tOffsetY = 0;
            int tid = 0;
            for (int i = 0; i < mTaskInfoClientList.Count; i++)
            {
                // A failed pop is skipped without advancing tid, so the names stay contiguous for
                // the lookup in InitSubPanel.
                GameObject itemBase = m_TaskItemPool.NPop("ui/Task_UI/taskItem", 0);

                if (itemBase)
                {
                    itemBase.SetActive(true);
                    itemBase.transform.parent = m_TaskBaseObject.transform;
                    itemBase.name = "TaskItem" + (10000 + tid);
                    TaskItem tTask = itemBase.GetComponent<TaskItem>();
                    itemBase.transform.localPosition = new Vector3(0, 115 - tOffsetY, -1);
                    // Init lays out the item from the task info, the group's image id and the
                    // group's type, and returns the item's height.
                    tOffsetY += tTask.Init(mTaskInfoClientList[i].infoClient, mTaskInfoClientList[i].typeClient.imgid, mTaskInfoClientList[i].typeClient.type) + 10;
                    itemBase.transform.localScale = Vector3.one;
                    tid++;
                }
            }

            m_TaskItemPool.NPut(-1);
            m_TaskAwardItemPool.NPut(-1);

            // Thresholds are measured only after every item has been placed, and per-frame
            // checking starts after that.
            InitSubPanel();
            isBCheck = true;

            if (JoyStick.JSHub.sEnableJs)
            {
                // When the joystick hub is enabled, its task panel collects the new items as well.
                gameObject.GetComponent<JoyStick.Function.TaskPanel>().SetTankItems();
            }
        }


        //将任务整理到同一队列
        private void saveTaskItem(List<TaskInfoClient> sTaskList, List<TaskInfoClient> nTaskList, int type, int status)
        {
            // Appends, in source order, every task of the given type whose draw status matches; a
            // status of -1 matches any status.
            bool sSave = false;
            for (int i = 0; i < sTaskList.Count; i++)
            {
                if (sTaskList[i].typeClient.type == type)
                {
                    if (sTaskList[i].infoClient.drawstatus == status || status == -1)
                    {
                        nTaskList.Add(sTaskList[i]);
                        sSave = true;
                    }
                }
            }
            if (sSave)
            {
                // After any match, the entries removed from the source are those with this type
                // and this exact status.
                sTaskList.RemoveAll(tasklist => tasklist.typeClient.type == type && tasklist.infoClient.drawstatus == status);
            }
        }

        //任务分类排序
        private void TaskListOrderBy()
        {
            // A fresh flat list is built on each call, so the removals in saveTaskItem never touch
            // the data holder.
            List<TaskInfoClient> tTaskInfoClientList = new List<TaskInfoClient>();
            tTaskInfoClientList = SetTaskInfoClientList();

            if (mTaskInfoClientList == null)
            {
                mTaskInfoClientList = new List<TaskInfoClient>();
            }
            mTaskInfoClientList.Clear();
            // Each tab lists claimable tasks first, then uncompleted, showable, unshown, drawn,
            // expired and suspended. Tasks of other types or with unlisted statuses are dropped.
            if (bottonIndex == 0)
            {
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW);//领取
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNCOMPLETE);//未完成
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_ONSHOW);//能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNSHOW);//不能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED);//已经领
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_OVER);//过期
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_SUSPENDED);//暂停
            }
            else if (bottonIndex == 1)
            {
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW);//领取
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNCOMPLETE);//未完成
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_ONSHOW);//能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNSHOW);//不能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED);//已经领
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_OVER);//过期
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_SUSPENDED);//暂停
            }
            else if (bottonIndex == 2)
            {
                // Tabs 2 and 3 interleave two types per status. From the drawn status on, the pair
                // order flips (week before party, system before daily).
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW);//领取
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW);//领取
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNCOMPLETE);//未完成
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNCOMPLETE);//未完成
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_ONSHOW);//能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_ONSHOW);//能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNSHOW);//不能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNSHOW);//不能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED);//已经领
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED);//已经领
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_OVER);//过期
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_OVER);//过期
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_SUSPENDED);//暂停
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_SUSPENDED);//暂停
            }
            else if (bottonIndex == 3)
            {
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_DAILY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW);//领取
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW);//领取
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_DAILY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNCOMPLETE);//未完成
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNCOMPLETE);//未完成
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_DAILY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_ONSHOW);//能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_ONSHOW);//能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_DAILY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNSHOW);//不能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_UNSHOW);//不能接
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED);//已经领
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_DAILY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_DRAW_SUCCEED);//已经领
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_OVER);//过期
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_DAILY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_OVER);//过期
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_SUSPENDED);//暂停
                saveTaskItem(tTaskInfoClientList, mTaskInfoClientList, (int)PROTO_TASK_INFO.TASK_TYPE.TT_DAILY, (int)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_SUSPENDED);//暂停

            }
        }

        //组合一个合成任务的数据类型用来分类
        private List<TaskInfoClient> SetTaskInfoClientList()
        {
            // Flattens each type group's vecInfo into pairs that keep a reference to their group,
            // in group order and then info order; sTaskType must not be null.
            List<TaskInfoClient> infoList = new List<TaskInfoClient>();
            for (int i = 0; i < TankNetDataHolder.sTaskType.Count; i++)
            {
                for (int j = 0; j < TankNetDataHolder.sTaskType[i].vecInfo.Count; j++)
                {
                    TaskInfoClient tInfo;
                    tInfo = new TaskInfoClient();
                    tInfo.typeClient = TankNetDataHolder.sTaskType[i];
                    tInfo.infoClient = TankNetDataHolder.sTaskType[i].vecInfo[j];
                    infoList.Add(tInfo);
                }
            }
            return infoList;
        }

        private void TaskFlagCheck()
        {
            // A tab's flag is on when at least one task of its types is TS_CANDRAW; party and week
            // share one flag, and daily and system share another.
            bool wMain = false;
            bool wBranch = false;
            bool wPart = false;
            bool wActivi = false;
            List<TaskInfoClient> tTaskInfoClientList = new List<TaskInfoClient>();
            tTaskInfoClientList = SetTaskInfoClientList();
            for (int i = 0; i < tTaskInfoClientList.Count; i++)
            {
                if (tTaskInfoClientList[i].infoClient.drawstatus == (uint)PROTO_TASK_INFO.TASK_DRAW_STATUS.TS_CANDRAW)
                {
                    if (tTaskInfoClientList[i].typeClient.type == (uint)PROTO_TASK_INFO.TASK_TYPE.TT_MAIN&&!wMain)
                    {
                        wMain = true;
                    }
                    else if (tTaskInfoClientList[i].typeClient.type ==(uint)PROTO_TASK_INFO.TASK_TYPE.TT_BRANCH&& !wBranch)
                    {
                        wBranch = true;
                    }
                    else if (tTaskInfoClientList[i].typeClient.type ==(uint)PROTO_TASK_INFO.TASK_TYPE.TT_PARTY ||tTaskInfoClientList[i].typeClient.type ==(uint)PROTO_TASK_INFO.TASK_TYPE.TT_WEEK )
                    {
                        if (!wPart)
                        {
                            wPart = true;
                            continue;
                        }
                    }
                    else if (tTaskInfoClientList[i].typeClient.type == (uint)(PROTO_TASK_INFO.TASK_TYPE.TT_DAILY)||
                       tTaskInfoClientList[i].typeClient.type ==(uint)PROTO_TASK_INFO.TASK_TYPE.TT_SYSTEM) 
                    {
                        if (!wActivi)
                        {
                            wActivi = true;
                        }
                    }
                }
            }
            // All four flags are written on each call, so a tab with no claimable task has its
            // flag cleared.
            main.SetActive(wMain);
            branch.SetActive(wBranch);
            party.SetActive(wPart);
            dayly.SetActive(wActivi);
        }

        private void StopJunxianEffect()
        {
            // Stops only an active effect, so a missing or hidden system is left alone.
            if (m_JunxianSystem && m_JunxianSystem.gameObject.activeSelf)
            {
                m_JunxianSystem.Stop();
                m_JunxianSystem.gameObject.SetActive(false);
            }
        }

        private void StartJunxianEffect()
        {
            m_JunxianSystem.gameObject.SetActive(true);
            // Rewinds to zero and plays with children, so a repeated level-up restarts the effect
            // from the beginning.
            m_JunxianSystem.time = 0;
            m_JunxianSystem.Play(true);
        }
    }
}
