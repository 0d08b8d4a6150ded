/*
 * Moves and animates a tank that another player controls, using position, rotation and attack
 * updates from the network. MoveTo queues timestamped MoveData samples in mCachedDatas. Each frame
 * OnUpdate calls UpdateMoveToTarget, where GetNextData promotes the oldest sample to mCurData only
 * after it is older than MAX_DELTA_TIME. The root then steps toward that target while root and
 * body yaw are eased toward the decoded angles. FireRemote stores a pending shot: the turret turns
 * to the shot angle and DoFire spawns the bullet on arrival. ClearDatas drops queued samples and
 * the pending shot on death and revive.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class RemotePlayerController : PlayerController
    {
        //最大的允许移动时间
        private const float MAX_DELTA_TIME = 0.25f;
        /// <summary>
        /// Sample currently being steered toward. GetNextData replaces it, and it stays after the
        /// queue drains so the tank keeps heading for the last target. ClearMoveData and ClearDatas
        /// reset it to null.
        /// </summary>
        protected MoveData mCurData;

        /// <summary>
        /// Once set by FireRotateClient or FireRemote, UpdateMoveToTarget turns the turret every
        /// frame toward mOnFireOritentation or mTargetFireOritentation.
        /// </summary>
        public bool bEnableFireRotate = false;
        /// <summary>
        /// True while a shot is pending. It is cleared when the turret reaches mOnFireOritentation,
        /// just before DoFire, or by ClearDatas.
        /// </summary>
        public bool bEnableOnFire = false;
        /// <summary>
        /// Turret yaw taken from the attack packet; used as the target only while bEnableOnFire is
        /// set.
        /// </summary>
        public float mOnFireOritentation = -1f;
        public bool mFireSelf = false;
        /// <summary>
        /// Turret yaw followed when no shot is pending. After a shot it becomes the shot angle, so
        /// the turret stays where it fired.
        /// </summary>
        public float mTargetFireOritentation = 0;

        /// <summary>
        /// Bullet destination, built from the packet with its Y and Z fields swapped into Unity's
        /// y-up layout.
        /// </summary>
        public Vector3 mFireToPostion = Vector3.zero;
        /// <summary>
        /// FireRemote resets this to null, so SetHitController must be called after FireRemote for
        /// the target to reach the bullet.
        /// </summary>
        public PlayerController mTargetController = null;
        //这个是坦克履带动画
        protected MaterialAnimtion mTrackAnim;
        //屏幕顶的UI信息
        protected UIHead mHeadUI;

        /// <summary>
        /// Read once in Start. It decides whether the arena audio component and sources are created
        /// and whether PlayAudio does anything.
        /// </summary>
        private bool isKillAndWatchWarModel;
        /// <summary>
        /// Bullet resource for the next shot. It is null when the attack's item id is unknown, and
        /// it is set back to null once the fire effect has started.
        /// </summary>
        public DataItemPath mItemPath;
        /// <summary>
        /// Set by both InitNetInfo overloads and returned by IsTeam.
        /// </summary>
        private bool bIsTeam = false;

        //瞄准点到炮塔对象
        protected Transform mLookAtTankHead;

        //坦克上的真正的数据
        protected LinkedList<MoveData> mCachedDatas = new LinkedList<MoveData>();

        /// <summary>
        /// The move and idle sources exist only after InitArenaSound, which Start calls in
        /// kill-and-watch mode. PlayAudio returns early while either is null.
        /// </summary>
        protected AudioSource mTankSoundMove;
        protected AudioSource mTankSoundIdel;
        protected AudioSource mKillAudio;
        protected AudioSource mFireCoolTimeOver;

        /// <summary>
        /// Movement sound state handed to PlayAudio. UpdateMoveToTarget sets MOVEING or IDLE when
        /// the smoke starts or stops, and STOPPLAY is passed on death and on leaving watch mode.
        /// </summary>
        enum TankAnimationState
        {
            IDLE,
            MOVEING,
            STOPPLAY,
        }

        /// <summary>
        /// Only changed inside the smoke checks of UpdateMoveToTarget, so with no smoke created it
        /// stays at its last value.
        /// </summary>
        private TankAnimationState tankAnimaState = TankAnimationState.IDLE;

        //本地的一个时间戳
        private float mLastDataTime = -1;

        //数据包信息
        protected class MoveData
        {
            /// <summary>
            /// Arrival time in realtimeSinceStartup; GetNextData compares it against the current
            /// time to delay promotion.
            /// </summary>
            public float mTime;
            /// <summary>
            /// Static, so one value is shared by every sample of every remote tank.
            /// UpdateMoveToTarget sets it to 1 while moving and to MAX_DELTA_TIME once within
            /// reach, and it scales each step.
            /// </summary>
            public static float sAccTime = 0.25f;
            /// <summary>
            /// Gap since the previous packet. The first packet ever gets 0 because mLastDataTime is
            /// seeded with the same time.
            /// </summary>
            public float mDeltaTime;
            //下一帧位置
            public int mFrame = 0;
            //偏移
            public Vector3 mDeltaOffset = Vector3.zero;

            /// <summary>
            /// Packed angle that GetUnCompressRotate splits into a root yaw and a body yaw.
            /// </summary>
            public float mTargetOritentation;

            /// <summary>
            /// Set only when the sample is promoted: the vector from the tank's position at that
            /// moment to mTargetPos. Each frame's step is a fraction of it.
            /// </summary>
            public Vector3 mOffset = Vector3.zero;
            /// <summary>
            /// World position reported by the packet; steps are clamped so they never pass it.
            /// </summary>
            public Vector3 mTargetPos = Vector3.zero;
        }

        /// <summary>
        /// Acts as a jitter buffer: the oldest sample is promoted only once it is older than
        /// MAX_DELTA_TIME, and at most one sample per call. For example, a packet queued at 10.00 s
        /// is promoted on the first frame after 10.25 s. Until then, or when the queue is empty,
        /// the previous mCurData (possibly null) is returned.
        /// </summary>
        protected MoveData GetNextData()
        {
            if (mCachedDatas.Count > 0)
            {
                MoveData Data = mCachedDatas.First.Value;

                float time = Time.realtimeSinceStartup - Data.mTime;
                if (time > MAX_DELTA_TIME)
                {
                    //这里有一条数据到来 要计算该数据的偏移
                    Data.mOffset = Data.mTargetPos - GetTransform().position;
                    mCurData = Data;
                    mCachedDatas.RemoveFirst();
                }
            }
            return mCurData;
        }

        //获得最后一条数据 用来计算速度
        protected MoveData GetLastData()
        {
            // Newest queued sample, or mCurData when the queue is empty. MoveTo uses it to compute
            // mDeltaOffset, and UpdateMoveToTarget uses it for the time span of the speed-up.
            if (mCachedDatas.Count > 0)
                return mCachedDatas.Last.Value;

            return mCurData;
        }

        /// <summary>
        /// Only the x and z components of the offset are tested; the height (y) is not.
        /// mCurData is dropped only when the buffer is also empty.
        /// </summary>
        protected void ClearMoveData(Vector3 Offset)
        {
            //最后一条数据为null 并且当前的偏移为0  恢复buffer
            if (Mathf.Abs(Offset.x) < 0.1f && Mathf.Abs(Offset.z) < 0.1f && mCachedDatas.Count == 0)
                mCurData = null;

        }

        /// <summary>
        /// Drops queued and current samples and any pending shot, so nothing from before death or
        /// revive is replayed. mLastDataTime is kept, so the next packet's mDeltaTime spans the
        /// gap.
        /// </summary>
        protected void ClearDatas()
        {
            mCachedDatas.Clear();
            mCurData = null;
            bEnableOnFire = false;
        }


        /// <summary>
        /// The rigidbody is kinematic with every axis frozen, so physics never moves the tank; only
        /// UpdateMoveToTarget and OnUpdate set its pose.
        /// </summary>
        public virtual void Start()
        {
            isKillAndWatchWarModel = TankDeadShow.IsKillAndWatchWarModel();

            //添加刚体
            Rigidbody body = gameObject.AddComponent<Rigidbody>();
            body.useGravity = false;
            body.isKinematic = true;
            body.useConeFriction = false;
            body.constraints = RigidbodyConstraints.FreezeAll;
            body.maxAngularVelocity = 0;
            body.drag = 0;
            body.mass = 10000;
            body.sleepVelocity = 0;
            body.sleepAngularVelocity = 0;

            //添加boxcollider
            GameObject Body = GetCachedTankBody().gameObject;
            BoxCollider mTriggerCollider = Body.AddComponent<BoxCollider>();
            // The trigger box is stretched downward: height is 2.5 times the original y size. Size
            // grows by that and the center drops by half of it, so the top stays in place. For a
            // box of size.y 1 at center 0, the box becomes size.y 3.5 at center -1.25, spanning -3
            // to 0.5 instead of -0.5 to 0.5.
            float height = mTriggerCollider.size.y * 2.5f;
            mTriggerCollider.size += new Vector3(0, height, 0);
            mTriggerCollider.center -= new Vector3(0, height / 2f, 0);
            mTriggerCollider.isTrigger = true;
            mBoxCollider = mTriggerCollider;
            Vector3 size = mTriggerCollider.size;

            // Smoke is skipped on optimized platforms; UpdateMoveToTarget checks mSmokeLeft for
            // null before touching it.
            if (! QualitySetter.OptimizePlatform())
            {
                CreateSmoke(Body, new Vector3(-size.x / 2, 0, 0), new Vector3(size.x / 2, 0, 0), true);
            }

            //添加坦克阴影
            InitTankShadow(1.15f);

            InitTankFireEffect(9);

            ProcessLod(gameObject);

            GetCachedAllMaterials();
            // Track material animation added here. ChangeTankShapeUI fetches it again with
            // GetComponent, so it relies on Start having run first.
            mTrackAnim = GetCachedTankBody().gameObject.AddComponent<MaterialAnimtion>();
            mTrackAnim.SetMatName("track");
            ResetMaterial();

            ArenaPlayerController.AddEnimy(this);

            //holder设置角度
            SetRotation(mStartAngle);

            mIsWatchWar = false;

            // Audio follow-up and sources are only set up in kill-and-watch mode; PlayAudio
            // repeats the same check.
            if (isKillAndWatchWarModel)
            {
                ArenaAudioController NearEffect = gameObject.AddComponent<TankUnity.ArenaAudioController>();
                NearEffect.SetController(this);
                InitArenaSound();
            }
        }

        /// <summary>
        /// Enemies go on layer 9 and teammates on layer 10, the same numbers UpdateUIHeadByCamp
        /// uses. Unlike the overload without an id, this one also stores the player id and tank
        /// type, applies the gold flag and calls InitSound.
        /// </summary>
        public override void InitNetInfo(int id, string Name, int Camp, int CurHp, int MaxHP, bool isTeam, PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR data)
        {
            mCamp = Camp;
            bIsTeam = isTeam;
            if (!isTeam)
            {
                GameUtil.SetLayer(gameObject, 9);
            }
            else
            {
                GameUtil.SetLayer(gameObject, 10);
            }

            //修改血量
            TankPlayerInfo info = GetCachedPlayer();
            info.CurHp = CurHp;
            info.MaxHp = MaxHP;
            info.mName = Name;
            info.mID = id;

            info.mTankInfo.mTankType = info.GetDataResearch().m_TankType;

            MapController.sMapController.AddMapSprite(this, mCamp, info.mTankInfo.mTankType, (int)data.Index);
            //初始化headui
            mHeadUI = GetCachedTankHead().gameObject.AddComponent<UIHead>();
            mHeadUI.OnInit(GetCachedPlayer(), isTeam, data);

            SetGoldTank(info.GetDataResearch().m_IsOuterGold);

            InitSound();
            ArenaPlayerController.AddEnimy(this);
        }

        /// <summary>
        /// Same layer, HP and head UI setup as the overload with an id, but without an id, gold
        /// flag or sound; instead it turns the outline off.
        /// </summary>
        public override void InitNetInfo(string Name, int Camp, int CurHP, int MaxHP, bool isTeam, PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR data)
        {
            mCamp = Camp;

            bIsTeam = isTeam;
            if (!isTeam)
            {
                GameUtil.SetLayer(gameObject, 9);
            }
            else
            {
                GameUtil.SetLayer(gameObject, 10);
            }

            //修改血量
            TankPlayerInfo info = GetCachedPlayer();
            info.CurHp = CurHP;
            info.MaxHp = MaxHP;
            info.mName = Name;

            //初始化headui
            mHeadUI = GetCachedTankHead().gameObject.AddComponent<UIHead>();
            mHeadUI.OnInit(info, isTeam, data);

            DataResearchData tankInfo = info.GetDataResearch();
            MapController.sMapController.AddMapSprite(this, mCamp, tankInfo.m_TankType, (int)data.Index);

            EnableOutline(false, Color.white);

            ArenaPlayerController.AddEnimy(this);
        }

        public override bool IsTeam()
        {
            return bIsTeam;
        }

        /// <summary>
        /// Dead tanks are left as they are. A zero speed is treated as 1, so this call never stops
        /// the scroll. Reverse speed -0.75 gives a scroll of 0.035 × -0.75 = -0.02625 per unit.
        /// </summary>
        protected void UpdateTrackAnim(float ForwardSpeed)
        {
            if (!IsDie())
            {
                float Speed = ForwardSpeed == 0 ? 1 : ForwardSpeed;
                mTrackAnim.EnableAnim(true, new Vector2(0, 0.035f * Speed));
            }
        }

        public override void CreateHitEffect(Vector3 Postion)
        {
        }

        /// <summary>
        /// Queues a sample and never moves the tank directly; UpdateMoveToTarget consumes the
        /// queue. Packets arriving while dead are dropped.
        /// </summary>
        public override void MoveTo(Vector3 NewPos, float BodyRotate)
        {
            if (IsDie())
                return;

            // Seeding with the current time makes the very first sample's mDeltaTime 0.
            if (mLastDataTime < 0)
                mLastDataTime = Time.realtimeSinceStartup;

            MoveData Data = new MoveData();
            Data.mTime = Time.realtimeSinceStartup;
            Data.mDeltaTime = Data.mTime - mLastDataTime;
            Data.mTargetPos = NewPos;
            Data.mTargetOritentation = BodyRotate;
            mLastDataTime = Time.realtimeSinceStartup;

            //获得最后一条的数据
            MoveData LastData = GetLastData();
            if (LastData != null)
            {
                // Displacement from the previous target. For example, a last target of (0,0,0) and
                // a new one of (3,0,4) give a mDeltaOffset of length 5. The first sample ever,
                // with no previous data, keeps zero.
                Data.mDeltaOffset = NewPos - LastData.mTargetPos;
            }

            mCachedDatas.AddLast(Data);
        }

        protected override void MoveClient(Vector3 Offset)
        {
        }

        /// <summary>
        /// Only the x component is used, as the turret yaw to follow when no shot is pending.
        /// </summary>
        protected override void FireRotateClient(Vector2 Offset)
        {
            bEnableFireRotate = true;
            mTargetFireOritentation = Offset.x;
        }

        /// <summary>
        /// Records the shot and starts the turret turning. The bullet is spawned later by DoFire,
        /// once the turret reaches mOnFireOritentation.
        /// </summary>
        public override void FireRemote(PROTO_ARENA_LOGIC.TSM_ARENA_ATTACK data, int id)
        {
            if (IsDie())
            {
                return;
            }

            mFireSelf = false;
            bEnableOnFire = true;
            bEnableFireRotate = true;

            mOnFireOritentation = data.Angle;

            // The packet's Z goes into y and its Y into z.
            mFireToPostion = new Vector3(
                        data.Position.pos_X,
                data.Position.pos_Z,
                data.Position.pos_Y);

            mTargetController = null;
            mFireType = (FireType)data.attackType;
            // Mutated tanks always use item 9999, whatever the packet carried.
            if (mIsMutation)
            {
                data.stdItem = 9999;
            }
            else
            {
                // For an unknown item, mItemPath becomes null, but bEnableOnFire is already set,
                // so the turret still turns and fires.
                if (!DataManager.s_TankItemResourceByItemID.ContainsKey((int)data.stdItem))
                {
                    mItemPath = null;
                    return;
                }
            }
            mItemPath = (DataItemPath)DataManager.s_TankItemResourceByItemID[(int)data.stdItem];
        }

        public override void SetHitController(PlayerController TargetController)
        {
            mTargetController = TargetController;
        }

        /// <summary>
        /// Order matters: the movement step runs first, then the angles are normalized. Head and
        /// body keep their local yaw with x = 0 and z = 180, and the root keeps only yaw. The
        /// height is then pinned to the cached y plus 0.1, overriding any vertical part of the
        /// interpolated step.
        /// </summary>
        protected override void OnUpdate()
        {
            UpdateMoveToTarget();

            UpdateSwitchLOD();

            Transform Body = GetCachedTankBody();
            Transform Head = GetCachedTankHead();
            Transform Pos = GetTransform();
            Vector3 Oritention = new Vector3(0, 0, 180f);
            Oritention.y = Head.localEulerAngles.y;
            Head.localEulerAngles = Oritention;
            Oritention.y = Body.localEulerAngles.y;
            Body.localEulerAngles = Oritention;
            Oritention.y = GetTransform().localEulerAngles.y;
            Oritention.x = Oritention.z = 0;
            GetTransform().localEulerAngles = Oritention;
            Vector3 p = Pos.position;
            p.y = mCachedPos.y + 0.1f;
            Pos.position = p;

            if (isKillAndWatchWarModel)
            {
                PlayAudio(tankAnimaState);
            }
        }

        //获得需要移动的距离
        private float GetTotalOffset()
        {
            // Returns the length of the summed queued deltas, which is the net displacement rather
            // than the path length. For example, deltas (1,0,0) and (-1,0,0) give 0. With an empty
            // queue it returns 1.
            if (mCachedDatas.Count > 0)
            {
                //一段相对最大的偏移
                Vector3 TargetOffset = Vector3.zero;
                //更新包括下一条数据 只需要更新插值 还需要平滑
                for (LinkedListNode<MoveData> Node = mCachedDatas.First; Node != null; Node = Node.Next)
                {
                    TargetOffset += Node.Value.mDeltaOffset;
                }

                return TargetOffset.magnitude;
            }
            return 1f;
        }

        //死亡的时候屏蔽碰撞 血条
        public override void OnDie()
        {
            // Clearing before the base call means no queued sample or pending shot survives into
            // the dead state.
            ClearDatas();

            HiddenUIHead();

            //关闭射击状态
            StopFire(true);

            base.OnDie();

            // Stops the main player's trigger tracking for this body, so a dead tank is no longer
            // treated as touching.
            if (ArenaPlayerController.GetMainPlayerController() != null)
                ArenaPlayerController.GetMainPlayerController().RemoveTrigger(GetCachedTankBody().gameObject);


            // The death path passes STOPPLAY explicitly. PlayAudio also forces it whenever IsDie
            // is true.
            PlayAudio(TankAnimationState.STOPPLAY);
        }

        /// <summary>
        /// HP is refilled and the head bar refreshed before the queue is cleared and the base
        /// revive runs.
        /// </summary>
        public override void OnRevive()
        {
            mPlayer.CurHp = mPlayer.MaxHp;
            mHeadUI.OnHpChanged((int)(mPlayer.CurHp), (int)mPlayer.MaxHp);
            ClearDatas();
            base.OnRevive();
        }

        /// <summary>
        /// Damage values (VT_DamageHP or 0) only show a damage popup, and not while watching.
        /// VT_ViewHP sets the HP and refreshes the hero panel while watching, or the head bar
        /// otherwise.
        /// </summary>
        public override void UpdateValue(ValueType InType, float Value)
        {
            if (InType == ValueType.VT_DamageHP || InType == 0)
            {
                if (this.mIsWatchWar)
                {
                    return;
                }

                mHeadUI.OnDamageMsg((int)Value);	
            }
            else
                if (InType == ValueType.VT_ViewHP)
                {
                    mPlayer.CurHp = Value;

                    if (this.mIsWatchWar)
                    {
                        if (UIHero.instance)
                        {
                            UIHero.instance.OnHpChanged((int)(mPlayer.CurHp), (int)mPlayer.MaxHp);	
                        }
                    }
                    else
                    {
                        mHeadUI.OnHpChanged((int)(mPlayer.CurHp), (int)mPlayer.MaxHp);	
                    }
                }
        }

        private void UpdateMoveToTarget()
        {
            if (IsDie())
                return;

            Transform Body = GetCachedTankBody();
            Transform Head = GetCachedTankHead();
            Transform Root = GetTransform();
            // This local hides UnityEngine.Time for the rest of the method; every use of Time
            // below is the frame delta from GameManager.
            float Time = GameManager.GetDeltaTime();
            //移动的处理
            MoveData Data = GetNextData();
            if (Data != null)
            {
                //获得上一条数据
                MoveData LastData = GetLastData();
                //需要右一个运算速度
                Vector3 TargetOffset = Data.mTargetPos - Root.position;
                // A distance is compared against MAX_DELTA_TIME here. Within 0.25 units the tank
                // is not moved, and only sAccTime is set back to 0.25.
                if (TargetOffset.magnitude > MAX_DELTA_TIME)
                {

                    MoveData.sAccTime = 1f;
                    //计算一个速度
                    float Speed = 1.25f;
                    // The span runs from the current sample to the newest queued one. It is 0 when
                    // the queue is empty, because LastData is then mCurData, and Speed stays 1.25.
                    // Example: 5 units still queued, with the newest sample 0.5 s after the
                    // current one, gives 1.25 + 0.1 × 5 / 0.5 = 2.25.
                    if ((LastData.mTime - Data.mTime) != 0)
                    {
                        Speed += 0.1f * GetTotalOffset() / (LastData.mTime - Data.mTime);
                    }

                    if (Speed == float.PositiveInfinity || float.IsNaN(Speed))
                    {
                        Speed = 1.25f;
                    }

                    // Because mOffset is fixed at promotion, each frame covers Speed × dt of the
                    // original gap, a linear approach. For example, a gap of 4 units at Speed 1.25
                    // and dt 0.02 moves 0.1 units per frame.
                    Vector3 TargetPos = Root.position + (MoveData.sAccTime * Speed * Time * Data.mOffset);

                    float TempOffset = (TargetPos - Root.position).magnitude;
                    float TempTargetOffset = (Data.mTargetPos - Root.position).magnitude;
                    // Clamps overshoot so a large frame delta lands exactly on the target instead
                    // of passing it.
                    if (TempOffset > TempTargetOffset)
                    {
                        TargetPos = Data.mTargetPos;
                    }

                    ClearMoveData(TargetOffset);
                    // An angle above 90 degrees means the target lies behind the body, so the
                    // tracks scroll in reverse.
                    float Angle = Vector3.Angle(TargetOffset, Body.forward);
                    // Tracks and smoke run only while more than 0.5 units remain after this step.
                    // Otherwise the smoke is stopped and the sound state returns to IDLE.
                    if ((Data.mTargetPos - TargetPos).magnitude > 0.5f)
                    {
                        if (Angle > 90)
                        {
                            UpdateTrackAnim(-0.75f);
                        }
                        else
                        {
                            UpdateTrackAnim(1f);
                        }
                        if (mSmokeLeft != null)
                        {
                            // Only the left emitter's state is checked; the right one is started
                            // and stopped together with it.
                            if (!mSmokeLeft.particleSystem.isPlaying)
                            {
                                mSmokeLeft.particleSystem.Play(true);
                                mSmokeRight.particleSystem.Play(true);
                                tankAnimaState = TankAnimationState.MOVEING;
                            }
                        }
                    }
                    else
                    {
                        if (mSmokeLeft != null)
                        {
                            if (mSmokeLeft.particleSystem.isPlaying)
                            {
                                mSmokeLeft.particleSystem.Stop(true);
                                mSmokeRight.particleSystem.Stop(true);
                                tankAnimaState = TankAnimationState.IDLE;
                            }
                        }
                    }

                    Root.position = TargetPos;
                }
                else
                {
                    // Resets the shared factor when the tank is already close to its target.
                    MoveData.sAccTime = MAX_DELTA_TIME;
                }

                Vector3 TmpEuler = Root.eulerAngles;
                float TargetAngle = 0;
                float BodyAngle = 0;
                GetUnCompressRotate(Data.mTargetOritentation, out TargetAngle, out BodyAngle);

                float RotateSpeed = 2.75f;
                float CurAngle = TmpEuler.y;
                float TempTargetAngle = TargetAngle;
                // Handles the wrap at 0/360 so the short way round is taken. Example: current 350,
                // target 10: the difference of 340 exceeds 180, so the target becomes 370 and the
                // lerp goes 350 to 370 through 360, a 20-degree turn.
                if (Mathf.Abs(TempTargetAngle - CurAngle) > 180)
                {
                    if (CurAngle > 180 && TempTargetAngle < 180)
                    {
                        TempTargetAngle += 360;
                    }
                    if (CurAngle < 180 && TempTargetAngle > 180)
                    {
                        CurAngle += 360;
                    }
                }
                // A lerp with t = 2.75 × dt covers a fixed share of the remaining angle each
                // frame; at dt 0.02 that is 5.5%. Unity clamps t at 1, so the angle snaps when dt
                // is about 0.36 s or more.
                TmpEuler.y = Mathf.Lerp(CurAngle, TempTargetAngle, RotateSpeed * Time);
                Root.eulerAngles = TmpEuler;

                // Body yaw gets the same wrap handling and easing, toward the second decoded
                // angle.
                TmpEuler = Body.eulerAngles;
                CurAngle = TmpEuler.y;
                TempTargetAngle = BodyAngle;
                if (Mathf.Abs(TempTargetAngle - CurAngle) > 180)
                {
                    if (CurAngle > 180 && TempTargetAngle < 180)
                    {
                        TempTargetAngle += 360;
                    }
                    if (CurAngle < 180 && TempTargetAngle > 180)
                    {
                        CurAngle += 360;
                    }
                }
                TmpEuler.y = Mathf.Lerp(CurAngle, TempTargetAngle, RotateSpeed * Time);
                Body.eulerAngles = TmpEuler;
            }

            //取看点的话直接用炮台的朝向
            if (bEnableFireRotate)
            {
                Vector3 TmpEuler = Head.eulerAngles;
                float CurAngle = TmpEuler.y;
                // A pending shot overrides the resting turret yaw.
                float TargetAngle = bEnableOnFire ? mOnFireOritentation : mTargetFireOritentation;
                // NaN angles from either source fall back to 0.
                if (float.IsNaN(TargetAngle))
                {
                    TargetAngle = 0;
                }
                //炮塔转得更快
                if (Mathf.Abs(TargetAngle - CurAngle) > 180)
                {
                    if (CurAngle > 180 && TargetAngle < 180)
                    {
                        TargetAngle += 360;
                    }
                    if (CurAngle < 180 && TargetAngle > 180)
                    {
                        CurAngle += 360;
                    }
                }

                // The turret turns faster when a shot is pending (75) than when only tracking
                // (50).
                float RotateSpeed = bEnableOnFire ? 75 : 50;
                // Dir is -1 when the current angle is larger, so the turret turns toward the
                // target.
                float Dir = CurAngle - TargetAngle > 0 ? -1 : 1;
                Dir *= (RotateSpeed * Time);
                // The lerp moves Dir × t with t = RotateSpeed × dt clamped to 1, so each frame's
                // turn is min(1, RotateSpeed × dt) × RotateSpeed × dt. At 75 and dt 0.02, t clamps
                // and the step is 1.5°. At 50 and dt 0.01 the step is 0.5 × 0.5 = 0.25°. The
                // turret snaps once the remaining gap is within RotateSpeed × dt.
                if (Mathf.Abs(CurAngle - TargetAngle) > Mathf.Abs(Dir))
                {
                    TmpEuler.y = Mathf.Lerp(CurAngle, CurAngle + Dir, RotateSpeed * Time);
                    Head.eulerAngles = TmpEuler;
                }
                else
                {
                    TmpEuler.y = TargetAngle;
                    Head.eulerAngles = TmpEuler;
                    // The flag is cleared before DoFire, so each FireRemote produces one shot. The
                    // resting yaw adopts the shot angle so the turret stays on it afterwards.
                    if (bEnableOnFire)
                    {
                        bEnableOnFire = false;
                        mTargetFireOritentation = mOnFireOritentation;
                        TmpEuler.y = mTargetFireOritentation;
                        Head.eulerAngles = TmpEuler;
                        DoFire();
                    }
                }
            }
        }

        //围绕枪口开火
        private void DoFire()
        {
            Transform FirePos = GetCachedFirePos();
            Vector3 Dir = FirePos.up;
            // The bullet starts one unit along the fire point's up axis.
            Vector3 Position = FirePos.position + Dir;

            PlaySoundFire();

            // In flame mode, a flame effect that is still playing makes this return, after the
            // fire sound has already played. The same simpleBullet is reused and only created when
            // none exists.
            if (mFireType == FireType.FireType_2_Penhuo)
            {
                if (sFireC.GetFirePlaying())
                {
                    return;
                }
                //穿透炮模式下 1当发射炮弹是穿透炮弹 2发射过程中 防止重复生成 不按之后再生成
                if (simpleBullet == null)
                {
                    GameObject Bullet = SimpleBullet.CreateBulteTemplate(0);
                    simpleBullet = Bullet.GetComponent<SimpleBullet>();
                    simpleBullet.mDataItemPath = mItemPath;

                    if (mIsMutation)
                    {
                        Bullet.GetComponent<SimpleBullet>().HiddenBulletModel();
                    }
                }

                simpleBullet.FirePenHuoOther(Position, this);
                // Once the fire effect starts, mItemPath is set to null; the next FireRemote sets
                // it again.
                if ((bool)sFireC)
                {
                    sFireC.FireEffectStart(mItemPath);
                    mItemPath = null;
                }
            }
            else
                if (mFireType == FireType.FireType_3_Huopao)
                {
                    // Cannon mode creates a new bullet for each shot and sends it to
                    // mFireToPostion through FireAoeOther.
                    GameObject Bullet = SimpleBullet.CreateBulteTemplate(0);
                    simpleBullet = Bullet.GetComponent<SimpleBullet>();
                    simpleBullet.mDataItemPath = mItemPath;

                    if (mIsMutation)
                    {
                        Bullet.GetComponent<SimpleBullet>().HiddenBulletModel();
                    }

                    simpleBullet.FireAoeOther(Position, mFireToPostion, mTargetController, 75, this, 0);
                    if ((bool)sFireC)
                    {
                        sFireC.FireEffectStart(mItemPath);
                        mItemPath = null;
                    }
                }
                else
                {
                    // Any other fire type creates a new bullet and sends it to mFireToPostion
                    // through FireToPostion.
                    GameObject Bullet = SimpleBullet.CreateBulteTemplate(0);
                    simpleBullet = Bullet.GetComponent<SimpleBullet>();
                    simpleBullet.mDataItemPath = mItemPath;

                    if (mIsMutation)
                    {
                        Bullet.GetComponent<SimpleBullet>().HiddenBulletModel();
                    }

                    simpleBullet.FireToPostion(Position, mFireToPostion, mTargetController, 300, this);
                    if ((bool)sFireC)
                    {
                        sFireC.FireEffectStart(mItemPath);
                        mItemPath = null;
                    }
                }
        }

        /// <summary>
        /// The head UI is hidden when the turret is more than 90 degrees off the camera's forward,
        /// meaning behind the camera, or while watching. A dead tank is hidden afterwards
        /// regardless.
        /// </summary>
        public override void ShowUIHead()
        {
            //只有角度超过N度的情况下才会隐藏
            Camera MainCamera = GetCachedCamera();
            if (MainCamera == null)
                return;

            Vector3 CameraDir = MainCamera.transform.forward;
            Vector3 NPCDir = GetCachedTankHead().position - MainCamera.transform.position;
            //只有角度小范围的情况下才会显示
            if (mHeadUI != null)
            {
                float Angle = Vector3.Angle(CameraDir, NPCDir);
                if (Angle > 90 || this.mIsWatchWar)
                {
                    mHeadUI.mIsShow = false;
                    if (mHeadUI.mTarget != null)
                        mHeadUI.mTarget.gameObject.SetActive(false);
                }
                else
                {
                    mHeadUI.mIsShow = true;
                    if (mHeadUI.mTarget != null)
                        mHeadUI.mTarget.gameObject.SetActive(true);
                }
            }

            if (mDie)
            {
                HiddenUIHead();
            }
        }

        public override void HiddenUIHead()
        {
            if (mHeadUI != null)
            {
                mHeadUI.mIsShow = false;
                if (mHeadUI.mTarget != null)
                    mHeadUI.mTarget.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Nothing happens without a head UI, even when the grid goes to the hero panel during
        /// watching.
        /// </summary>
        public override void UpdateMemberMsg(uint sMemberID, uint sSkillID, uint sSkillLv)
        {
            if (mHeadUI != null)
            {
                if (this.mIsWatchWar)
                {
                    UIHero.instance.ShowGirdUI(sMemberID, sSkillID, sSkillLv);
                }
                else
                {
                    mHeadUI.ShowGirdUI(sMemberID, sSkillID, sSkillLv);
                }
            }
        }

        /// <summary>
        /// Created on first call and cached. It is a sibling of the cached look-at point, 0.3 units
        /// back against its forward, with its pitch zeroed.
        /// </summary>
        public Transform GetLookAtTankHead()
        {
            if (mLookAtTankHead == null)
            {
                GameObject aimPoint = new GameObject("LookAt");
                aimPoint.transform.parent = GetCachedLookAt().parent;
                aimPoint.transform.localPosition = GetCachedLookAt().localPosition - GetCachedLookAt().forward * 0.3f;
                aimPoint.transform.localRotation = GetCachedLookAt().localRotation;
                Vector3 dir = aimPoint.transform.localEulerAngles;
                dir.x = 0;
                aimPoint.transform.localEulerAngles = dir;

                mLookAtTankHead = aimPoint.transform;
            }
            return mLookAtTankHead;
        }

        //特殊状态 坦克形态改变
        private Mesh mNormalBody;
        /// <summary>
        /// Head mesh taken from the shape template; it also replaces mLODHead.
        /// </summary>
        private Mesh mNormalHead;
        /// <summary>
        /// Swaps this tank's meshes, materials, anchors and collider for those of the shape
        /// template, and sets mIsMutation. From then on FireRemote uses item 9999 and DoFire hides
        /// the bullet models.
        /// </summary>
        public override void ChangeTankShapeUI(uint Shape_ID, uint StdTankID)
        {
            ParticleManager.Instance().InstanceParticle("particles/tank_fx_shenghuatanke_bianshen/tank_fx_shenghuatanke_bianshen", transform.position);
            mIsMutation = true;
            GameObject shape = GetCachedTypedTank(Shape_ID);
            Transform tankbody = shape.transform.FindChild("tank_CheShen");
            MeshFilter bodyfile = null;
            MeshRenderer bodyrenderer = null;
            if (tankbody != null)
            {
                bodyfile = tankbody.GetComponent<MeshFilter>();
                if (bodyfile != null)
                {
                    mNormalBody = bodyfile.sharedMesh;
                }
                // The body transform is looked up again by name before its mesh and materials are
                // replaced.
                mTankBody = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_BODY).transform;
                GetCachedTankBody().GetComponent<MeshFilter>().sharedMesh = mNormalBody;
                bodyrenderer = tankbody.GetComponent<MeshRenderer>();
                if (bodyrenderer != null)
                {
                    mTankBody.GetComponent<MeshRenderer>().materials = bodyrenderer.materials;
                    mLODBody = mNormalBody;
                }
            }
            Transform body = GetCachedTankBody();

            //创建盒子
            BoxCollider mTriggerCollider = body.gameObject.GetComponent<BoxCollider>();
            // The old box is destroyed immediately so the added BoxCollider is fitted to the new
            // mesh. It is then stretched by a factor of 2 instead of 2.5. For size.y 1 at center
            // 0, it becomes size.y 3 at center -1.
            if (mTriggerCollider != null)
            {
                GameObject.DestroyImmediate(mTriggerCollider);
                mTriggerCollider = body.gameObject.AddComponent<BoxCollider>();
                mTriggerCollider.isTrigger = true;
                if (mTriggerCollider != null)
                {
                    float height = mTriggerCollider.size.y * 2f;
                    mTriggerCollider.size += new Vector3(0, height, 0);
                    mTriggerCollider.center -= new Vector3(0, height / 2f, 0);
                    Vector3 size = mTriggerCollider.size;
                    Vector3 pos = gameObject.transform.position;

                    if (! QualitySetter.OptimizePlatform())
                    {
                        CreateSmoke(body.gameObject, new Vector3(-size.x / 2.5f, 0, 0), new Vector3(size.x / 2.5f, 0, 0), false);
                    }
                }
            }


            // Fire point, body, head and look-at positions are copied from the template's matching
            // children, each only when found.
            GameObject firePos = GameUtil.FindSubGameObject(shape, PlayerController.TANK_FIRE_POS);
            if (firePos != null)
            {
                mTankFirePos.localPosition = firePos.transform.localPosition;
            }
            GameObject bodyPos = GameUtil.FindSubGameObject(shape, PlayerController.TANK_BODY);
            if (bodyPos != null)
            {
                mTankBody.localPosition = bodyPos.transform.localPosition;
            }
            GameObject headPos = GameUtil.FindSubGameObject(shape, PlayerController.TANK_HEAD);
            if (headPos != null)
            {
                mTankHead.localPosition = headPos.transform.localPosition;
            }
            GameObject target = GameUtil.FindSubGameObject(shape, PlayerController.TANK_TARGET);
            if (target != null)
            {
                GetCachedLookAt().localPosition = target.transform.localPosition;
            }

            Transform head = shape.transform.FindChild(PlayerController.TANK_HEAD);
            if (head != null)
            {
                MeshFilter headfile = head.GetComponent<MeshFilter>();
                if (headfile != null)
                {
                    mNormalHead = headfile.sharedMesh;
                }
                // The head mesh is assigned even when the template had no MeshFilter; mNormalHead
                // then keeps its previous value.
                GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_HEAD).GetComponent<MeshFilter>().sharedMesh = mNormalHead;
                MeshRenderer headrenderer = head.GetComponent<MeshRenderer>();

                if (headrenderer != null && mTankHead != null)
                {
                    MeshRenderer sharedMeshRender = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_HEAD).GetComponent<MeshRenderer>();
                    if (sharedMeshRender != null)
                    {
                        sharedMeshRender.materials = headrenderer.materials;
                    }
                    mLODHead = mNormalHead;
                }
            }

            //刷新LOD
            ProcessLod(shape);

            //移除旧坦克的collider
            ArenaPlayerController main = ArenaPlayerController.GetMainPlayerController();
            // The main player drops its trigger record for the body, since that body's collider
            // was replaced above.
            if (main != null)
            {
                main.RemoveTrigger(body.gameObject);
            }

            //获取新坦克的材质和track
            mMaterials.Clear();
            mRenders.Clear();
            GetCachedAllMaterials();
            // The new materials are collected first so the track animation and reset act on the
            // new mesh.
            mTrackAnim = GetCachedTankBody().gameObject.GetComponent<MaterialAnimtion>();
            mTrackAnim.SetMatName("track");
            ResetMaterial();

            //设置seekerpath Target为bodyforwardpoint
            ResetModelPositionMsg();

            // The template is only read from; it is handed back once its meshes, positions and
            // materials have been copied.
            ClearCachedTypedTank(shape);

            //修改为金色坦克
            SetGoldTank(0);

            //重新设置阴影
            InitTankShadow(0.95f);

            // Rebuilds the head UI from the new tank's data. The key is StdTankID as a string,
            // which is the same value as string.Empty + StdTankID.
            if (mHeadUI)
            {
                if (DataManager.s_TankList != null)
                {
                    if (DataManager.s_TankList.ContainsKey(StdTankID.ToString()))
                    {
                        DataResearchData tankData = (DataResearchData)DataManager.s_TankList[string.Empty + StdTankID];

                        TankPlayerInfo info = GetCachedPlayer();
                        info.mData = tankData;
                        mHeadUI.OnInit(info, mCamp == ArenaPlayerManager.GetPlayerCamp(), null);
                    }
                }
            }
        }

        public override void UpdateUIHeadByCamp(bool isTeam)
        {
            TankPlayerInfo info = GetCachedPlayer();
            // Uses the same 10 (team) and 9 (enemy) layers as InitNetInfo.
            mIsEnemy = !isTeam;

            if (isTeam)
            {
                ChangeLayer(10, isTeam);
            }
            else
            {
                ChangeLayer(9, isTeam);
            }
        }

        //修改层级
        private void ChangeLayer(int layer, bool isTeam)
        {
            // The head UI's team display is updated only when the layer actually changes and a map
            // sprite exists.
            if (gameObject.layer != layer && mMapSprite!=null)
            {
                if(mHeadUI)
                {
                    mHeadUI.UpdateTeam(isTeam);
                }
            }

            // The layer is applied to the root and then to every descendant.
            gameObject.layer = layer;
            UpdateChildrenLayer(layer);
        }

        /// <summary>
        /// GetComponentsInChildren includes the root's own transform, so the root is set again
        /// here.
        /// </summary>
        private void UpdateChildrenLayer(int layer)
        {
            Transform[] transforms = gameObject.GetComponentsInChildren<Transform>();
            if (transforms == null)
                return;

            if (transforms.Length < 1)
                return;

            for (int i = 0; i < transforms.Length; ++i)
            {
                transforms[i].gameObject.layer = layer;
            }
        }

        /// <summary>
        /// Re-parents the shadow, the fire effect (to the new fire point) and the hit effect (to
        /// the body) after a shape change. The "LookAtBody" child is realigned to mLookAt.
        /// </summary>
        public void ResetModelPositionMsg()
        {
            mTankShadow.transform.parent = GetCachedTankBody();
            sFireC.transform.parent = GetCachedFirePos().transform;
            sFireC.transform.localPosition = Vector3.zero;
            sFireMingZhongC.transform.parent = GetCachedTankBody().transform;
            sFireMingZhongC.transform.localPosition = Vector3.zero;

            Transform lookAt = GetCachedTankBody().FindChild("LookAtBody");
            if(lookAt!=null)
            {
                lookAt.parent = GetCachedTankBody();
                lookAt.position = mLookAt.position;
                lookAt.rotation=mLookAt.rotation;
            }
        }

        public override void UpdateUIHeadMaxHp()
        {
            if (mHeadUI)
            {
                TankPlayerInfo info = GetCachedPlayer();
                // Mathf.RoundToInt sends halves to the even number, so 99.5 gives 100 and 100.5
                // also gives 100.
                int maxhp = Mathf.RoundToInt(info.MaxHp);
                int curHp = Mathf.RoundToInt(info.CurHp);
                mHeadUI.UpdateMaxHp(curHp, maxhp);
            }
        }

        public override void UpdateGanRanBuffer(int type)
        {
            if (mHeadUI)
            {
                mHeadUI.UpdateGanRanBuffer(type);
            }
        }

        public override void HiddenGanRanBuffer()
        {
            if (mHeadUI)
            {
                mHeadUI.HiddenGanRanBuffer();
            }
        }

        public override void WatchWar()
        {
            base.WatchWar();

            // Clears a stopped state, so the first PlayAudio while watching starts from idle
            // sound.
            if (this.tankAnimaState == TankAnimationState.STOPPLAY)
            {
                this.tankAnimaState = TankAnimationState.IDLE;
            }
        }

        public override void UnWatchWar()
        {
            // PlayAudio acts only while mIsWatchWar is true, so the stop is issued before the base
            // call runs.
            PlayAudio(TankAnimationState.STOPPLAY);
            base.UnWatchWar();
        }

        /// <summary>
        /// The parameter hides the field of the same name. OnUpdate passes the field, and death and
        /// unwatch pass STOPPLAY. Audio plays only in kill-and-watch mode, with both sources
        /// created, while watching and after the countdown. A dead tank always gets STOPPLAY.
        /// </summary>
        private void PlayAudio(TankAnimationState tankAnimaState)
        {
            if (!isKillAndWatchWarModel)
            {
                return;
            }

            if (mTankSoundMove == null || mTankSoundIdel == null)
            {
                return;
            }
            //观战坦克停止播放坦克行驶声音
            if (!mIsWatchWar)
            {
                return;
            }
            if (!RemotePlayerControllerEx.isCountDownOver)
            {
                return;
            }

            if (IsDie())
            {
                tankAnimaState = TankAnimationState.STOPPLAY;
            }

            switch (tankAnimaState)
            {
                case TankAnimationState.IDLE:
                    if (mTankSoundMove.isPlaying)
                    {
                        mTankSoundMove.Stop();
                    }
                    // Idle sound is switched by enabling the looping source rather than by Play.
                    mTankSoundIdel.enabled = true;
                    break;

                case TankAnimationState.MOVEING:
                    if (!mTankSoundMove.isPlaying)
                    {
                        mTankSoundMove.Play();
                    }
                    // The idle source is disabled only if it is playing; a disabled source is left
                    // as it is.
                    if (mTankSoundIdel.isPlaying)
                    {
                        mTankSoundIdel.enabled = false;
                    }
                    break;

                case TankAnimationState.STOPPLAY:
                    mTankSoundMove.Stop();
                    mTankSoundIdel.enabled = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Starts only when not already playing, so repeated calls don't restart the clip.
        /// </summary>
        public void PlaySkillAudio()
        {
            if (null != mKillAudio && !mKillAudio.isPlaying)
            {
                mKillAudio.Play();
            }
        }

        public void StopSkillAudio()
        {
            if (null != mKillAudio && mKillAudio.isPlaying)
            {
                mKillAudio.Stop();
            }
        }

        /// <summary>
        /// Adds three sources to the tank itself, each with a minimum distance of 10. The move clip
        /// plays once per Play. The idle clip loops and starts disabled until PlayAudio enables it.
        /// </summary>
        public virtual void InitArenaSound()
        {
            mTankSoundMove = this.gameObject.AddComponent<AudioSource>();
            mTankSoundMove.minDistance = 10f;
            mTankSoundMove.volume = 0.25f;
            mTankSoundMove.clip = ResourceManager.LoadResource<AudioClip>("Audio/TankMove");
            mTankSoundMove.Stop();

            mTankSoundIdel = this.gameObject.AddComponent<AudioSource>();
            mTankSoundIdel.minDistance = 10f;
            mTankSoundIdel.clip = ResourceManager.LoadResource<AudioClip>("Audio/TankIdel");
            mTankSoundIdel.loop = true;
            mTankSoundIdel.volume = 0.25f;
            mTankSoundIdel.enabled = false;

            mFireCoolTimeOver = this.gameObject.AddComponent<AudioSource>();
            mFireCoolTimeOver.minDistance = 10f;
            mFireCoolTimeOver.volume = 0.9f;
            mFireCoolTimeOver.clip = ResourceManager.LoadResource<AudioClip>("Audio/fireok");
            mFireCoolTimeOver.Stop();
        }
    }
}
