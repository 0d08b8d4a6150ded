/*
 * Drives a turret roulette lottery screen from server messages. UpdateUI takes ACTIVITY messages
 * and routes them by command number. 241 builds or refreshes the panel through OpenLotteryUI. 244,
 * 245 and 248 fill the limit, free-times and first-shot widgets. 242 and 247 start a single or
 * ten-shot spin, and the image-list commands run a banner rotation of up to 12 sprites through BD
 * and a repeating BDMove. While a spin is active, Update calls LotteryEffect each frame to speed
 * the turret up and slow it down. The spin hands off through the static mLotteryState, which this
 * class moves from 10 to 9 and then waits to see at 5 before it resets. The static mIns points at
 * the live instance between Awake and OnDestroy, and Start registers the component for UI updates.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PROTO_ROULETTE;

namespace TankUnity
{
	/// <summary>
	/// UpdateUI is the IUIUpdate entry point, and GameManager calls it once Start has registered
	/// this component.
	/// </summary>
	public class LotteryUI : MonoBehaviour, IUIUpdate
	{
		/// <summary>
		/// OpenLotteryUI overwrites this with the component's own gameObject, so every FindChild
		/// path below is resolved relative to this object.
		/// </summary>
		public GameObject mLotteryUI;                       // 大炮抽奖
	    /// <summary>
	    /// LotteryEffect spins this around its local z axis, and the spin direction is negative.
	    /// </summary>
	    public GameObject mTurretObj;                       // 大炮
        /// <summary>
        /// This stays inactive until the turret has slowed to its final crawl. It is switched on
        /// together with the stop slot's collider, and switched off again when the spin finishes.
        /// </summary>
        public GameObject mTurretTriggerObj;                // 大炮触发器
        public GameObject mDetailPanel;                     // 详细面板
        public GameObject mGold;                            // 金币显示
		public GameObject mAlloy;                           // 军功显示
		public GameObject mDiamond;                         // 钻石显示

        /// <summary>
        /// BD expects twelve banner slots, BD0 to BD11. The reset code in UpdateUI and
        /// OpenLotteryUI indexes 0 through 11 directly.
        /// </summary>
        public List<GameObject> mBDObj = new List<GameObject>();            // 广告位置抽象对象
	    /// <summary>
	    /// Scratch list reused for each prize slot. It is cleared and then refilled with exactly
	    /// three objects, in the order icon button, background and rare effect, because
	    /// SetLotteryPropsObj reads them by index 0, 1 and 2.
	    /// </summary>
	    public List<GameObject> mPropsObj = new List<GameObject>();         // 所有物品抽象对象
        /// <summary>
        /// Selection frames indexed 0 for silver, 1 for gold and 2 for item lotteries.
        /// SetLotteryBtnBox indexes all three, so the list must hold at least three entries.
        /// </summary>
        public List<UISprite> mLotteryBtnBox = new List<UISprite>();        // 选中状态抽象对象

	    public UISprite mUpdateIcon;                        // 更新按钮icon
        public UIImageButton mLotteryBtnBG0;                // 小炮按钮背景
		public UIImageButton mLotteryBtnBG1;                // 金炮按钮背景
		public UIImageButton mLotteryBtnBG2;				// 钻石按钮背景

	    /// <summary>
	    /// One collider per turret slot, indexed by stop position. LotteryEffect enables only the
	    /// one at the stop slot.
	    /// </summary>
	    public List<GameObject> mTurretCollider = new List<GameObject>();   // 大炮状态碰撞体

	    /// <summary>
	    /// OpenLotteryUI sets this true and the close-image-list message sets it false. While it is
	    /// false, BDMove returns early even though its repeating invoke keeps firing.
	    /// </summary>
	    private bool mBDMoveControl;                        // 广告移动开关
        /// <summary>
        /// While this is true, Update hands every frame to LotteryEffect. Both begin methods set
        /// it, and LotteryEffect clears it once mLotteryState reaches 5.
        /// </summary>
        private bool mBeginState;                           // 开始标示
		/// <summary>
		/// Slot where the turret's spin ends. For a ten-shot draw it is the last of the returned
		/// positions. It indexes both mTurretCollider and mPropsEffect.
		/// </summary>
		public int mStoppos;								// 停止点
		public static ActivityAwardDetail mActivityAwardDetail;
		/// <summary>
		/// OpenLotteryUI reads this flag and clears it, so each set causes one banner restart on
		/// the next panel open.
		/// </summary>
		public static bool mBD;                             // Lottery广告标志
        /// <summary>
        /// Works with mCurSilver and mCurGold. The begin methods snapshot the player's silver and
        /// gold and set this flag, and Update then refreshes the labels once either value differs
        /// from its snapshot.
        /// </summary>
        public static bool mUpdateMoney;                    // 是否更新钱
	    public static uint mCurSilver;
	    public static uint mCurGold;

        public AudioSource sLotteryFire = null;
        public AudioSource sLotteryHit = null;
        public AudioClip sSoundFire = null;
        public AudioClip sSoundHit = null;

        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null whenever no lottery component is
        /// alive.
        /// </summary>
        public static LotteryUI mIns; 
        public Transform ShellObj = null;

        /// <summary>
        /// Seconds spent in the speed-up phase of the current spin. After it passes 2,
        /// LotteryEffect switches to slowing down.
        /// </summary>
        private float mStateTime = 0.0f;
        /// <summary>
        /// Banners currently in rotation. Only BD fills it, and only when there are 2 to 12 images.
        /// </summary>
        private List<GameObject> moveObj = new List<GameObject>();      // 广告
	    /// <summary>
	    /// Index into moveObj of the banner currently centred. It wraps back to 0 after the last
	    /// one.
	    /// </summary>
	    public int MoveIndex;                                           // 广告

        /// <summary>
        /// Only the first image list received is stored. Later image-list messages reuse it because
        /// the assignment is skipped while it is non-null.
        /// </summary>
        public static TSM_IMGLIST mImglist = null;
        public List<GameObject> mTurretEffect = new List<GameObject>(); // xuan zhuan
        public List<GameObject> mPropsEffect = new List<GameObject>();  // caizhuan
        /// <summary>
        /// Prize slot for each ten-shot result, in server order. Lottery_10Effect replays them one
        /// per tick.
        /// </summary>
        public List<int> mPropsEffectPos = new List<int>();             // 十连抽
        /// <summary>
        /// Latest roulette configuration from command 241. The limit, first-shot, free-times and
        /// shell handlers all need it and return early while it is null.
        /// </summary>
        private TSM_ROULETTE roulette = null;                           // 在TSM_ROULETTE类型里面
        private int mLottery_10PosIndex;
        /// <summary>
        /// 0 means a single spin is running, 1 means a ten-shot spin whose reveal has not started,
        /// and 10 means the per-type finishing step has already run. Setting 10 is what keeps
        /// either finishing step from firing twice.
        /// </summary>
        public int mLotteryType = 1;
        /// <summary>
        /// Spin speed factor. LotteryEffect rotates the turret at num × 100 degrees per second
        /// while num is above 0.5, and it is reset to 1 after each spin.
        /// </summary>
        private float num = 1f;
        /// <summary>
        /// Spin handshake shared through a static. 10 is idle, LotteryEffect moves it to 9 when it
        /// arms the stop collider, and LotteryEffect finishes only when it sees 5, a value this
        /// class never assigns.
        /// </summary>
        public static int mLotteryState = 10;
        /// <summary>
        /// Cleared when a spin begins and set again when the spin finishes.
        /// </summary>
        public static bool mLotteryButControl = true;

		/// <summary>
		/// Runs before Start, so mIns is available to other components even before this one
		/// registers as an observer.
		/// </summary>
		void Awake()
		{
            mIns = this;
		}
		
		void OnDestroy()
		{
			GameManager.UnRegisterUIUpdateObserver(this);
            mIns = null;
		}

        /// <summary>
        /// Audio sources and clips set in the inspector are kept. Only missing ones are created on
        /// this object or loaded from Audio resources.
        /// </summary>
        void Start()
        {
            GameManager.RegisterUIUpdateObserver(this);
            if (null == sLotteryFire) sLotteryFire = gameObject.AddComponent<AudioSource>();
            if (null == sLotteryHit) sLotteryHit = gameObject.AddComponent<AudioSource>();
            if (null == sSoundFire) sSoundFire = ResourceManager.LoadResource<AudioClip>("Audio/fire_m");
            if (null == sSoundHit) sSoundHit = ResourceManager.LoadResource<AudioClip>("Audio/TankHit");
        }

	    void Update()
	    {
	        if (mBeginState)
	        {
	            // Called every frame until the spin reaches mLotteryState 5, so the whole spin
	            // animation is driven by frame time.
	            LotteryEffect(mStoppos);
	        }

	        if (mUpdateMoney)
	        {
                // The label refresh waits for the server-updated balances. For example, with a
                // silver snapshot of 1000, the labels stay untouched until the player's silver
                // becomes something else, such as 900. The flag is then cleared so the refresh
                // happens once.
                if (mCurSilver == TankNetDataHolder.sPlayer.Silver && mCurGold == TankNetDataHolder.sGold)
                {
                    return;
                }
	            
                mUpdateMoney = false;
                SetMoney();
	        }
	    }

		// 接收服务器端 抽奖消息返回值
		public void UpdateUI(MessageObject Msg)
		{
			// Each command below is tested in its own if, but the numbers are distinct, so at most
			// one branch handles a given message.
			if(Msg.mType != (int)MessageType.ACTIVITY) return;
			if(Msg.mCmd == 241) // 初始化与切换类型
			{
                // The panel is switched to before OpenLotteryUI runs. The roulette is also shared
                // with LotteryOnClickPropsInfo so it sees the same configuration.
                PanelUIController.GetUI().GoToPanelUI(PanelUI.LotteryUI_12, true);
				roulette = (TSM_ROULETTE)Msg.mObj;
				LotteryOnClickPropsInfo.roulette = roulette;
				OpenLotteryUI(roulette);
			}
			if(Msg.mCmd == 244) // 限制消息
			{
				TSM_LIMIT limit = (TSM_LIMIT)Msg.mObj;
				SetLimit(limit);
			}
			if(Msg.mCmd == 248) // 首炮返还消息
			{
				TSM_FIRST_SHOOT firstshoot = (TSM_FIRST_SHOOT)Msg.mObj;
				SetFirstShoot(firstshoot);
			}
			if(Msg.mCmd == 245) // 免费次数刷新消息
			{
				TSM_FREETIMES freetimes = (TSM_FREETIMES)Msg.mObj;
                SetFreeTimes(freetimes);
			}
            if (Msg.mCmd == 243) // 奖励通知
            {
				TSM_REWARDS rewards = (TSM_REWARDS)Msg.mObj;
                // Reward notices only refresh the currency labels here.
                SetMoney();
            }
			if(Msg.mCmd == 242) // 开始抽奖
			{
				TSM_STOPPOS stoppos = (TSM_STOPPOS)Msg.mObj;
                // The locally stored single-draw counter is decremented before the spin starts.
                SetLottryTime();
				BeginLottery(stoppos);
			}
			if(Msg.mCmd == 247) // 开始十连抽
			{
				TSM_STOPPOS10 stopPos_10 = (TSM_STOPPOS10)Msg.mObj;
                // The ten-shot counter is decremented the same way before the ten-shot spin
                // starts.
                SetLottryTenTime();
				BeginLottery_10(stopPos_10);
			}
            if (Msg.mCmd == PROTO_ROULETTE.GCSMessageID.MSG_BROADCAST_IMGLIST)    // 广告 
            {
                // Only the first list is kept. A later broadcast restarts the rotation with the
                // stored list.
                if (mImglist == null)
                {
                    TSM_IMGLIST imglist = (TSM_IMGLIST)Msg.mObj;
                    mImglist = imglist;
                }

                // When a rotation is running, it is stopped first. Its repeating invoke is
                // cancelled, all tweens are stopped, and every banner is returned to its start
                // spot: BD0 at x 0, the rest parked at x 200. BD then rebuilds from a known
                // layout.
                if (moveObj.Count > 1)
                {
                    CancelInvoke("BDMove");
                    MoveIndex = 0;
                    for (int i = 0; i < moveObj.Count; i++)
                    {
                        iTween.Stop(moveObj[i]);
                    }
                    for (int i = 0; i < 12; i++)
                    {
                        mBDObj[i].gameObject.SetActive(true);
                        if (i == 0)
                        {
                            mBDObj[i].gameObject.transform.localPosition = new Vector3(0, 84, 0);
                        }
                        else
                        {
                            mBDObj[i].gameObject.transform.localPosition = new Vector3(200, 84, 0);
                        }
                    }
                }
                BD();
            }
            if (Msg.mCmd == PROTO_ROULETTE.GCSMessageID.MSG_CLOSE_IMGLIST)        // 关闭广告
            {
                // Same reset as for a new image list, but the rotation is also disabled and the
                // panel is closed instead of rebuilt.
                if (moveObj.Count > 1)
                {
                    CancelInvoke("BDMove");
                    MoveIndex = 0;
                    for (int i = 0; i < moveObj.Count; i++)
                    {
                        iTween.Stop(moveObj[i]);
                    }
                    for (int i = 0; i < 12; i++)
                    {
                        mBDObj[i].gameObject.SetActive(true);
                        if (i == 0)
                        {
                            mBDObj[i].gameObject.transform.localPosition = new Vector3(0, 84, 0);
                        }
                        else
                        {
                            mBDObj[i].gameObject.transform.localPosition = new Vector3(200, 84, 0);
                        }
                    }
                }
                mBDMoveControl = false;

                PanelUIController.GetUI().ClosePanelUI(PanelUI.LotteryUI_12, true);
            }
            if (Msg.mCmd == PROTO_ROULETTE.GCSMessageID.MSG_SHAKE_COIN_SUCC)      // 购买炮弹后 显示新的炮弹数量
            {
                // Shell is looked up lazily here because this message can arrive before
                // OpenLotteryUI has set it.
                if (ShellObj == null)
                {
                    ShellObj = mLotteryUI.transform.FindChild("CenterAnchor/BG/Shell");
                }
                if (ShellObj != null && roulette != null)
                {
                    UISprite shell = ShellObj.transform.FindChild("icon").GetComponent<UISprite>();
                    UILabel shellLabel = ShellObj.transform.FindChild("Label").GetComponent<UILabel>();
                    // Entry 8 of the consume item's data row is the same entry used as the icon
                    // sprite everywhere else in this class. The count comes from the depot.
                    string[] itemData = (string[])DataManager.s_ItemData[roulette.ConsumeItemId + string.Empty];
                    shell.spriteName = itemData[8];
                    shellLabel.text = DepotMessage.GetPacketCurItem(roulette.ConsumeItemId).ToString();
                }
            }
		}

	    public void Show()
	    {
	        mLotteryUI.SetActive(true);
	    }

        /// <summary>
        /// Both sounds are stopped as well, so a half-played fire or hit sound does not carry over
        /// after the panel is hidden.
        /// </summary>
        public void Hiden()
        {
            mLotteryUI.SetActive(false);
            FireStop();
            HitStop();
        }

		/// <summary>
		/// 开始单次抽奖，记录停止点并开启转动
		/// </summary>
		private void BeginLottery(TSM_STOPPOS stoppos)
		{
			// A null message is only logged. The is test below is false for null, so nothing else
			// happens.
			if(stoppos == null) Debug.Log("*************  抽奖停止位置消息为空  *****************");
			if(stoppos is TSM_STOPPOS)
			{	
                SetMoney();
                // 0 marks a single spin, so the finishing step in LotteryEffect plays the effects
                // and asks for the prize.
                mLotteryType = 0;
				mBeginState = true;
                mStoppos = (int)stoppos.pos;
				mLotteryButControl = false;

			    // Balances are snapshot at spin start so Update can tell when the server has
			    // charged the player.
			    mCurSilver = TankNetDataHolder.sPlayer.Silver;
			    mCurGold = TankNetDataHolder.sGold;
                mUpdateMoney = true;
                // Highlights left from the previous spin are hidden before the new one begins.
                SetEffect();
            }
		}

        /// <summary>
        /// 十连抽
        /// </summary>
        private void BeginLottery_10(TSM_STOPPOS10 stoppos_10)
        {
            if (stoppos_10 == null) Debug.Log("*************  十连抽停止位置消息为空  *****************");
            if (stoppos_10 is TSM_STOPPOS10)
            {
                SetMoney();
                mLotteryType = 1;
                mBeginState = true;
                mLotteryButControl = false;
                // The turret stops on the last returned position, so poss must hold at least one
                // entry. For example, poss of [3, 7, 12] makes the turret stop at slot 12 after
                // all three reveals.
                mStoppos = (int)stoppos_10.poss[stoppos_10.poss.Count - 1];
                
                mCurSilver = TankNetDataHolder.sPlayer.Silver;
                mCurGold = TankNetDataHolder.sGold;
                mUpdateMoney = true;
                // The list is rebuilt rather than appended so positions from an earlier ten-shot
                // draw are not replayed.
                mPropsEffectPos.Clear();
                for (int i = 0; i < stoppos_10.poss.Count; i++)
                {
                    mPropsEffectPos.Add((int)stoppos_10.poss[i]);
                }
                SetEffect();
            }
        }

        /// <summary>
        /// 动画执行，根据值大小执行一次
        /// </summary>
        private void LotteryEffect(int stoppos)
        {
            // First phase, up to 2 seconds. num climbs by 600 per second, so at 60 fps it jumps
            // from 1 to about 11 within one frame and then holds above 5.
            if (mStateTime <= 2f)
            {
                mStateTime += Time.deltaTime;
                if (num <= 5f)
                {
                    num += Time.deltaTime * 600f;
                }
                else
                {
                    // A ten-shot draw starts its reveal only once, when num first passes 5.
                    // Switching to 10 blocks a second InvokeRepeating, which then ticks 0.1 s
                    // later and every 0.2 s after.
                    if (mLotteryType == 1)
                    {
                        mLotteryType = 10;
                        InvokeRepeating("Lottery_10Effect", 0.1f, 0.2f);
                    }
                }
            }
            else
            {
                // Second phase. num falls by 50 per second, so from about 11 it drops below 0.5 in
                // roughly 0.2 seconds.
                num -= Time.deltaTime * 50f;              
            }
            // Below 0.5 the turret turns at a fixed 100 degrees per second instead of using num,
            // so it keeps crawling however far num keeps falling.
            if (num <= 0.5f)
            {
                mTurretObj.transform.Rotate(0, 0, -Time.deltaTime * 100f);
                // Runs once per spin. It moves the state from 10 to 9 and enables the trigger and
                // the stop slot's collider, so the spin cannot finish until the state is changed
                // to 5.
                if (mLotteryState == 10)        // 当执行结果消息时才会进入此处
                {
                    mTurretTriggerObj.SetActive(true);
                    mTurretCollider[stoppos].gameObject.SetActive(true);
                    mLotteryState = 9;          // 只执行一次，用于开启结束消息
                }
                if (mLotteryState == 5)
                {
                    // Finishing resets every per-spin value so the next spin starts again from num
                    // 1 and time 0.
                    mBeginState = false;
                    num = 1f;
                    mStateTime = 0.0f;
                    mLotteryState = 10;
                    mLotteryButControl = true;
                    mTurretTriggerObj.SetActive(false);
                    mTurretCollider[stoppos].gameObject.SetActive(false);
                    // Only a single spin reveals its prize here. It lights the turret effects and
                    // the prize slot, plays both sounds, then sends a depot get-item message to
                    // collect the prize.
                    if (mLotteryType == 0)
                    {
                        mLotteryType = 10;
                        if (mTurretEffect != null && mTurretEffect.Count == 2)
                        {
                            mTurretEffect[0].SetActive(true);
                            mTurretEffect[1].SetActive(true);
                        }
                        FirePlay();
                        HitPlay();
                        mPropsEffect[mStoppos].SetActive(true);
                        // 进行最终物体获取流程
                        TCM_ROULETTE tcm_ROULETTE = new TCM_ROULETTE();
                        MessageObject mo = new MessageObject();
                        mo.mType = (int)MessageType.CONNECTION;
                        mo.mCmd = (int)PROTO_TYPE.TMD_DEPOT_BARS_GETITEM;
                        mo.mObj = tcm_ROULETTE;
                        GameManager.SendMessage(SendType.Send_Depot, mo);
                    }
                }
            }
            else
            {
                // Rotation speed is num × 100 degrees per second. At num 11 that is 1100 degrees
                // per second.
                mTurretObj.transform.Rotate(Vector3.forward * Time.deltaTime * -num * 100f);
            }
        }

        /// <summary>
        /// 十连抽显示动画
        /// </summary>
        private void Lottery_10Effect()
        {
            // Each tick first clears the previous highlight, so only one prize slot is lit at a
            // time.
            SetEffect();
            // One tick past the last position clears the last highlight and stops the repeat. With
            // 10 positions, ticks fall at 0.1, 0.3 … 1.9 seconds and the stop comes at 2.1
            // seconds.
            if (mLottery_10PosIndex >= mPropsEffectPos.Count)
            {
                mLottery_10PosIndex = 0;
                CancelInvoke("Lottery_10Effect");
                return;
            }

            mTurretEffect[0].SetActive(true);
            mTurretEffect[1].SetActive(true);
            FirePlay();
            HitPlay();
            mPropsEffect[mPropsEffectPos[mLottery_10PosIndex]].SetActive(true);
            mLottery_10PosIndex += 1;
        }

        /// <summary>
        /// 广告出现
        /// </summary>
	    private void BD()
	    {
	        // With no list, or an empty one, no banner is touched and no rotation is scheduled.
	        if (mImglist == null || mImglist.imglist == null || mImglist.imglist.Count <= 0)
	        {
	            Debug.Log("*************  广告消息为空  *****************");
	            return;
	        }
	        if (mImglist is TSM_IMGLIST)
	        {
                // Banner slots are found by name only when the list does not already hold twelve.
                if (mBDObj.Count != 12)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        GameObject BDObj = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/BDPanel/BD" + i).gameObject;
                        mBDObj.Add(BDObj);
                    }
                }
                // A single image is shown statically in BD0 with every other slot hidden.
                // Returning here skips the repeating BDMove.
                if (mImglist.imglist.Count == 1)
                {
                    foreach (GameObject o in mBDObj)
                    {
                        o.SetActive(false);
                    }

                    mBDObj[0].SetActive(true);
                    UISprite BDImage = mBDObj[0].GetComponent<UISprite>();
                    if (null != BDImage)
                    {
                        // The list entry is converted to text and used directly as the sprite
                        // name.
                        BDImage.spriteName = string.Empty + mImglist.imglist[0];
                    }
                    return;
                }

                // moveObj is refilled only for 2 to 12 images. With more than 12 it stays empty,
                // and each BDMove call logs and returns.
                moveObj.Clear();
                if (mImglist.imglist.Count > 1 && 
                    mImglist.imglist.Count <= 12)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        if (i < mImglist.imglist.Count)
                        {
                            mBDObj[i].SetActive(true);
                            UISprite BDImage = mBDObj[i].GetComponent<UISprite>();
                            if (null != BDImage)
                            {
                                BDImage.spriteName = string.Empty + mImglist.imglist[i];
                            }
                            moveObj.Add(mBDObj[i]);
                        }
                        else
                        {
                            mBDObj[i].SetActive(false);
                        }                    
                    }
                }
                
                // The first move comes 3 seconds after showing, then every 3 seconds. Each move's
                // tweens finish within 1.7 seconds, before the next call.
                InvokeRepeating("BDMove", 3.0f, 3.0f);
	        }
	    }

	    private void BDMove()
	    {
            if (moveObj.Count <= 0)
            {
                Debug.Log("****************  移动数组为空  ********************");
                return;
            }

            // The repeat keeps firing while moves are disabled, so re-enabling resumes rotation
            // without rescheduling.
            if (!mBDMoveControl) return;

            // The current banner slides left to x −200 in 0.5 s. It then steps down to y −350 at
            // 1.2 s, right to x 200 at 1.4 s and back up to y 84 at 1.6 s, ending parked where the
            // reset code puts waiting banners.
            iTween.MoveTo(moveObj[MoveIndex], iTween.Hash("islocal", true, "x", -200, "time", 0.5f, "easetype", "linear"));
            iTween.MoveTo(moveObj[MoveIndex], iTween.Hash("islocal", true, "y", -350, "delay", 1.2f, "time", 0.1f, "easetype", "linear"));
            iTween.MoveTo(moveObj[MoveIndex], iTween.Hash("islocal", true, "x", 200, "delay", 1.4f, "time", 0.1f, "easetype", "linear"));
            iTween.MoveTo(moveObj[MoveIndex], iTween.Hash("islocal", true, "y", 84, "delay", 1.6f, "time", 0.1f, "easetype", "linear"));
            // The index wraps. With 3 banners it runs 0, 1, 2, 0.
            if (MoveIndex < moveObj.Count - 1)
            {
                MoveIndex += 1;
            } 
            else
            {
                MoveIndex = 0;
            }
            // The next banner slides from its parked x to the centre in 0.5 s while the previous
            // one leaves.
            iTween.MoveTo(moveObj[MoveIndex], iTween.Hash("islocal", true, "x", 0, "time", 0.5f, "easetype", "linear"));
	    }

        /// <summary>
        /// 设置金炮，小炮，大炮Btn图片
        /// </summary>
        private void SetBtnImg(UIImageButton btn, string name)
        {
            // Both the button's normal sprite and its Background child sprite are set, so the
            // button looks right before any hover or press.
            if (null != btn)
            {
                btn.normalSprite = name;
                UISprite image = btn.gameObject.transform.FindChild("Background").GetComponent<UISprite>();
                if (null != image)
                {
                    image.spriteName = name;
                }
            }
        }

        /// <summary>
        /// 设置物体突出显示
        /// </summary>
	    private void SetEffect()
	    {
            // Highlights are hidden only when the lists hold their expected counts: two turret
            // effects and one prop effect per turret slot.
            if (mTurretEffect != null && mTurretEffect.Count == 2)
            {
                mTurretEffect[0].SetActive(false);
                mTurretEffect[1].SetActive(false);
            }

            if (mPropsEffect != null && mPropsEffect.Count == LOTTERY_TURRERID.TURRET_SUM)
            {
                for (int i = 0; i < LOTTERY_TURRERID.TURRET_SUM; i++)
                {
                    mPropsEffect[i].SetActive(false);
                }
            }
	    }

        /// <summary>
        /// 设置抽奖次数
        /// </summary>
	    private void SetLottryTime()
	    {
            // The stored count never goes below zero, and each change is written to PlayerPrefs so
            // it survives a restart.
            if (GlobalConfig.dabaOne > 0)
            {
		        GlobalConfig.dabaOne--;
                PlayerPrefs.SetInt(GlobalConfig.daba_time_one_num, GlobalConfig.dabaOne);
            }
	    }

        /// <summary>
        /// 设置十连抽次数
        /// </summary>
        private void SetLottryTenTime()
        {
            if (GlobalConfig.dabaTen > 0)
            {
                GlobalConfig.dabaTen--;
                PlayerPrefs.SetInt(GlobalConfig.daba_time_ten_num, GlobalConfig.dabaTen);
            }
        }

        /// <summary>
        /// 设置金币，钻石，军功
        /// </summary>
        private void SetMoney()
        {
            // Widget names and values do not match one to one: the Gold widget shows the player's
            // Silver, Diamond shows sGold, and Alloy shows Meritorious.
            UILabel Lab;
            if (null != mGold)
            {
                Lab = mGold.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
                if (null != Lab)
                {
                    Lab.text = TankNetDataHolder.sPlayer.Silver + string.Empty;
                }
            }
            if (null != mDiamond)
            {
                Lab = mDiamond.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
                if (null != Lab && TankNetDataHolder.sPlayer != null)
                {
                    Lab.text = TankNetDataHolder.sGold + string.Empty;
                }
            }
            if (null != mAlloy)
            {
                Lab= mAlloy.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
                if (null != Lab && TankNetDataHolder.sPlayer != null)
                {
                    Lab.text = TankNetDataHolder.sPlayer.Meritorious + string.Empty;
                }
            }
        }

        /// <summary>
        /// 清空物品列表和标示框列表
        /// </summary>
        private void ClearList()
        {
            mPropsObj.Clear();
            mLotteryBtnBox.Clear();
        }

		/// <summary>
		/// 设置抽奖界面。
		/// 清空原有列表和数据
		/// 隐藏标示框
		/// </summary>
		private void OpenLotteryUI(TSM_ROULETTE roulette)
		{
			// A null roulette is only logged. The is test skips the whole setup, but the currency
			// refresh and banner restart at the end still run.
			if(roulette == null) Debug.Log("************  初始化消息为空 **************");
			if(roulette is TSM_ROULETTE)
			{
                mLotteryUI = gameObject;
                // Banner movement is re-enabled on every open, undoing the close message's
                // switch-off.
                mBDMoveControl = true;
                Show();
                // Each widget lookup runs only when the field is still null, so inspector
                // assignments and earlier lookups are kept.
                if (null == mTurretObj)
				{
					mTurretObj = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/TurretObj").gameObject;
				}
				if (null == mGold)
				{
					mGold = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/BG/Gold").gameObject;
				}

				if (null == mAlloy)
				{
					mAlloy = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/BG/Alloy").gameObject;
				}

			    if (null == mDiamond)
			    {
			        mDiamond = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/BG/Diamond").gameObject;
			    }
				if (null == mDetailPanel)
				{
					mDetailPanel = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/DetailPanel").gameObject;
				}
				// Static, so the detail component found on the first open is reused by later
				// instances.
				if (null == mActivityAwardDetail)
				{
					mActivityAwardDetail = mDetailPanel.GetComponent<ActivityAwardDetail>();
				}

				mDetailPanel.SetActive(false);
				if (null == mTurretTriggerObj)
				{
					mTurretTriggerObj = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/TurretObj/LotteryBoxCollider").gameObject;
				}
				mTurretTriggerObj.SetActive(false);
				if (null == mLotteryBtnBG0)
				{
					mLotteryBtnBG0 = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Buttons/LotteryBtn_Silver").GetComponent<UIImageButton>();
				}
				if (null == mLotteryBtnBG1)
				{
					mLotteryBtnBG1 = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Buttons/LotteryBtn_Gold").GetComponent<UIImageButton>();
				}

			    if (null == mLotteryBtnBG2)
			    {
			        // This looks up the diamond button. It only matters when mLotteryBtnBG2 is not
			        // assigned in the inspector.
			        mLotteryBtnBG2 = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Buttons/LotteryBtn_Diamond").GetComponent<UIImageButton>();
			    }
				
                // 如果碰撞对象数量不符
			    if (mTurretCollider.Count != LOTTERY_TURRERID.TURRET_SUM)
			    {
                    // The collider list is rebuilt from Collider0 onward when its size is wrong.
                    // Otherwise the existing colliders are just switched off, so no stop slot
                    // stays armed from a previous spin.
                    mTurretCollider.Clear();
                    for (int i = 0; i < LOTTERY_TURRERID.TURRET_SUM; i++)
			        {
			            GameObject collider = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Cornerpanel/Collider" + i).gameObject;
			            collider.SetActive(false);
                        mTurretCollider.Add(collider);
			        }
			    }
			    else
			    {
			        foreach (GameObject o in mTurretCollider)
			        {
			            o.SetActive(false);
			        }
			    }
                // 钱
			    SetMoney();

				SetEffect();
                // 物品
                ClearList();
                for (int i = 0; i < LOTTERY_TURRERID.TURRET_SUM; i++)
                {
                    mPropsObj.Clear();
                    GameObject PropsGameObj = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Props/Props" + i).gameObject;
                    GameObject PropBGObj = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Props/PropBG" + i).gameObject;
                    GameObject PropEffectObj = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Props/Effect" + i).gameObject;
					if (null != PropsGameObj)
					{
					    // Pop-in animation for each prize slot: it shrinks to 0.1 in 0.01 s, then
					    // grows back to full size after a 0.1 s delay.
					    iTween.ScaleTo(PropsGameObj, iTween.Hash("islocal", true, "x", 0.1f, "y", 0.1f, "time", 0.01f, "easetype", "linear"));
						iTween.ScaleTo(PropsGameObj, iTween.Hash("islocal", true, "x", 1, "y", 1, "delay", 0.1f, "time", 0.1f, "easetype", "linear"));
					}
                    // The order icon, background, effect must match the indexes SetLotteryPropsObj
                    // reads.
                    mPropsObj.Add(PropsGameObj);
                    mPropsObj.Add(PropBGObj);
                    mPropsObj.Add(PropEffectObj);
                    SetLotteryPropsObj(roulette, mPropsObj, i);
                }

                #region 标示框

                for (int i = 0; i < 3; i++)
                {
                    UISprite BtnBox = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/BG/LotterySelectBtnBox" + i).GetComponent<UISprite>();
                    if (null != BtnBox)
                    {
                        mLotteryBtnBox.Add(BtnBox);
                    }
                }

                #endregion

                #region 突出标志
                if (mTurretEffect == null || mTurretEffect.Count < 1)
                {
                    // Only Effect1 and Effect2 are loaded, giving the two entries SetEffect and
                    // Lottery_10Effect expect.
                    for (int i = 1; i < 3; i++)
                    {
                        GameObject effect = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/TurretObj/Turret/Effect" + i).gameObject;
                        if (null != effect)
                        {
                            effect.SetActive(false);
                            mTurretEffect.Add(effect);
                        }
                    }
                }

                if (mPropsEffect == null || mPropsEffect.Count < 1)
                {
                    // Prop effects Effect0 to Effect13 are loaded once, while the list is empty.
                    // They start hidden.
                    for (int i = 0; i < 14; i++)
                    {
                        GameObject PropEffect = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Cornerpanel/Effect" + i).gameObject;
                        if (null != PropEffect)
                        {
                            PropEffect.SetActive(false);
                            mPropsEffect.Add(PropEffect);
                        }
                    }
                }
	
                #endregion

                SetLotteryBtnBox(roulette);
#region 消耗类型
				// 消耗类型
				GameObject consume = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Lables/FireConsumes").gameObject;
                ShellObj = mLotteryUI.transform.FindChild("CenterAnchor/BG/Shell");
				if (null != consume)
				{
					UISprite consumeIcon = consume.transform.FindChild("icon").GetComponent<UISprite>();
					UILabel consumeNum = consume.transform.FindChild("NumLabel").GetComponent<UILabel>();
                    UISprite shell = ShellObj.transform.FindChild("icon").GetComponent<UISprite>();
                    UILabel shellLabel = ShellObj.transform.FindChild("Label").GetComponent<UILabel>();
					// Silver and gold cost use built-in coin sprites. An item cost uses the item's
					// icon from its data row and also refreshes the shell counter from the depot.
					if(roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_SILVER)
					{
						if (null != consumeIcon)
						{
							consumeIcon.spriteName = "Money";
						}
					}
					else if(roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_GOLD)
					{
						if (null != consumeIcon)
						{
							consumeIcon.spriteName = "Gold";
						}
					}
                    else if (roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_ITEM)
                    {
                        if (null != consumeIcon)
                        {
                            string[] itemData = (string[])DataManager.s_ItemData[roulette.ConsumeItemId + string.Empty];
                            consumeIcon.spriteName = itemData[8];
                            shell.spriteName = itemData[8];
                            shellLabel.text = DepotMessage.GetPacketCurItem(roulette.ConsumeItemId).ToString();
                        }
                    }
					if (null != consumeNum)
					{
						// Cost of one shot. The bursts label below shows the ten-shot cost from
						// ConsumeItemNum10.
						consumeNum.text = string.Empty + roulette.ConsumeItemNum;
					}
				}
#endregion

#region 爆炸消耗显示
				GameObject BurstsLabel = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Lables/BurstsLabel").gameObject;
				if (null != BurstsLabel)
				{
					UISprite BurstsIcon = BurstsLabel.transform.FindChild("icon").GetComponent<UISprite>();
					UILabel BurstsNum = BurstsLabel.transform.FindChild("ExpendNumLabel").GetComponent<UILabel>();
					if (roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_SILVER)
					{
						if (null != BurstsIcon)
						{
							BurstsIcon.spriteName = "Money";
						}					
					}
					else if (roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_GOLD)
					{
						if (null != BurstsIcon)
						{
							BurstsIcon.spriteName = "Gold";
						}					
					}
                    else if (roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_ITEM)
                    {
                        if (null != BurstsIcon)
                        {
                            string[] itemData = (string[])DataManager.s_ItemData[roulette.ConsumeItemId + string.Empty];
                            BurstsIcon.spriteName = itemData[8];
                        }
                    }
					if (null != BurstsNum)
					{
						BurstsNum.text = string.Empty + roulette.ConsumeItemNum10;
					}
				}
#endregion

#region 更新按钮
                if (null == mUpdateIcon)
                {
                    mUpdateIcon = mLotteryUI.gameObject.transform.FindChild("CenterAnchor/Cornerpanel/UpdataIcon").GetComponent<UISprite>();
                }
                
				UILabel UpdateLabel = mLotteryUI.transform.FindChild("CenterAnchor/Buttons/UpdateButton/Label").GetComponent<UILabel>();
                // Only silver and gold set the refresh icon. For other consume types the sprite
                // keeps whatever it had.
                if (roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_SILVER)
                {
                    if (null != mUpdateIcon)
                    {
                        mUpdateIcon.spriteName = "Money";
                    }
                }
                else if (roulette.eConsumeType == ROULETTE_CONSUME_TYPE.RT_GOLD)
                {
                    if (null != mUpdateIcon)
                    {
                        mUpdateIcon.spriteName = "Gold";
                    }
                }
                if (null != UpdateLabel)
                {
                    UpdateLabel.text = string.Empty + roulette.RefreshConsume;
                }
#endregion
			}

		    // Runs for every 241 message, including a null roulette, so the currency labels are
		    // current whenever the panel opens.
		    SetMoney();
            // The flag is consumed once. If a rotation is running it is reset to the starting
            // layout, and then BD rebuilds the banners.
            if (mBD)
            {
                mBD = false;
                if (moveObj.Count > 1)
                {
                    CancelInvoke("BDMove");
                    MoveIndex = 0;
                    for (int i = 0; i < moveObj.Count; i++)
                    {
                        iTween.Stop(moveObj[i]);
                    }
                    for (int i = 0; i < 12; i++)
                    {
                        mBDObj[i].gameObject.SetActive(true);
                        if (i == 0)
                        {
                            mBDObj[i].gameObject.transform.localPosition = new Vector3(0, 84, 0);
                        }
                        else
                        {
                            mBDObj[i].gameObject.transform.localPosition = new Vector3(200, 84, 0);
                        }
                    }
                }
                BD();
            }
		}

        /// <summary>
        /// 设置限制次数
        /// </summary>
	    private void SetLimit(TSM_LIMIT limit)
	    {
            if (limit == null) Debug.Log("**************  抽奖次数限制为空  ***************");
	        if (limit is TSM_LIMIT)
	        {
                // The configuration decides which of the three limits is shown, so nothing is
                // shown before one has arrived.
                if (roulette == null) return;
                UILabel num = mLotteryUI.transform.FindChild("CenterAnchor/Lables/FireNum/NumLabel").GetComponent<UILabel>();
                if (null == num)
                {
                    Debug.Log("*************  次数限制控件为空  ******************");
                    return;
                }
                if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_SILVER)
                {
                    // Remaining shots are max_count minus count. For example, a limit of 50 with
                    // 12 used shows 38.
                    num.text = string.Empty + (limit.CountLimit1.max_count - limit.CountLimit1.count);
                }
                else if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_GOLD)
                {
                    num.text = string.Empty + (limit.CountLimit2.max_count - limit.CountLimit2.count);
                }
                else if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_ITEM)
                {
                    num.text = string.Empty + (limit.CountLimit3.max_count - limit.CountLimit3.count);
                }
	        }
	    }

        /// <summary>
        /// 设置首炮返还数值及类型
        /// </summary>
	    private void SetFirstShoot(TSM_FIRST_SHOOT firstshoot)
	    {
            // Returns before the null log, so a first-shot message received before any
            // configuration is dropped silently.
            if (roulette == null) return;
            if (firstshoot == null) Debug.Log("**************  首炮返还消息为空  **************");
	        if (firstshoot is TSM_FIRST_SHOOT)
	        {
                GameObject firstshoots = mLotteryUI.transform.FindChild("CenterAnchor/Lables/FirstFire").gameObject;
	            if (null == firstshoots)
	            {
	                Debug.Log("**************  首炮返还控件为空  **************");
	                return;
	            }
	            UISprite icon = firstshoots.transform.FindChild("icon").GetComponent<UISprite>();
	            UILabel num = firstshoots.transform.FindChild("NumLabel").GetComponent<UILabel>();
                // first_shoot1, first_shoot2 and first_shoot3 belong to the silver, gold and item
                // lotteries. Only the currently selected lottery's entry is shown.
                if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_SILVER)
	            {
                    // A value of zero hides the first-shot widget. A non-zero value shows it
                    // again.
                    if (firstshoot.first_shoot1.value <= 0u)
                    {
                        firstshoots.SetActive(false);
                    }
                    else
                    {
                        firstshoots.SetActive(true);
                        num.text = string.Empty + firstshoot.first_shoot1.value;
                        SetFirstShootSpriteName(icon, firstshoot.first_shoot1.type);
                    }
	            }
                else if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_GOLD)
	            {
                    if (firstshoot.first_shoot2.value <= 0u)
                    {
                        firstshoots.SetActive(false);
                    }
                    else
                    {
                        firstshoots.SetActive(true);
                        num.text = string.Empty + firstshoot.first_shoot2.value;
                        SetFirstShootSpriteName(icon, firstshoot.first_shoot2.type);
                    }
	            }
                else if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_ITEM)
	            {
                    if (firstshoot.first_shoot3.value <= 0u)
                    {
                        firstshoots.SetActive(false);
                    }
                    else
                    {
                        firstshoots.SetActive(true);
                        num.text = string.Empty + firstshoot.first_shoot3.value;
                        SetFirstShootSpriteName(icon, firstshoot.first_shoot3.type);
                    }
	            }
	        }
	    }

        /// <summary>
        /// 设置免费次数及免费类型
        /// </summary>
	    private void SetFreeTimes(TSM_FREETIMES freetimes)
	    {
	        if (roulette == null || freetimes == null) return;
            if (freetimes is TSM_FREETIMES)
	        {
	            // This is only logged. The corner markers are still updated on an inactive panel.
	            if (!mLotteryUI.activeSelf)
	            {
	                Debug.Log("************  未开启抽奖界面 ***************");
	            }
                // 标志位显示
                GameObject cornerSilver = mLotteryUI.transform.FindChild("CenterAnchor/Cornerpanel/CornerSilver").gameObject;
                GameObject cornerGold = mLotteryUI.transform.FindChild("CenterAnchor/Cornerpanel/CornerGold").gameObject;
                GameObject cornerDiamond = mLotteryUI.transform.FindChild("CenterAnchor/Cornerpanel/CornerDiamond").gameObject;
                GameObject cornerBursts = mLotteryUI.transform.FindChild("CenterAnchor/Cornerpanel/CornerBursts").gameObject;
                GameObject cornerUpdate = mLotteryUI.transform.FindChild("CenterAnchor/Cornerpanel/CornerUpdate").gameObject;
                GameObject cornerFire = mLotteryUI.transform.FindChild("CenterAnchor/Cornerpanel/CornerFire").gameObject;

                // Each lottery type's corner marker shows the total of its free single, ten-shot
                // and refresh chances, each made of give plus vip. For example, 1+2 single, 0
                // ten-shot and 1+0 refresh shows 4.
                uint freeTimes = freetimes.freetimes1.give + freetimes.freetimes1.vip;
                uint freeTimes10 = freetimes.freetimes1_10.give + freetimes.freetimes1_10.vip;
                uint freeTimesUp = freetimes.refresh1.give + freetimes.refresh1.vip;
                SetFreeTimesObj(cornerSilver, freeTimes, freeTimes10, freeTimesUp);
                freeTimes = freetimes.freetimes2.give + freetimes.freetimes2.vip;
                freeTimes10 = freetimes.freetimes2_10.give + freetimes.freetimes2_10.vip;
                freeTimesUp = freetimes.refresh2.give + freetimes.refresh2.vip;
                SetFreeTimesObj(cornerGold, freeTimes, freeTimes10, freeTimesUp);
                freeTimes = freetimes.freetimes3.give + freetimes.freetimes3.vip;
                freeTimes10 = freetimes.freetimes3_10.give + freetimes.freetimes3_10.vip;
                freeTimesUp = freetimes.refresh3.give + freetimes.refresh3.vip;
                SetFreeTimesObj(cornerDiamond, freeTimes, freeTimes10, freeTimesUp);

	            // 抽奖次数显示
                if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_SILVER)
	            {
                    SetFreeTimesObj(cornerFire, freetimes.freetimes1.give, freetimes.freetimes1.vip);
                    SetFreeTimesObj(cornerBursts, freetimes.freetimes1_10.give, freetimes.freetimes1_10.vip);
	            }
                else if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_GOLD)
	            {
                    SetFreeTimesObj(cornerFire, freetimes.freetimes2.give, freetimes.freetimes2.vip);
                    SetFreeTimesObj(cornerBursts, freetimes.freetimes2_10.give, freetimes.freetimes2_10.vip);
	            }
                else if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_ITEM)
	            {
                    SetFreeTimesObj(cornerFire, freetimes.freetimes3.give, freetimes.freetimes3.vip);
                    SetFreeTimesObj(cornerBursts, freetimes.freetimes3_10.give, freetimes.freetimes3_10.vip);
	            }
	        }
	    }

        /// <summary>
        /// 设置选中BG图片
        /// </summary>
        /// <param name="roulette"></param>
	    private void SetLotteryBtnBox(TSM_ROULETTE roulette)
	    {
	        // All frames are made transparent and all buttons are reset to their normal sprites
	        // first, so only the selected type ends up highlighted.
	        for (int i = 0; i < 3; i++)
	        {
                mLotteryBtnBox[i].color = new Color(0, 0, 0, 0);
	        }
            SetBtnImg(mLotteryBtnBG0, "LotteryBtn_Silver");
            SetBtnImg(mLotteryBtnBG1, "LotteryBtn_Gold");
            SetBtnImg(mLotteryBtnBG2, "LotteryBtn_Diamond");
	        if (roulette != null)
	        {
	            if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_SILVER)
	            {
	                // The frame for the selected type is made opaque white, and its button gets
	                // the pressed-look sprite.
	                mLotteryBtnBox[0].color = new Color(1, 1, 1, 1);
                    SetBtnImg(mLotteryBtnBG0, "LotteryBtnDown_Silver");
	            }
	            if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_GOLD)
	            {
	                mLotteryBtnBox[1].color = new Color(1, 1, 1, 1);
                    SetBtnImg(mLotteryBtnBG1, "LotteryBtnDown_Gold");
	            }
	            if (roulette.eRouletteType == ROULETTE_TYPE.ROULETTE_LT_ITEM)
	            {
	                mLotteryBtnBox[2].color = new Color(1, 1, 1, 1);
                    SetBtnImg(mLotteryBtnBG2, "LotteryBtnDown_Diamond");
	            }
	        }
	    }

        /// <summary>
        /// 设置物品图片，数量，是否特殊
        /// </summary>
        /// <param name="roulette"></param>
        /// <param name="obj"></param>
	    private void SetLotteryPropsObj(TSM_ROULETTE roulette, List<GameObject> obj, int index)
	    {
            // Slots are filled only when the configuration holds one item per turret slot.
            // Otherwise every slot keeps its previous look.
            if (roulette == null || roulette.Items.Count != LOTTERY_TURRERID.TURRET_SUM) return;
	        if (roulette.Items[index] != null)
	        {
	            // The rare effect is hidden first and switched back on below only for rare items.
	            obj[2].SetActive(false);
	            int icon = 0;
	            int color = 0;
	            int special = 0;
	            string id = roulette.Items[index].stditemid.ToString();
                string[] itemData = (string[])DataManager.s_ItemData[id];
                if (itemData != null)
                {
                    // Entries 8, 13 and 14 of the item's data row are parsed as integers. All
                    // three stay 0 when the item has no row.
                    icon = int.Parse(itemData[8]);
                    special = int.Parse(itemData[13]);
                    color = int.Parse(itemData[14]);
                }
            

				// 图片
			    UISprite iconSprite = obj[0].transform.FindChild("Background").GetComponent<UISprite>();
				if (null != iconSprite)
				{
					// The icon name is used on the background and on all three button states, so
					// hovering or pressing does not change the picture.
					iconSprite.spriteName = GetPropsIconName(roulette.Items[index].stditemid);
				}
				UIImageButton iconSpriteImageBtn = obj[0].GetComponent<UIImageButton>();
				if (null != iconSpriteImageBtn)
				{
					iconSpriteImageBtn.normalSprite = GetPropsIconName(roulette.Items[index].stditemid);
					iconSpriteImageBtn.hoverSprite = GetPropsIconName(roulette.Items[index].stditemid);
					iconSpriteImageBtn.pressedSprite = GetPropsIconName(roulette.Items[index].stditemid);
				}

                // 响应的突出状态
                UISprite sprite = obj[1].gameObject.GetComponent<UISprite>();
                if (null != sprite)
                {
                    // The background sprite depends on the item's special value. For example,
                    // special 3 selects QBG2.
                    sprite.spriteName = "QBG" + (special - 1);                    
                }

                // 物品数量
                UILabel numLabel = obj[0].transform.FindChild("Label").GetComponent<UILabel>();
                if (null != numLabel)
                {
                    // Counts of 0 or 1 show no number. A count of 5 shows 5.
                    if (roulette.Items[index].count <= 1u)
                    {
                        numLabel.text = string.Empty;
                    } 
                    else
                    {
                        numLabel.text = string.Empty + roulette.Items[index].count;
                    }
                }

                // 响应的特殊状态
	            if (roulette.Items[index].brare)
	            {
	                obj[2].SetActive(true);
	            }
	            else
	            {
	                obj[2].SetActive(false);
	            }
	        }
	    }

        /// <summary>
        /// 得到除值后的物品IconID
        /// </summary>
        /// <param name="iconId">图片ID</param>
        /// <returns></returns>
	    private string GetPropsIconName(uint iconId)
	    {
	        // Entry 8 is parsed as an integer and printed back, so the name is its plain decimal
	        // form. This throws if the entry is not a number.
	        string id = iconId.ToString();
            string[] itemData = (string[])DataManager.s_ItemData[id];
            if (itemData != null)
            {
                return int.Parse(itemData[8]).ToString();
            }

            // An item with no data row gets an empty sprite name.
            return string.Empty;
	    }

        /// <summary>
        /// 设置TMS_FIRST_SHOOT中值的类型（Money，Gold，）
        /// </summary>
        /// <param name="icon"></param>
        /// <param name="type"></param>
	    private void SetFirstShootSpriteName(UISprite icon, uint type)
	    {
	        // TYPE_GOLD uses the Money sprite, TYPE_DIAMOND uses the Gold sprite and TYPE_CREDIT
	        // uses GX. Any other type leaves the icon unchanged.
	        if (type == (uint)PROTO_ROULETTE.CONSUME_TYPE.TYPE_GOLD)
	        {
	            icon.spriteName = "Money";
	        }
	        else if (type == (uint)PROTO_ROULETTE.CONSUME_TYPE.TYPE_DIAMOND)
	        {
	            icon.spriteName = "Gold";
	        }
	        else if (type == (uint)PROTO_ROULETTE.CONSUME_TYPE.TYPE_CREDIT)
	        {
	            icon.spriteName = "GX";
	        }
	    }

        /// <summary>
        /// 设置选中状态抽奖次数（GameObject）        消息中是普通消息
        /// </summary>
        /// <param name="obj">三个选中状态对象</param>
        /// <param name="give">赠送次数</param>
        /// <param name="vip">VIP抽奖次数</param>
        private void SetFreeTimesObj(GameObject obj, uint give, uint vip)
        {
            // A missing marker is skipped. Because the counts are unsigned, the zero test below
            // means both are exactly 0.
            if (obj)
            {
                if (give <= 0u && vip <= 0u)    // 不存在免费次数
                {
                    obj.SetActive(false);
                }
                else                            // 存在免费次数
                {
                    obj.SetActive(true);
                    UILabel lab = obj.transform.FindChild("Label").GetComponent<UILabel>();
                    if (null != lab)
                    {
                        // The marker shows the total. For example, give 2 and vip 1 shows 3.
                        lab.text = string.Empty + (give + vip);
                    }
                }
            }
        }

        /// <summary>
        /// 设置选中状态抽奖次数（GameObject）        消息中是十连抽型
        /// </summary>
        /// <param name="obj">三个选中状态对象</param>
        /// <param name="freetimes">单抽免费次数</param>
        /// <param name="freetimes_10">十连抽免费次数</param>
        /// <param name="refresh">刷新免费次数</param>
        private void SetFreeTimesObj(GameObject obj, uint freetimes, uint freetimes_10, uint refresh)
        {
            if (obj)
            {
                // The marker is hidden only when all three counts are 0. Otherwise it shows their
                // sum.
                if (freetimes <= 0u && freetimes_10 <= 0u && refresh <= 0u )    // 不存在免费次数
                {
                    obj.SetActive(false);
                }
                else                            // 存在免费次数
                {
                    obj.SetActive(true);
                    UILabel lab = obj.transform.FindChild("Label").GetComponent<UILabel>();
                    if (null != lab)
                    {
                        lab.text = string.Empty + (freetimes + freetimes_10 + refresh);
                    }
                }
            }
        }

        /// <summary>
        /// The source is re-enabled because FireStop disables it, and the volume is reset to full
        /// before each play.
        /// </summary>
        void FirePlay()
        {
            if (null != sLotteryFire && null != sSoundFire)
            {
                sLotteryFire.enabled = true;
                sLotteryFire.volume = 1;
                sLotteryFire.clip = sSoundFire;
                sLotteryFire.Play();
            }
        }

        void HitPlay()
        {
            if (null != sLotteryHit && null != sSoundHit)
            {
                sLotteryHit.enabled = true;
                sLotteryHit.volume = 1;
                sLotteryHit.clip = sSoundHit;
                // Starting 0.1 s late puts the hit just after the fire sound that FirePlay starts
                // in the same call.
                sLotteryHit.PlayDelayed(0.1f);
            }
        }

        /// <summary>
        /// The source is disabled after stopping, so it stays silent until FirePlay enables it
        /// again.
        /// </summary>
        void FireStop()
        {
            if (null != sLotteryFire && null != sSoundFire)
            {
                sLotteryFire.Stop();
                sLotteryFire.enabled = false;
            }
        }

        void HitStop()
        {
            if (null != sLotteryHit)
            {
                sLotteryHit.Stop();
                sLotteryHit.enabled = false;
            }
        }

	}
}
