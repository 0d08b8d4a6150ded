/*
 * Drives the locally controlled tank in the arena mode. Start builds dummy head, aim and
 * fire-point transforms, then attaches the input, aiming, camera, audio and UI helpers. Each frame
 * it turns stick or mouse offsets into hull motion, turret aim and target locking. Start must run
 * first, because the dummy head and aim objects RebuildTank creates are found by name in
 * GetCachedTankHead and GetCachedLookAt. Movement goes through MovePosition, which checks
 * IsCanMove's line casts, and throttled remote calls report state to the server outside guide
 * mode. The static main-player reference and enemy set feed SearchEnimy, while OnFire, OnDie,
 * OnRevive and ChangeTankShapeUI keep the fire button, hero UI and effects in step with game
 * events.
 */
using System.Collections.Generic;
using UnityEngine;
using PROTO_ARENA_LOGIC;
//PlayerController是共用的,所以把ARENA里独立的东西都放在此处

namespace TankUnity {
	//---ARENA坦克控制类
	public class ArenaPlayerController : PlayerController
	{
		//两种移动
		private static Texture2D mMovePadTexture = null;
		/// <summary>
		/// Joystick ball and background textures are static, so CreateJoystick loads them on its
		/// first call only, marks them to survive scene loads, and every later instance reuses
		/// them.
		/// </summary>
		private static Texture2D mMovePadBgTexture = null;

		/// <summary>
		/// Created in Start and given this controller as its owner, like the follower, collimation
		/// and audio helpers below.
		/// </summary>
		protected ArenaInputController mInputController = null;
		protected CameraSmoothFollow mCameraFollower = null;		
		protected MaterialAnimtion mTrackAnim = null;
		protected TankHeadSmoothFollow mHeadFollow = null;
		protected TankScreenEffect mTankScreenEffect = null;
		protected AudioSource mTankSoundMove = null;
		protected AudioSource mTankSoundIdel = null;
		protected AudioSource mFireCoolTimeOver = null;
		protected AudioSource mCollimationAudio = null;
		protected AudioSource mCountDown = null;
		protected AudioSource mKillAudio = null;
		protected AudioSource mPengZhuangOther = null;
		protected AudioSource mPengZhuangTank = null;
		protected AudioSource mGetTools = null;
		protected Texture2D mTankHitDir;
		protected OnClickFire mFireButton = null;
		private uint mStdItemID = 0;
		protected Collimation Collima = null;
		protected float mBoxAddValue = 0f;

		/// <summary>
		/// Child of the tank body created by GetCachedLookAt with the aim point's pose; the camera
		/// follows it when free-move mode is off.
		/// </summary>
		private Transform mLookAtBody = null;
		private Transform mRealTankHead = null;
		/// <summary>
		/// A single spark effect instance, made in PreloadObjects, which collisions and triggers
		/// move to each contact point and replay.
		/// </summary>
		private GameObject mHuoxingParticle = null;
        /// <summary>
        /// True while SlowMoveClient is coasting the tank to a stop; IsMoving then reports no
        /// movement, and FreeMove and MouseMove clear it.
        /// </summary>
        public bool bSlowMove = false;
        protected int mShowMoveFrame = 0;
		/// <summary>
		/// Seconds between move reports in MoveRemote and MoveStopRemote; the rotate constant is
		/// the gap between turret reports in FireRotateRemote.
		/// </summary>
		public const float REMOTE_MOVE_DELTA = 0.25f;
		public const float REMOTE_ROTATE_DELTA = 0.5f;
		private const float HEAD_FORWARD_ANGLE = 120f;
		/// <summary>
		/// Half and full turn in degrees, used to unwrap yaw values so that, for example, 350 and
		/// 10 compare as 20 degrees apart rather than 340.
		/// </summary>
		private const int ANGLE_PI = 180;
		private const int ANGLE_2PI = 360;
		/// <summary>
		/// Starting value of mAccTime; each driving frame adds half the frame time up to 1, so full
		/// acceleration is reached after about 1.34 s of continuous driving.
		/// </summary>
		private const float mDefaultAccTimeStart = 0.33f;
		/// <summary>
		/// Set in Start to the most recently started instance; static helpers such as SearchEnimy
		/// and CheckNormalState read it.
		/// </summary>
		static private ArenaPlayerController mMainPlayer = null;
		/// <summary>
		/// Shared by all instances; AddEnimy keeps only controllers whose object is on layer 9, and
		/// SearchEnimy walks this set when choosing a lock.
		/// </summary>
		static private HashSet<PlayerController> mEnimys = new HashSet<PlayerController>();

		/// <summary>
		/// While true, UpdateFireTarget drops any lock every frame and skips the head turn toward a
		/// target.
		/// </summary>
		public bool bRotateFire = false;
		/// <summary>
		/// Transform the turret aims at; SetFireTarget sets it along with mLockController, which
		/// stays null when the transform has no PlayerController.
		/// </summary>
		public Transform mLockTarget = null;

		protected PlayerController mLockController = null;

		/// <summary>
		/// Signed drive amount: FreeMove sets it to 1 or -1, MouseMove to the adjusted stick y, and
		/// SlowMoveClient eases it toward 0; MoveDir and UpdateTrackAnim read it.
		/// </summary>
		private float CurMoveDir = 0.0f;
		/// <summary>
		/// Free-move direction latch: 0 means choose again, 1 drives forward toward SubRight, 2
		/// drives in reverse toward SubLeft; it holds until IsMoving or a small keyboard offset
		/// resets it to 0.
		/// </summary>
		private int mMoveType = 0;
		/// <summary>
		/// Set once the fire-ready sound has played for the current cooldown and cleared by a
		/// normal shot, so UpdateFireTime plays that sound once per cooldown.
		/// </summary>
		protected bool mCoolTimeOver = false;
		/// <summary>
		/// Counts move reports; every 11th report in MoveRemote also sends the turret rotation.
		/// </summary>
		private float RemoteMoveNum = 0.0f;
		private float RemoteFireRotateDeltaTime = 0.0f;
		protected float mUpdatePositionTime = 0.0f;
		protected float mTargetPosHeight = 0.0f;
		private Vector3 mTriggerDirection = Vector3.zero;
		/// <summary>
		/// Trigger objects on layers 9 and 10 the tank is inside; added on enter, removed on exit
		/// or through RemoveTrigger.
		/// </summary>
		protected HashSet<GameObject> mCachedTrigger = new HashSet<GameObject>();
		/// <summary>
		/// Countdown for the line-of-sight and head-turn part of UpdateFireTarget, reset to 0.1 s
		/// each time that part runs.
		/// </summary>
		private float mUpdateFireTargetDeltaTime = 0.1f;
		/// <summary>
		/// Reference direction for stick offsets; FreeMove measures the stick angle from it, 0 for
		/// straight up and 90 for right.
		/// </summary>
		private Vector3 ArrowUp = new Vector3(0.0f, 1.0f, 0.0f);
		/// <summary>
		/// Acceleration factor from mDefaultAccTimeStart up to 1 that scales both forward motion
		/// and hull turn rate in FreeMove and MouseMove.
		/// </summary>
		private float mAccTime = 0.33f;
		/// <summary>
		/// Negative until FreeMove first runs, which seeds it with the body move speed and then
		/// eases it toward a reduced or full speed.
		/// </summary>
		private float mLastMoveSpeed = -1.0f;
		private float RemoteMoveDeltaTime = 0.25f;
		/// <summary>
		/// Set to 0 by each MoveRemote send, allowing MoveStopRemote one final report;
		/// MoveStopRemote raises it so no further stop report goes out until the next move report.
		/// </summary>
		private int SendTime = 1;
		protected bool mIsCanMove = true;
		protected Quaternion mTargetRotation = Quaternion.identity;

		/// <summary>
		/// Result of IsCanMove: free to move, or blocked, split by whether the line cast hit an
		/// object on layer 12 or anything else in its mask.
		/// </summary>
		protected enum TankCanMoveType{
			Canmove,
			StopByBunker,
			StopByTank
		}

		/// <summary>
		/// Unity entry point that assembles the tank; RebuildTank runs first so the dummy parts
		/// exist before the camera, follower and look-at lookups need them.
		/// </summary>
		void Start()
		{
			// Marks this instance as the local, non-enemy player and publishes it as the static
			// main player before any helper is created.
			mIsWatchWar = true;
			mIsEnemy = false;
			mMainPlayer = this;
			//其他
			RebuildTank();
			
            //---------绑定的相关器件-------
			mInputController = this.gameObject.AddComponent<ArenaInputController>();
			mInputController.mController = this;
			//构建矫正器
			Collima = GetCachedFirePos().gameObject.AddComponent<Collimation>();
			Collima.mCamera = PlayerController.GetCachedCamera();
			Collima.mController = this;
			Collima.mInfo = GetCachedPlayer().mTankInfo;
			Collima.Init();
			//---创建轮子
			CreateWheel(true);

			//---创建履带
			TankTrail Trial = TankTrail.CreateTankTrack(this, 0, 0.75f, 0.3f);
			SetTrial(0, Trial);
			Trial = TankTrail.CreateTankTrack(this, 1, 0.75f, 0.3f);
			SetTrial(1, Trial);
			
			//---创建尾气与尾迹,IOS平台屏蔽
			GameObject TankBody = GetCachedTankBody().gameObject;
			BoxCollider boxCollider = TankBody.GetComponent<BoxCollider>();
			Vector3 Size = boxCollider.size;
			//记录坦克body的初始位置
			Vector3 TankPosition = gameObject.transform.position;
			// Exhaust smoke and wheel trails are created only where OptimizePlatform is false, so
			// IsMoving checks mSmokeLeft for null before touching smoke.
			if(!QualitySetter.OptimizePlatform())
			{
				//---尾气
                CreateSmoke(TankBody, new Vector3(-Size.x/2.0f, 0.0f, 0.0f), new Vector3(Size.x/2.0f, 0.0f, 0.0f));
				mShowWheelTrail = true;
				TankPosition = gameObject.transform.position + new Vector3(boxCollider.center.x, 0, -boxCollider.center.z);
			}
			//---坦克阴影
			InitTankShadow(1.15f);
			//---发射特效
			InitTankFireEffect(8);
			//---创建屏幕效果
			CreateScreenEffect();
			//---创建操纵杆UI
			CreateJoystick();
			//----获取一些不得不Active的资源
            this.GetCachedAllMaterials();			
			//---
			mTrackAnim = this.GetCachedTankBody().gameObject.AddComponent<MaterialAnimtion>();
			// UpdateTrackAnim scrolls the material named track through this component;
			// ChangeTankShapeUI looks it up again after swapping meshes.
			mTrackAnim.SetMatName("track");
			//---设置Layer tk_tank
			GameUtil.SetLayer(gameObject, 8);
			//---相关音乐初始化
			MusicSetting.Init();
			//---初始旋转角度
			SetRotation(mStartAngle);
			//---预加载相关的物体
			PreloadObjects();
			//---Map添加己方坦克
			if (GameManager.bGuide || !GameManager.bEnableNet)
            {
                // Offline or guide play registers the map marker here with type and index 1;
                // networked play does it in InitNetInfo once the server supplies tank type and
                // slot index.
                MapController.sMapController.AddMapSpriteSelf(this, mCamp, 1, 1);
			}
			
			//--绑定摄像机
			mCameraFollower = PlayerController.GetCachedCamera().gameObject.AddComponent<CameraSmoothFollow>();
			mCameraFollower.mController = this;
			// Initial camera binding to the aim point; the FreeMoveMode assignment below rebinds
			// it according to the saved mode.
			mCameraFollower.SetUp(GetCameraDistance(), 1.25f, 5.0f, this.GetCachedLookAt());
			ArenaAudioController mAudioController =gameObject.AddComponent<ArenaAudioController>();
			mAudioController.SetController(this);
			ResetMaterial();
	
			if (GameManager.bGuide)
			{
				this.gameObject.transform.eulerAngles = new Vector3(0,0,0);
			}

			// Assigning the property rather than the field also writes the mode back to config and
			// rebinds the camera through BindCamera.
			FreeMoveMode = GlobalConfig.GetFreeMode();
			if (bReloadDie)
			{
				ReloadOnDie();
			}
		}
		/// <summary>
		/// A Yaw above 360 is a packed value, not an angle; GetUnCompressRotate splits it and only
		/// its yaw part is used, while pitch and roll are always set to 0.
		/// </summary>
		public override void SetRotation(float Yaw)
		{
			if (Yaw > 360)
			{
				float NewYaw=0;
				float NewPitch=0;
				PlayerController.GetUnCompressRotate(Yaw,out NewYaw,out NewPitch);
				Yaw = NewYaw;
			}
			GetTransform().eulerAngles = new Vector3(0,Yaw,0);
		}
		/// <summary>
		/// Picks the camera distance from the body mesh bounds; the bucket is chosen from MM, which
		/// holds the last extent measured, the z size: above 5 gives 8.75, above 4 gives 6.75,
		/// anything else 8.0. For example, a z size of 4.5 returns 6.75 and 3 returns 8.0.
		/// </summary>
		protected float GetCameraDistance()
		{
			Mesh M = GetCachedTankBody().GetComponent<MeshFilter>().sharedMesh;
			Bounds B = M.bounds;
			float XValue = 0.0f;
			//x
			float D = Mathf.Abs(B.max.x - B.min.x);
			if(D > XValue)
			{
				XValue = D;
			}
			//y
			D = Mathf.Abs(B.max.y - B.min.y);
			if(D > XValue)
			{
				XValue = D;
			}
			//z
			D = Mathf.Abs(B.max.z - B.min.z);
			if(D > XValue)
			{
				XValue = D;
			}
			float MM = D;
			if(MM>5.0f)return 8.75f;
			if(MM>4.0f)return 6.75f;
			return 8.0f;
		}
		//---Arena需要预加载的物体
		protected void PreloadObjects()
		{
			// Spawns each effect and the bullet prefab once at a far-off point, so their resources
			// are loaded before the first real use in play.
			Vector3 PreloadPoS = new Vector3(10000.0f,10000.0f,10000.0f);
            ParticleManager.Instance().InstanceParticle("particles/tk_fx_tongyong_siwang/tk_fx_tongyong_siwang", PreloadPoS);
            ParticleManager.Instance().InstanceParticle("particles/tk_fx_yanchen/tk_fx_yanchen", PreloadPoS);
            ParticleManager.Instance().InstanceParticle("particles/tk_fx_tongyong_zhalanyanche/tk_fx_tongyong_zhalanyanche", PreloadPoS);
            ParticleManager.Instance().InstanceParticle("particles/tk_fx_tongyong_fuhuo/tk_fx_tongyong_fuhuo", PreloadPoS);
            ParticleManager.Instance().InstanceParticle("particles/tk_fx_siwang_ranshao_001/tk_fx_siwang_ranshao_001", PreloadPoS);
            ParticleManager.Instance().InstanceParticle("particles/tank_fx_buff_ganran_baozha/tank_fx_buff_ganran_baozha", PreloadPoS);
            ParticleManager.Instance().InstanceParticle("particles/tank_fx_dilei/tank_fx_dilei", PreloadPoS);
            ParticleManager.Instance().InstanceParticle("particles/tank_fx_shenghuatanke_bianshen/tank_fx_shenghuatanke_bianshen", PreloadPoS);

            BulletManager.Instance().InstanceBullet("bullets/bulletPrefab");		    
		    Shader TankShader = Shader.Find(TANK_SHADER);
            Shader TankOutLineShader = Shader.Find(TANK_OUTLINE_SHADER);
            // The spark prefab is loaded and then instantiated once; that instance is what
            // collisions and triggers later move around.
            mHuoxingParticle = ResourceManager.LoadResource<GameObject>("particles/tank_fx_zhuangjihuoxing/tank_fx_zhuangjihuoxing");
            mHuoxingParticle = (GameObject)Object.Instantiate(mHuoxingParticle);
		}
        /// <summary>
        /// Fills the cached player info from server data and sets up the hero UI, minimap and fire
        /// button. In guide mode the fire type is forced to common, the UI shows max HP as current
        /// HP, and no map sprite or fire button is set up here. Otherwise the research data
        /// supplies the tank name, type label, gold flag and map type, and data.Index gives the map
        /// slot.
        /// </summary>
        public override void InitNetInfo(int Id, string Name, int Camp, int CurHp, int MaxHP, bool isTeam, TSM_ARENA_APPEAR data)
        {
            mCamp = Camp;
            TankPlayerInfo Info = this.GetCachedPlayer();
            Info.CurHp = CurHp;
            Info.MaxHp = MaxHP;
            Info.mName = Name;
            Info.mID = Id;
            UIHero HeroUi = GetHeroUI();

            if (GameManager.bGuide)
            {
                mFireType = FireType.FireType_0_Common;
                if (HeroUi != null)
                {
                    HeroUi.OnInit(Name, Name + "(" + Str.L("轻") + ")", MaxHP, MaxHP, data);
                }
            }
            else
            {
                DataResearchData ResearchData = Info.GetDataResearch();
                if (HeroUi != null)
                {
                    HeroUi.OnInit(Name, ResearchData.m_TankName + "(" + TankEnums.HeadUINames(ResearchData.m_TankType) + ")", CurHp, MaxHP, data);
                }
                SetGoldTank(Info.GetDataResearch().m_IsOuterGold);

                MapController.sMapController.AddMapSpriteSelf(this, mCamp, Info.GetDataResearch().m_TankType, (int)data.Index);
            }
            this.EnableOutline(false, Color.white);
            // Arena sounds are created only when the sound setting is non-zero, so the play
            // helpers check their AudioSource for null.
            if (GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Sound_Check) != 0)
            {
                InitArenaSound();
            }
            if (!GameManager.bGuide)
            {
                // The fire button is found by its full UI path and initialised with the fire type;
                // UpdateSimpletCount, OnRevive and OnFire-related UI rely on this reference.
                mFireButton = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/FightUI/BottomRightAnchor/NormalFire").gameObject.GetComponent<OnClickFire>();
                if (mFireButton)
                {
                    mFireButton.InitFireTypeUI(mFireType, this);
                }                
            }                 
         }

        /// <summary>
        /// After the base count update, FireType_1_Danjia tanks call SetDanJiaCD on the button and
        /// FireType_2_Penhuo tanks call ClearPenHuoCD.
        /// </summary>
        public override void UpdateSimpletCount(int count)
        {
            base.UpdateSimpletCount(count);
            if (mFireType == FireType.FireType_1_Danjia)//单发型
            {                
                mFireButton.SetDanJiaCD();
            }
            else if (mFireType == FireType.FireType_2_Penhuo)//喷火型
            {
                mFireButton.ClearPenHuoCD();             
            }
        }
        /// <summary>
        /// Overload without an id: registers the map sprite at once with type 1 and data.Index,
        /// fills HP and name, initialises the hero UI from research data, and initialises the fire
        /// button found by path.
        /// </summary>
        public override void InitNetInfo(string Name, int Camp, int CurHp, int MaxHP, bool isTeam, TSM_ARENA_APPEAR data)
		{
			mCamp = Camp;
            MapController.sMapController.AddMapSpriteSelf(this, mCamp, 1, (int)data.Index);				
			TankPlayerInfo Info = this.GetCachedPlayer();
			Info.CurHp = CurHp;
			Info.MaxHp = MaxHP;
			Info.mName = Name;
			DataResearchData ResearchData = Info.GetDataResearch();
			
			UIHero HeroUi = GetHeroUI();
			if (HeroUi!=null)
			{
				HeroUi.OnInit(Name, ResearchData.m_TankName+"("+TankEnums.HeadUINames(ResearchData.m_TankType)+")", CurHp, MaxHP,data);
			}
			this.EnableOutline(false, Color.white);
			SetGoldTank(Info.GetDataResearch().m_IsOuterGold);
			GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/FightUI/BottomRightAnchor/NormalFire").gameObject.GetComponent<OnClickFire>().InitFireTypeUI(mFireType, this);

		}
		
		//更新血量
		public override void UpdateValue(ValueType InType, float Value)
		{
			// VT_PlayerHP sets HP, VT_AddPlayerHp adds to it, and a negative amount lowers it; any
			// other type leaves HP unchanged but still refreshes the UI. The UI receives truncated
			// ints, so 99.7 shows as 99.
			if (InType == ValueType.VT_PlayerHP)
			{
                mPlayer.CurHp = Value;
			}
			else if (InType == ValueType.VT_AddPlayerHp)
			{
                mPlayer.CurHp += Value;
			}
			UIHero HeroUI = GetHeroUI();
			if (HeroUI!=null)
			{
				
				HeroUI.OnHpChanged((int)mPlayer.CurHp, (int)mPlayer.MaxHp);
			}
		}
        /// <summary>
        /// Refills HP and the hero UI before the base revive, calls FullSimplet on the button for
        /// Penhuo and Danjia fire types, then calls SetTrailEnable(true, true), the counterpart of
        /// the (false, false) call in OnDie.
        /// </summary>
        public override void OnRevive()
		{
            mPlayer.CurHp = mPlayer.MaxHp;
			
			if(GetHeroUI() != null)
			{				
				GetHeroUI().OnReset((int)mPlayer.CurHp,  (int)mPlayer.MaxHp);
			}
			//重置炮的参数
			if ( mFireType == FireType.FireType_2_Penhuo || mFireType == FireType.FireType_1_Danjia)
			{
				mFireButton.FullSimplet();
			}			

			base.OnRevive();			
			this.SetTrailEnable(true,true);
		}
		//---初始化相关音乐播放设置
		private void InitArenaSound()
		{
			// Each clip gets its own AudioSource on the tank with minimum distance 10. Move and
			// idle use a fixed 0.25 volume and fire-ready 0.9; the rest follow the configured game
			// volume, the countdown at 80 percent of it. The idle loop starts disabled, and
			// IsMoving toggles its enabled flag rather than calling Play.
			this.InitSound();		
			//---坦克移动音效
			mTankSoundMove = gameObject.AddComponent<AudioSource>();
			mTankSoundMove.minDistance = 10;
			mTankSoundMove.volume = 0.25f;
			mTankSoundMove.clip = ResourceManager.LoadResource<AudioClip>("Audio/TankMove");
			mTankSoundMove.Stop();

			//---坦克静止音效
			mTankSoundIdel = gameObject.AddComponent<AudioSource>();
			mTankSoundIdel.minDistance = 10;
			mTankSoundIdel.clip = ResourceManager.LoadResource<AudioClip>("Audio/TankIdel");
			mTankSoundIdel.loop = true;
			mTankSoundIdel.volume = 0.25f;
			mTankSoundIdel.enabled = false;
			//---冷却时间结束
			mFireCoolTimeOver= gameObject.AddComponent<AudioSource>();
			mFireCoolTimeOver.minDistance=10;
			mFireCoolTimeOver.volume = 0.9f;
			mFireCoolTimeOver.clip = ResourceManager.LoadResource<AudioClip>("Audio/fireok");
			mFireCoolTimeOver.Stop();

			float Volume = GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Game_Sound_Voloume);
			//瞄准完毕音效
			mCollimationAudio = gameObject.AddComponent<AudioSource>();
			mCollimationAudio.clip = ResourceManager.LoadResource<AudioClip>("Audio/collimation");
			mCollimationAudio.minDistance = 10;
			mCollimationAudio.volume = Volume;
			mCollimationAudio.Stop();
			//倒计时音频
			mCountDown = gameObject.AddComponent<AudioSource>();
			mCountDown.clip = ResourceManager.LoadResource<AudioClip>("Audio/countdown");
			mCountDown.minDistance = 10;
			mCountDown.volume = Volume*0.8f;
			mCountDown.Stop();
			//技能播放
			mKillAudio = gameObject.AddComponent<AudioSource>();
			mKillAudio.clip = ResourceManager.LoadResource<AudioClip>("Audio/killAudio");
			mKillAudio.minDistance = 10;
			mKillAudio.volume = Volume;
			mKillAudio.Stop();
			//碰撞其他坦克
			mPengZhuangOther = gameObject.AddComponent<AudioSource>();
			mPengZhuangOther.clip = ResourceManager.LoadResource<AudioClip>("Audio/pengzhuangqiang");
			mPengZhuangOther.minDistance = 10;
			mPengZhuangOther.volume = Volume;
			mPengZhuangOther.Stop();

			mPengZhuangTank = gameObject.AddComponent<AudioSource>();
			mPengZhuangTank.clip = ResourceManager.LoadResource<AudioClip>("Audio/pengzhuangtank");
			mPengZhuangTank.minDistance = 10;
			mPengZhuangTank.volume = Volume;
			mPengZhuangTank.Stop();
			//获得物品
			mGetTools = gameObject.AddComponent<AudioSource>();
			mGetTools.clip = ResourceManager.LoadResource<AudioClip>("Audio/gettools");
			mGetTools.minDistance = 10;
			mGetTools.volume = Volume;
			mGetTools.Stop();
		}
		/// <summary>
		/// Plays only if the source exists and is not already playing, so repeated pickups do not
		/// restart the clip.
		/// </summary>
		public void PlayGetTools(){
			if(mGetTools!=null && !mGetTools.isPlaying)
			{
				mGetTools.Play();
			}
		}
		/// <summary>
		/// Besides the usual guard, the tank must be alive and CheckNormalState must hold.
		/// </summary>
		public void PlayCollimationAudio()
		{
			if(mCollimationAudio!=null && !mCollimationAudio.isPlaying && !IsDie() && CheckNormalState())
			{
				mCollimationAudio.Play();
			}
		}
        /// <summary>
        /// The countdown source is handed to other code to play; it is null when arena sounds were
        /// not created.
        /// </summary>
        public AudioSource GetCountDownAudio()
        {
            return mCountDown;
        }
		/// <summary>
		/// Same guard pattern for the skill clip; StopSkillAudio below stops it only while it is
		/// playing.
		/// </summary>
		public void PlaySkillAudio(){
			if(mKillAudio!=null && !mKillAudio.isPlaying){
				mKillAudio.Play();
			}
		}
		public void StopSkillAudio(){
			if(mKillAudio!=null && mKillAudio.isPlaying){
				mKillAudio.Stop();
			}
		}
		//---获取UIHero脚本
		public static UIHero GetHeroUI()
		{
			// Hero UI singleton, which may be null, so callers check it before use.
			return UIHero.instance;
		}
		
		//---创建操纵杆UI
		void CreateJoystick()
		{
			// Textures load on the first call only; each call still builds a fresh joystick object
			// tree.
			if(mMovePadTexture == null)
			{
				mMovePadTexture = ResourceManager.LoadResource<Texture2D>("ui/arena_ui/joystick_ball");
				mMovePadBgTexture = ResourceManager.LoadResource<Texture2D>("ui/arena_ui/joystick_bk");
				Object.DontDestroyOnLoad(mMovePadTexture);
				Object.DontDestroyOnLoad(mMovePadBgTexture);
			}
			
			GameObject Obj = new GameObject("_Joystick_");
			GameObject MovePad = new GameObject("_MovePad_");
			GameObject MovePadBg = new GameObject("_MovePadBg_");
			Obj.AddComponent<WarLeftUI>();
			
			//---父子关系
			MovePad.transform.parent = Obj.transform;
			MovePadBg.transform.parent = Obj.transform;
			//---先隐藏，另外UI存在着NGUI和NGUI中的有一个的Tranform修改的情况
			MovePad.transform.localScale = Vector3.zero;
			MovePadBg.transform.localScale = Vector3.zero;
			
			GUITexture tex1 = MovePad.AddComponent<GUITexture>();
			GUITexture tex2 = MovePadBg.AddComponent<GUITexture>();
			tex1.texture = mMovePadTexture;
			tex2.texture = mMovePadBgTexture;
			
			GameJoystick js = MovePad.AddComponent<GameJoystick>();
			js.mBackground = MovePadBg.guiTexture;
			
			//---如果是新手引导，多创建一个Touch钮，除开自己外，其他操作会被Ban掉
			if (GameManager.bGuide)
			{
				// The guide overlay is handed to the GuideController, which must already sit on
				// this tank's object, and starts inactive.
				GameObject GuideNotUseTouch = new GameObject("_GudieBg_");
				GuideNotUseTouch.transform.parent = Obj.transform;
				GuideNotUseTouch.transform.localScale = Vector3.zero;
				
				Texture2D GuideNotUseTouchTexture = ResourceManager.LoadResource<Texture2D>("ui/Guide_ui/notuse");
				GUITexture tex3 = GuideNotUseTouch.AddComponent<GUITexture>();
				tex3.texture = GuideNotUseTouchTexture;
				
				GuideController mGuideController = this.gameObject.GetComponent<GuideController>();
				mGuideController.mMove = GuideNotUseTouch.transform;
				mGuideController.mMoveUI = Obj.transform;
				js.mGuideTexture = tex3;
				GuideNotUseTouch.SetActive(false);
			}			
		}
		//---创建屏幕效果
		void CreateScreenEffect()
		{			
			// The effect object starts at the origin with zero scale and its component disabled;
			// ShowScreenEffect opens and closes it.
			GameObject ScreenEffect = new GameObject("_ScreenEffect_");
			ScreenEffect.transform.position = Vector3.zero;
			ScreenEffect.transform.localScale = Vector3.zero;
			ScreenEffect.transform.rotation = new Quaternion(0,0,0,0);
			mTankScreenEffect = ScreenEffect.AddComponent<TankScreenEffect>();
			mTankScreenEffect.enabled = false;
		}
		//---重建Tank的Lod信息和其他组件信息
		private void RebuildTank()
		{
			
			//---0、重建坦克头部数据
			mRealTankHead = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_HEAD).transform;
			
			//---2、创建坦克头部的临时数据
			GameObject DumpHead = new GameObject(PlayerController.TANK_DUMP_HEAD);
			// The dummy head is a sibling of the real head with the same local pose; turret aiming
			// rotates this dummy, and the follower on the real head is given it as its target.
			DumpHead.transform.parent = mRealTankHead.transform.parent;
			DumpHead.transform.localPosition = mRealTankHead.transform.localPosition;
			DumpHead.transform.localRotation = mRealTankHead.transform.localRotation;
						
			//---3、重建瞄准信息
			GameObject Target = GameUtil.FindSubGameObject(gameObject,PlayerController.TANK_TARGET);
			GameObject DumpTarget = new GameObject(PlayerController.TANK_DUMP_TARGET);
			DumpTarget.transform.parent = DumpHead.transform;
			// The aim dummy sits 0.3 units back along the original target's forward direction,
			// parented to the dummy head so it turns with the aim.
			DumpTarget.transform.localPosition = Target.transform.localPosition - Target.transform.forward * 0.3f;
			
			DumpTarget.transform.localRotation = Target.transform.localRotation;
			//---4----追踪器---多个目标绑定的时候需要注意
			mHeadFollow = mRealTankHead.gameObject.AddComponent<TankHeadSmoothFollow>();
			// The follower on the real head reports bIsNearlyStop and bIsStop, which FreeMove and
			// FireRotateRemote read.
			mHeadFollow.mTarget = DumpHead;
			mHeadFollow.mController = this;
			mHeadFollow.mInfo = GetCachedPlayer().mTankInfo;

			//---5、重建一个发射点
			GameObject FirePos = GameUtil.FindSubGameObject(gameObject,PlayerController.TANK_FIRE_POS);
			GameObject DumpFirePos = new GameObject(PlayerController.TANK_DUMP_FIRE_POS);
			DumpFirePos.transform.parent = DumpHead.transform;
			// The world pose is copied so the dummy fire point starts exactly where the model's
			// fire point is and then moves with the dummy head.
			DumpFirePos.transform.position = FirePos.transform.position;
			DumpFirePos.transform.rotation = FirePos.transform.rotation;
			
			
			//----根据质量进行设置
			ProcessLod(gameObject);
		}
		//---获取矫正器
		public Collimation GetCollimation()
		{
			return Collima;
		}
		//---获取炮头
		public override Transform GetCachedTankHead()
		{		
			// On first use the base lookup runs, then mTankHead is replaced by the dummy head, so
			// turret rotation here acts on the dummy; GetCachedRealTankHead returns the model's
			// head.
			if (mTankHead == null)
			{
				base.GetCachedTankHead();
				mTankHead = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_DUMP_HEAD).transform;
			}				
			return mTankHead;
		}
		//---获取注视点
		public override Transform GetCachedLookAt()
		{
			// Lazy setup that finds the aim dummy, zeroes its pitch, and creates LookAtBody under
			// the body with the same pose, so the two always appear together.
			if (mLookAt == null)
			{
				mLookAt = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_DUMP_TARGET).transform;
				Vector3 Euler = mLookAt.transform.localEulerAngles;
				Euler.x = 0;
				mLookAt.transform.localEulerAngles = Euler;
				GameObject Obj  = new GameObject("LookAtBody");
				mLookAtBody = Obj.transform;
				mLookAtBody.parent = this.GetCachedTankBody();
				mLookAtBody.position = mLookAt.position;
				mLookAtBody.rotation = mLookAt.rotation;
			}
			return mLookAt;
		}
		//---获取实际的炮头
		public Transform GetCachedLookAtBody()
		{
			// Calling GetCachedLookAt creates LookAtBody as a side effect.
			if (mLookAtBody == null)
			{
				GetCachedLookAt();
			}
			return mLookAtBody;
		}
		public override Transform GetCachedRealTankHead()
		{
			return mRealTankHead;
		}
		//----碰撞系统相关---start-----
		void OnCollisionEnter(Collision collision)
		{
			 GameObject other = collision.gameObject;
			 // Contacts with anything outside layers 11, 14 and 15 cancel the rigidbody velocity
			 // so physics does not shove the tank. They also show the spark at the first contact
			 // point, raised to 40 percent of body height, and play the impact sound unless it is
			 // already playing.
			 if(other.layer != 11 
                && other.layer != 14 
                && other.layer != 15)
			 {//---刚体解决方案	
				 rigidbody.velocity = Vector3.zero;
     			
				Vector3 pos = collision.contacts[0].point;
                pos.y = GetBodyHeight()*0.4f;
				mHuoxingParticle.transform.position = pos;
     			
				mHuoxingParticle.particleSystem.Stop(true);
				mHuoxingParticle.particleSystem.Play(true);
				if(mPengZhuangTank!=null && !mPengZhuangTank.isPlaying)
				{
					mPengZhuangTank.Play();
				}
			 }
			 else if(other.layer == 12)
			 {
                 if(!mPengZhuangTank.isPlaying)
                    mPengZhuangTank.Play();
			 }
		}
		void OnCollisionStay(Collision collision)
		{
			 GameObject other = collision.gameObject;
			 // While touching the same layers the velocity is zeroed every physics step, and the
			 // impact sound replays only while the tank is Moving.
			 if(other.layer != 11
                && other.layer != 14 
                && other.layer != 15)
			 {
				 rigidbody.velocity = Vector3.zero;	
				 if(Moving && mPengZhuangTank!=null && !mPengZhuangTank.isPlaying)
				 {
					mPengZhuangTank.Play();
				 }
			 }
			 else if(other.layer == 12)
			 {
				rigidbody.velocity = Vector3.zero;
				if(Moving && !mPengZhuangTank.isPlaying)
				{
				 mPengZhuangTank.Play();
				}
			 }
		}
		void OnCollisionExit(Collision collision)
		{
			 GameObject other = collision.gameObject;
			 // Velocity is zeroed once more on leaving such a contact.
			 if(other.layer != 11
                && other.layer != 14 
                && other.layer != 15)
			 {
				 rigidbody.velocity = Vector3.zero;	
			 }
		}
		void OnTriggerEnter(Collider collision)
		{
			GameObject other = collision.gameObject;
			// Triggers on layers 9 and 10 are recorded in mCachedTrigger, the direction to them is
			// saved, and the spark is placed at the nearest point of their bounds at 40 percent of
			// body height.
			if(other.layer == 9
                || other.layer == 10)
			{
				if(!mCachedTrigger.Contains(collision.gameObject))
				{
					mCachedTrigger.Add(collision.gameObject);
				}
				mTriggerDirection = collision.transform.position - GetTransform().position;
				Vector3 pos = collision.ClosestPointOnBounds(GetTransform().position);
				pos.y = GetBodyHeight()*0.4f;
				
				mHuoxingParticle.transform.position = pos;
				mHuoxingParticle.particleSystem.Stop(true);
				mHuoxingParticle.particleSystem.Play(true);
				if(mPengZhuangTank!=null && !mPengZhuangTank.isPlaying)
				{
					mPengZhuangTank.Play();
				}
			}
			else if(other.layer == 12)
			{
				if(mPengZhuangTank!=null && !mPengZhuangTank.isPlaying)
				{
					mPengZhuangTank.Play();
				}
			}
		}
		void OnTriggerExit(Collider collision)
		{
			GameObject other = collision.gameObject;
			// Leaving such a trigger removes it from the set and stops the impact sound.
			if(other.layer == 9 
                || other.layer == 10)
			{
				this.mCachedTrigger.Remove(collision.gameObject);
				if(mPengZhuangTank!=null && mPengZhuangTank.isPlaying)
				{
					mPengZhuangTank.Stop();
				}
			}
			else if(other.layer == 12)
			{
				if(mPengZhuangTank!=null && mPengZhuangTank.isPlaying)
				{
					mPengZhuangTank.Stop();
				}
			}
		}
		/// <summary>
		/// Drops a trigger from the set without waiting for OnTriggerExit; an absent entry is
		/// ignored.
		/// </summary>
		public void RemoveTrigger(GameObject Trigger)
		{
			if(mCachedTrigger.Contains(Trigger))
			{
				mCachedTrigger.Remove(Trigger);
			}
		}
		//----碰撞系统相关---end-----
		
		//----控制逻辑 -------start-------
		public override int MoveDir()
		{		
			// Returns the sign of CurMoveDir, for example -0.4 gives -1, and 0 when it is
			// approximately zero.
			if(Mathf.Approximately(CurMoveDir,0.0f))
			{
				return 0;
			}
			return CurMoveDir > 0.0f ? 1 : -1;
		}
		//---检测玩家是否处于移动状态
		protected override bool IsMoving(Vector3 Offset)
		{
            // Returns false and resets the direction latch and acceleration when the base forbids
            // movement or a slow stop is running.
            if (!bCanMove || bSlowMove)
            {
                mMoveType = 0;
                mAccTime = mDefaultAccTimeStart;
                return false;
            }

			float SqrMagnitude = Offset.sqrMagnitude;
            // An offset with squared length under 0.75 (length about 0.87) counts as idle: move
            // sound off, idle loop enabled, both smoke systems stopped, acceleration reset.
            if (SqrMagnitude < 0.75f)
			{
				if(mTankSoundMove!=null)
                    mTankSoundMove.Stop();

				if(mTankSoundIdel!=null && !mTankSoundIdel.isPlaying)
                    mTankSoundIdel.enabled = true;
                
				if(mSmokeLeft!=null && mSmokeLeft.particleSystem.isPlaying)
				{
					mSmokeLeft.particleSystem.Stop(true);
                    mSmokeRight.particleSystem.Stop(true);
				}
                mAccTime = mDefaultAccTimeStart;
                return false;
            }
			// Without the joystick hub, offsets shorter than 0.9 reset the latch and restart
			// acceleration if it had already passed 0.99.
			if (!JoyStick.JSHub.sEnableJs)
			{
				if(Offset.magnitude < 0.9f)
				{
					if(mAccTime>0.99f)
					{
                        mAccTime = mDefaultAccTimeStart;
					}
					mMoveType =0;
				}
			}

            // Real movement swaps the idle loop for the move sound and starts both smoke systems;
            // mSmokeRight must exist whenever mSmokeLeft does.
            if (mTankSoundMove != null && (!mTankSoundMove.isPlaying))
            {
                mTankSoundMove.Play();
                if(mTankSoundIdel.isPlaying)
                    mTankSoundIdel.enabled = false;
            }
             if (mSmokeLeft != null && !mSmokeLeft.particleSystem.isPlaying)
			{
				mSmokeLeft.particleSystem.Play(true);
                mSmokeRight.particleSystem.Play(true);
			}
			return true;
		}
		//---慢速移动
		protected override void SlowMoveClient(Vector3 Offset)
		{
			// Coasting stop: the tank keeps moving along the body's forward by CurMoveDir, which
			// eases toward 0 by DeltaTime*2.5 per frame. At 0.02 s per frame a drive of 1 becomes
			// 0.95, and after about 27 frames it falls below 0.25, which ends the slow move and
			// resets the frame counter.
			float DeltaTime = GameManager.GetDeltaTime();
    		
			//---坦克Body信息
			Transform TankBody = GetCachedTankBody().transform;
			//---炮台信息，姑且认为MoveOffset是本地坐标系的量
			TankDataInfo Data = GetCachedPlayer().mTankInfo;
			float BodyMoveSpeed = Data.BodyMoveSpeed;
                
			//---While Move Forward
			if(mShowMoveFrame==0)bSlowMove = true;
			mShowMoveFrame++;
			
			Vector3 MoveVec = TankBody.forward * CurMoveDir * DeltaTime * BodyMoveSpeed;

			MovePosition(MoveVec);

			//---Quik Speed
			CurMoveDir = Mathf.Lerp(CurMoveDir, 0.0f, DeltaTime*2.5f);
			if(Mathf.Abs(CurMoveDir)<0.25f)
			{
				bSlowMove = false;
				mShowMoveFrame=0;
			}
			UpdateTrackAnim(BodyMoveSpeed * 0.2f );
			if(CurMoveDir<0.01f && mTankSoundMove!=null && mTankSoundMove.isPlaying)
			{
				mTankSoundMove.Stop();
			}
			// A near-zero input offset sends the final stop report through MoveStopRemote.
			if(Offset.magnitude<0.1f)
			{
				MoveStopRemote();
			}
		}
		public void SetFireTarget(Transform Target)
		{			
			// Targets on layer 10 are refused and leave the current lock untouched. A null target
			// clears the lock and hides the collimation box; any other target is locked but
			// dropped again if its controller is dead or CheckNormalState fails.
			if (Target != null && Target.gameObject.layer == 10)
			{
				return;
			}
			mLockTarget = Target;
			if (mLockTarget == null)
			{
				mLockController = null;
			}
			
			if (mLockTarget != null)
			{
				mLockController = mLockTarget.GetComponent<PlayerController>();
				if (mLockController != null)
				{
					if (mLockController.IsDie() || !CheckNormalState())
					{
						mLockController = null;
						mLockTarget = null;
					}
				}
			}
			else
			{
				if (Collima != null)
				{
					Collima.ShowCollimationKuan(null);
				}
			}
		}

		public Transform GetLockTarget()
		{
			return mLockTarget;
		}
		//---用于更新锁定目标,必须确保FixedUpdate执行的的时候,要用到mLockTarget, 否则会弹盲炮
		public void UpdateFireTarget()
		{				    
			// First pass drops the lock when rotate-fire is on or the locked tank is on layer 10,
			// dead, not shown, not visible, or CheckNormalState fails; the box is then shown only
			// for a lock that still passes the same tests.
			if (bRotateFire || (mLockController != null && (mLockController.gameObject.layer == 10 || mLockController.IsDie() || !mLockController.mShow || !mLockController.IsVisible() || !CheckNormalState())))
			{
				mLockController = null;
				mLockTarget = null;
			}

			if (Collima != null)
			{
				if (mLockController == null || mLockController.gameObject.layer == 10 || mLockController.IsDie() || !mLockController.mShow || !mLockController.IsVisible() || !CheckNormalState())
				{
					Collima.ShowCollimationKuan(null);
				}
				else
				{
					Collima.ShowCollimationKuan(mLockController);
				}
			}

			//---0.1f计算一次，优化性能，FixUpdate本来就不是一个对响应速度要求很高的更新环节
			mUpdateFireTargetDeltaTime -= GameManager.GetDeltaTime();
		
			// Every 0.1 s, with a lock and rotate-fire off, a line cast one unit above both tanks
			// against mask 4096, the bit for layer 12, drops the lock and hides the box if
			// anything blocks the view.
			if(mUpdateFireTargetDeltaTime < 0.0f)
			{
				mUpdateFireTargetDeltaTime = 0.1f;
				Transform Head = GetCachedTankHead();
				Transform TankBody = GetTransform();
                Transform LookTarget = mLockTarget;
				if (mLockTarget != null && !bRotateFire)
				{					
					if (Physics.Linecast(GetTransform().position + Vector3.up ,mLockTarget.position + Vector3.up, 4096))
					{
						mLockController = null;
						mLockTarget = null;
						if (Collima != null)
						{
							Collima.ShowCollimationKuan(mLockController);
						}
						return;
					}
                    
					//---Head角度的缓动
					Vector3 HeadEuler = Head.eulerAngles;
					Head.forward = (LookTarget.position  - TankBody.position).normalized;
					float FinalHeadAngle = Head.eulerAngles.y;
					if (Mathf.Abs(FinalHeadAngle - HeadEuler.y) > ANGLE_PI)
					{
						if( HeadEuler.y > ANGLE_PI && FinalHeadAngle < ANGLE_PI )
						{
							FinalHeadAngle += ANGLE_2PI;
						}
						if( HeadEuler.y < ANGLE_PI && FinalHeadAngle > ANGLE_PI )
                        {
							HeadEuler.y += ANGLE_2PI;
						}
					}
					HeadEuler.y = FinalHeadAngle;
					Head.eulerAngles = HeadEuler;
				}
			} 
		}
		
		//协议请求炮塔转动
		protected override void FireRotateClient(Vector2 Offset)
		{
			// Turns the dummy head's local yaw by stick x times head rotate speed times frame
			// time; x 0.5, speed 90 and 0.02 s give 0.9 degrees.
			float DeltaTime = GameManager.GetDeltaTime();
			Transform Head = GetCachedTankHead();
			TankDataInfo Data = GetCachedPlayer().mTankInfo;
			
			Vector3 HeadEuler = Vector3.zero;
			HeadEuler = Head.localEulerAngles;
			HeadEuler.y += Offset.x * Data.HeadRotateSpeed * DeltaTime;
			Head.localEulerAngles = HeadEuler;
		}
		//移动
		protected TankCanMoveType MovePosition(Vector3 Offset)
		{
			// Moves only when IsCanMove returns Canmove, holding height at the cached y; a blocked
			// result leaves the tank where it is and is returned to the caller.
			TankCanMoveType CanMove = IsCanMove(Offset);
			if( CanMove == TankCanMoveType.Canmove)
			{
				Vector3 OldPos = GetTransform().position;
				OldPos += Offset;
				OldPos.y = mCachedPos.y;
				GetTransform().position = OldPos;
			}
			return CanMove;
		}
		//自由
		protected void FreeMove(Vector3 Offset)
		{
			// Free-move drive: the stick gives a heading measured against the turret yaw, and the
			// hull turns toward it, driving forward or in reverse depending on which needed less
			// turning when the latch was set.
			bSlowMove = false;
			float DeltaTime = GameManager.GetDeltaTime();
			Transform TankBody = GetCachedTankBody();
			Transform Head = GetCachedTankHead();
			TankDataInfo Data = GetCachedPlayer().mTankInfo;

			float BodyMoveSpeed = Data.BodyMoveSpeed;
			float BodyRotateSpeed = Data.BodyRotateSpeed;

			//---求出向上的为0.0 右边为90.0
			float NowArrowAngle = Vector3.Angle(ArrowUp, Offset);
			// Signed stick angle: 0 for up, 90 for right, -90 for left.
			if (Offset.x < 0)
			{
				NowArrowAngle = -NowArrowAngle;
			}

			if (mLastMoveSpeed<0)
			{
				mLastMoveSpeed = BodyMoveSpeed;
			}
			//---本地旋转,坦克后面都是0.0
			Vector3 TankEulerAngle = TankBody.eulerAngles;

			Vector3 HeadEulerAngle = Head.eulerAngles;
			if (!JoyStick.JSHub.sEnableJs)
			{
				if(Offset.magnitude<0.9f)
				{
					mMoveType =0;
				}
			}
			mAccTime+=DeltaTime*0.5f;
			mAccTime = Mathf.Min(mAccTime,1.0f);
			
			float MinAngle = 0.0f;
			float MinAngleLeft = 0.0f;
			float MinAngleRight = 0.0f;

			float SubLeft = 0.0f;
			float SubRight = 0.0f;
			float PreTankY = TankEulerAngle.y;
			// The reverse heading is 180 minus the stick angle plus turret yaw, the forward
			// heading 360 minus it plus turret yaw, both truncated to whole degrees and wrapped to
			// 0..359. For a stick pointing right (90) and turret 0, reverse gives 90 and forward
			// 270.
			SubLeft = (int)(ANGLE_PI - NowArrowAngle + HeadEulerAngle.y) % ANGLE_2PI ;
			// Unwrap so that, for example, hull 350 and heading 10 compare as 20 degrees apart:
			// the smaller value gains 360.
			if (Mathf.Abs(SubLeft - PreTankY) > ANGLE_PI)
			{
				if (PreTankY > ANGLE_PI && SubLeft < ANGLE_PI)
				{
					SubLeft += ANGLE_2PI;
				}
				if (PreTankY < ANGLE_PI && SubLeft > ANGLE_PI )
                {
					PreTankY += ANGLE_2PI;
				}				
			}
			MinAngleLeft = Mathf.Abs(PreTankY - SubLeft);
			PreTankY = TankEulerAngle.y;
			SubRight = (int)(ANGLE_2PI - NowArrowAngle + HeadEulerAngle.y) % ANGLE_2PI ;
			if (Mathf.Abs(SubRight - PreTankY) > ANGLE_PI)
			{
				if (PreTankY > ANGLE_PI && SubRight < ANGLE_PI)
				{
					SubRight += ANGLE_2PI;
				}
				if (PreTankY < ANGLE_PI && SubRight > ANGLE_PI)
				{
					PreTankY += ANGLE_2PI;
				}				
			}
			MinAngleRight = Mathf.Abs(PreTankY - SubRight);
			// Latch 0 picks the heading needing less turning and sets drive sign and latch
			// together; latches 1 and 2 keep their heading until reset, so the tank does not
			// switch between forward and reverse mid-turn.
			if (mMoveType == 0)
			{
				if (MinAngleLeft > MinAngleRight)
				{
					MinAngle = SubRight;
					CurMoveDir = 1;
					mMoveType =1;
				}
				else
				{
					MinAngle = SubLeft;
					CurMoveDir = -1;
					mMoveType = 2;
				}
			}
			else if (mMoveType == 1)
			{
				MinAngle = SubRight;
			}
			else
			{
				MinAngle = SubLeft;
			}
			if (Mathf.Abs(MinAngle - TankEulerAngle.y) > ANGLE_PI)
			{
				if (TankEulerAngle.y > ANGLE_PI && MinAngle < ANGLE_PI)
				{
					MinAngle += ANGLE_2PI;
				}
				if (TankEulerAngle.y < ANGLE_PI && MinAngle > ANGLE_PI)
				{
					TankEulerAngle.y += ANGLE_2PI;
				}
			}
			// The turn step points toward the chosen heading at the acceleration-scaled rotate
			// speed and is slowed linearly within 30 degrees, so a gap of 15 degrees gives half
			// speed.
			float Value = (TankEulerAngle.y - MinAngle) > 0 ? -1 : 1;
			Value = mAccTime * Value * BodyRotateSpeed * DeltaTime;

			float TempValue = TankEulerAngle.y;
			float Diff=  Mathf.Abs(TankEulerAngle.y-MinAngle);
			if(Diff<30.0f)
			{
				Value *= Mathf.Abs(Diff)/30.0f;
			}
			
			//---如果小于最大的偏转角度就自己修正
			Vector3 MoveVec = mAccTime * CurMoveDir * TankBody.forward * DeltaTime * BodyMoveSpeed;
			MovePosition(MoveVec);
			// The turn is applied only while the remaining gap exceeds one step, so the hull does
			// not overshoot. Without the joystick hub, and with the head settled or a lock held,
			// the speed passed to the track animation eases toward a quarter of body speed when
			// more than 30 degrees off, and back toward full speed otherwise.
			if (Diff > Mathf.Abs(Value))
			{
				if (!JoyStick.JSHub.sEnableJs)
				{
					if (mHeadFollow.bIsNearlyStop || mLockTarget!=null)
					{
						if (Diff>30.0f)
						{
							BodyMoveSpeed = Mathf.Lerp(mLastMoveSpeed,BodyMoveSpeed*0.25f,DeltaTime);
							mLastMoveSpeed = BodyMoveSpeed;
						}
						else
						{
							mLastMoveSpeed = Mathf.Lerp(mLastMoveSpeed,BodyMoveSpeed,DeltaTime);
							BodyMoveSpeed = mLastMoveSpeed;
						}
					}
				}
				TankEulerAngle.y += Value;
			}
			// While the head is still turning and nothing is locked, only half of the turn step is
			// kept.
			if (!mHeadFollow.bIsNearlyStop && mLockTarget==null)
			{
				TankEulerAngle.y = Mathf.Lerp(TempValue,TankEulerAngle.y,0.5f);
			}
			
			
			TankBody.eulerAngles = TankEulerAngle;
			
			UpdateTrackAnim(BodyMoveSpeed * 0.2f);
		}
		//鼠标移动
		protected void MouseMove(Vector3 Offset)
		{
			// Stick or mouse steering mode, where y drives and x turns the hull; LookAtBody is
			// re-zeroed each frame so the camera target keeps the body's orientation.
			bSlowMove = false;
			float DeltaTime = GameManager.GetDeltaTime();
			//---先默认为0
			GetCachedLookAtBody().localEulerAngles = Vector3.zero;
			Transform TankBody = GetCachedTankBody();
			TankDataInfo Data = GetCachedPlayer().mTankInfo;

			float BodyMoveSpeed = Data.BodyMoveSpeed;
			float BodyRotateSpeed = Data.BodyRotateSpeed;

			mAccTime += DeltaTime*0.5f;
			mAccTime = Mathf.Min(mAccTime,1.0f);
			
			Vector3 TankEulerAngle = TankBody.eulerAngles;
			if (!JoyStick.JSHub.sEnableJs)
			{
				// Keyboard y remap: forward values and small reverse ones above -0.33 become
				// (y+0.5)*0.67, capped at 1, so 0.5 gives 0.67 and -0.2 gives about 0.2; other
				// values, including 0, are scaled by 0.75, so -0.5 gives -0.375.
				if(Offset.y>0 || Offset.y<0 && Offset.y>-0.33f)
				{
					Offset.y = (Offset.y+0.5f)*0.67f;
					Offset.y = Mathf.Min(Offset.y,1.0f);
				}else
				{
					Offset.y *= 0.75f;
				}
			}

			// Motion uses the CurMoveDir left from the previous frame; this frame's y is stored at
			// the end.
			Vector3 MoveVec = mAccTime * CurMoveDir * TankBody.forward * DeltaTime * BodyMoveSpeed;
			MovePosition(MoveVec);

			Transform TankBodyRot = TankBody;
			TankEulerAngle  = TankBodyRot.localEulerAngles;
			// With a lock, drive values under 0.5 shrink tenfold; without one, turn values under
			// 0.5 are multiplied by their own size with sign kept, so -0.3 becomes -0.09 for finer
			// steering.
			if(mLockTarget!=null)
			{
				if(Mathf.Abs(Offset.y)<0.5f)
				{
					Offset.y *= 0.1f;
				}
			}else
			{
				if(Mathf.Abs(Offset.x)<0.5f)
				{
					Offset.x *= Mathf.Abs(Offset.x);
				}
			}
			// Turn direction is mirrored while the drive value is negative.
			if( Offset.y < 0.0f)
			{
				Offset.x = -Offset.x;
			}
			
			// Lerp between the current yaw and one full turn step with t equal to rotate speed
			// times frame time; speed 60 at 0.02 s gives t 1.2, which Mathf.Lerp clamps to 1, so
			// the full step is taken.
			TankEulerAngle.y = Mathf.Lerp(TankEulerAngle.y, TankEulerAngle.y - Offset.x * BodyRotateSpeed * DeltaTime, BodyRotateSpeed*DeltaTime);
			TankBodyRot.localEulerAngles = TankEulerAngle;
			
			CurMoveDir = Offset.y;
			UpdateTrackAnim(BodyMoveSpeed * 0.2f);
		}
		//复位 始终让这个值独立于关卡三个坦克独立，但是还得保证身体是统一的有空再改
		public override void SetPosition(Vector3 NewPos)
		{
			// After the move, the camera is reset and leftover rigidbody velocity is cleared so
			// neither carries the tank away from its new spot.
			base.SetPosition(NewPos);
			if (mCameraFollower != null)
			{
				mCameraFollower.ResetCamera();
			}

			if (RigBody!=null)
			{
				RigBody.velocity = Vector3.zero;
			}
		}
		private bool bFreeMoveMode = false;
		//判断当前操纵杆绑定的目标类型 或者根据游戏模式状态 复用Arena
		private void BindCamera(bool BindBody)
		{		
			// Body-bound mode follows LookAtBody with 4.5 as the third setting; otherwise the
			// camera follows the aim point with 5.0, both at the mesh-based distance.
			if (BindBody)
			{
				mCameraFollower.SetUp(GetCameraDistance(), 1.25f, 4.5f, GetCachedLookAtBody());
			}
			else
			{
				mCameraFollower.SetUp(GetCameraDistance(), 1.25f, 5.0f, GetCachedLookAt());
			}
		}
		public bool FreeMoveMode
		{
			get
			{
				return bFreeMoveMode;
			}
			set
			{
				// Every assignment saves the mode to config and rebinds the camera, with non-free
				// mode binding to the body.
				bFreeMoveMode = value;
				GlobalConfig.SetFreeMode(bFreeMoveMode);
				BindCamera(!bFreeMoveMode);
			}
		}
		//补正-始终让坦克位于视野的正前方
		private void UpdateMouseCameraToFront()
		{
			// Outside free-move mode and with no lock, eases the head's yaw toward the body's at a
			// rate of 50 times frame time, unwrapped to take the short way; at 0.02 s the Lerp t
			// is 1, so the head snaps straight to the body.
			if (!FreeMoveMode)
			{
                if (mLockTarget == null)
                {
                    Transform head = GetCachedTankHead();
                    Vector3 HeadEulerAngle = head.eulerAngles;
                    float FinalAngle = GetCachedTankBody().eulerAngles.y;
                    if (Mathf.Abs(FinalAngle - HeadEulerAngle.y) > ANGLE_PI)
                    {
                        if (HeadEulerAngle.y > ANGLE_PI && FinalAngle < ANGLE_PI)
                        {
                            FinalAngle += ANGLE_2PI;
                        }
                        if (HeadEulerAngle.y < ANGLE_PI && FinalAngle > ANGLE_PI)
                        {
                            HeadEulerAngle.y += ANGLE_2PI;
                        }
                    }
                    HeadEulerAngle.y = Mathf.Lerp(HeadEulerAngle.y, FinalAngle, 50.0f * GameManager.GetDeltaTime());
                    head.eulerAngles = HeadEulerAngle;
                }				
			}
		}
		private void CheckEnimyVisible()
		{
			// Outside free-move mode, a collimation target is adopted unless the current lock came
			// from SearchEnimy; a lock that becomes invisible or fails CheckNormalState is dropped
			// and the search flag cleared.
			if (!FreeMoveMode)
			{	
				if (Collima.GetTarget() != null && !bSearchEnimy)
				{
					SetFireTarget(Collima.GetTarget());
				}

				if (mLockController!=null)
				{
					if (!mLockController.IsVisible() || !CheckNormalState())
					{
						bSearchEnimy = false;
						SetFireTarget(null);
					}
				}
			}
		}
		public static ArenaPlayerController GetMainPlayerController()
		{
			return mMainPlayer;
		}

		public static void AddEnimy(PlayerController Controller)
		{
			// Adds only controllers on layer 9 and removes anything else, so calling it again
			// after a layer change keeps the set in step.
			if (Controller.gameObject.layer == 9)
			{
				if (!mEnimys.Contains(Controller))
				{
					mEnimys.Add(Controller);
				}
			}
			else
			{
				mEnimys.Remove(Controller);
			}
		}
		public static void ClearEnimies()
		{
			mEnimys.Clear();
		}

        private bool bSearchEnimy = false;
        private float mAutoSearchTime = 0.0f;
        /// <summary>
        /// Static search that locks the main player onto an enemy, doing nothing in free-move mode.
        /// Candidates must be hideable, visible, shown, alive and in line of sight under the
        /// layer-12 mask, and ForceSwitch skips the current lock. If the main player's bNoWhiteScr
        /// is false, no candidate qualifies.
        /// </summary>
        public static void SearchEnimy(bool ForceSwitch)
        {
            ArenaPlayerController Ctrl = GetMainPlayerController();
            if (!Ctrl.FreeMoveMode)
            {
                // 361 marks that nothing has been chosen yet, so the first qualifying candidate is
                // always taken. A later one with a smaller angle, between the player-to-enemy
                // direction and the enemy's head forward, replaces it only when Random.Range(0, 5)
                // returns 0, 2 or 4, a 3 in 5 chance.
                float MinAnth = 361.0f;
                PlayerController Target = null;
                PlayerController LastTarget = Ctrl.mLockController;
                foreach (PlayerController Nc in mEnimys)
                {
                    //强切逻辑剔除之前的目标
                    if (ForceSwitch && Nc == LastTarget)
                    {
                        continue;
                    }
                    //不可藏匿的坦克剔除
                    if (!Nc.bCanHide)
                    {
                        continue;
                    }
                    //----路障状态
                    if (!Ctrl.bNoWhiteScr)
                    {
                        continue;
                    }
                    if (Nc.IsVisible() && Nc.mShow && !Nc.IsDie() && !Physics.Linecast(Ctrl.GetTransform().position + Vector3.up, Nc.GetTransform().position + Vector3.up, 4096))
                    {
                        Vector3 Dir = Nc.GetTransform().position - Ctrl.GetTransform().position;
                        float Angle = Vector3.Angle(Dir, Nc.GetCachedTankHead().forward);
                        if (Angle < MinAnth)
                        {
                            if (MinAnth > 360.0f)
                            {
                                MinAnth = Angle;
                                Target = Nc;
                            }
                            else if (Random.Range(0, 5) % 2 == 0)
                            {
                                MinAnth = Angle;
                                Target = Nc;
                            }
                        }
                    }
                }
                // A result sets bSearchEnimy so CheckEnimyVisible will not replace it with the
                // collimation target; no result clears the lock unless this was a forced switch,
                // which keeps the old lock.
                if (Target != null)
                {
                    GetMainPlayerController().bSearchEnimy = true;
                    GetMainPlayerController().SetFireTarget(Target.GetTransform());
                }
                else
                {
                    if (!ForceSwitch)
                    {
                        GetMainPlayerController().SetFireTarget(null);
                    }
                }
            }
        }
        /// <summary>
        /// While unlocked and outside free-move mode, searches once more than 0.5 s of frame time
        /// has accumulated; the timer keeps its value while a lock is held.
        /// </summary>
        protected void UpdateAutoSearchEnimy()
        {
            if (!FreeMoveMode && mLockTarget == null)
            {
                mAutoSearchTime += GameManager.GetDeltaTime();
                if (mAutoSearchTime > 0.5f)
                {
                    mAutoSearchTime = 0.0f;
                    SearchEnimy(false);
                }
            }
        }
		protected override void MoveClient(Vector3 Offset)
		{
			// Free-move mode steers by absolute stick heading, the other mode by drive and turn
			// axes.
			if (FreeMoveMode)
			{
				FreeMove(Offset);
			}
			else
			{
				MouseMove(Offset);
			}
		}

		//Update履带动画
		protected void UpdateTrackAnim(float ForwardSpeed)
		{
			// Scroll speed along V is 0.035 times the given speed times CurMoveDir, with 0 treated
			// as 1; callers pass a fifth of body speed, so speed 5 at full forward drive gives
			// 0.035.
			float AccSpeed = ForwardSpeed == 0.0f ? 1 : ForwardSpeed;         
			mTrackAnim.EnableAnim(true, new Vector2(0, 0.035f  * AccSpeed * CurMoveDir));
		}
		
		//控制屏幕特效
		protected void ShowScreenEffect(bool Show)
		{
			if (Show)
			{
				mTankScreenEffect.Open();
			}
			else
			{
				mTankScreenEffect.Close();
			}
		}
		protected void UpdateScreenEffect()
		{
		}
		/// <summary>
		/// Flattens the dummy head, real head and body to yaw with a 180 roll, and the root to pure
		/// yaw, then runs the per-frame steps. The fire target is updated before CheckEnimyVisible
		/// may adopt a new one, and head recentring and auto search act only when no lock is left.
		/// </summary>
		protected override void OnUpdate()
		{
			Transform Body = GetCachedTankBody();
			Transform Head = GetCachedTankHead();
			Transform RealHead = GetCachedRealTankHead();

			Vector3 TempEuler = new Vector3(0,0,ANGLE_PI);
			//---Update Head and tankbody
			Vector3 HeadEuler = Head.localEulerAngles;
			TempEuler.y = HeadEuler.y;
			Head.localEulerAngles = TempEuler;
        		
			Vector3 TRHead = RealHead.localEulerAngles;
			TempEuler.y = TRHead.y;
			RealHead.localEulerAngles = TempEuler;
        		
			Vector3 BodyEuler = Body.localEulerAngles;
			TempEuler.y = BodyEuler.y;
			Body.localEulerAngles = TempEuler;

			Vector3 GameObjectEuler = GetTransform().localEulerAngles;
			TempEuler.y = GameObjectEuler.y;
            TempEuler.x = TempEuler.z = 0;
			GetTransform().localEulerAngles = TempEuler;
			//---
			UpdateFireTarget();
			UpdateScreenEffect();
			//--
			CheckEnimyVisible();
			//--自己的坦克自动靠正对过去
			UpdateMouseCameraToFront();
			UpdateAutoSearchEnimy();
			UpdatePosition();
		}

        public override void UpdateFireTime()
		{
			// Counts the cooldown down every frame; once it is below 0 the ready sound plays a
			// single time, guarded by mCoolTimeOver until the next normal shot clears it.
			TankDataInfo m = GetCachedPlayer().mTankInfo;
            m.FireCurTime -= GameManager.GetDeltaTime();
            if (m.FireCurTime < 0.0f && !mCoolTimeOver && mFireCoolTimeOver != null)
            {
                if (!mFireCoolTimeOver.isPlaying)
                {
                    mCoolTimeOver = true;
                    mFireCoolTimeOver.Play();
                }
            }
		}

		public void SetHiddenFire()
		{
			// The fire button is found by path on demand when InitNetInfo did not set it.
			if(mFireButton==null)
			{
                mFireButton = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/FightUI/BottomRightAnchor/NormalFire").gameObject.GetComponent<OnClickFire>();
			}
			mFireButton.HiddenFireType();
		}

		public override void StopFire(bool destroy)
        {
            base.StopFire(destroy);
            // For the Penhuo fire type the server is also told the attack stopped, with the fire
            // type sent as the attack type.
            if (mFireType == FireType.FireType_2_Penhuo)
            {
                TCM_ARENA_ATTACKSTOP ats = new TCM_ARENA_ATTACKSTOP();
                ats.attackType = (uint)mFireType;
                MessageObject State = new MessageObject();
                State.mType = 52;
                State.mCmd = 13;
                State.mObj = ats;
                GameManager.SendMessage(SendType.Send_Arena, State);
            }
        }

		public override void OnFire(int id)
		{
            // Mutated tanks fire with item id 9999, which sends them down the normal branch and
            // never into the Huopao area shot.
            int FireItemId = 0;
            if (mIsMutation)
                FireItemId = 9999;
            else
                FireItemId = id;


            // Penhuo shots with id -1 return when dead or unable to fire, and only repeat the
            // sound if the fire effect is already playing.
            if (mFireType == FireType.FireType_2_Penhuo && id == -1 && FireItemId != 9999)
			{
                if (mDie || !bCanFire)
                    return;

                if (sFireC && sFireC.GetFirePlaying())
                {
                    PlaySoundFire();
                    return;
                }
                else
                    PlaySoundFire();
                Collima.SetFireCollimationUpdate();

                //---设置特效--
                DataItemPath mPath = null;
                // Effect paths come from the item table; an id not in the table leaves the path
                // null.
                if (DataManager.s_TankItemResourceByItemID.ContainsKey(FireItemId))
                {
                    mPath = (DataItemPath)DataManager.s_TankItemResourceByItemID[FireItemId];
                }
                else
                {
                    mPath = null;
                }
                if (sFireC)
                {
                    sFireC.FireEffectStart(mPath);
                }
                //喷火
                //---创建与发射子弹
                if (simpleBullet == null)
                {
                    GameObject Item = SimpleBullet.CreateBulteTemplate(0);
                    if (mIsMutation)
                        Item.GetComponent<SimpleBullet>().HiddenBulletModel();
                    simpleBullet = Item.GetComponent<SimpleBullet>();
                    simpleBullet.mDataItemPath = mPath;
                }

                Transform FirePos = GetCachedFirePos().transform;
				Vector3 FireDir = FirePos.up;
				// Bullets start one unit past the fire point along its up axis, which serves as
				// the firing direction.
				Vector3 BornPos = FirePos.position + FireDir;
                TankDataInfo mtankinfo = GetCachedPlayer().mTankInfo;
                simpleBullet.FirePenHuo(BornPos, this, mtankinfo.SheCheng, mtankinfo.FireCoolTime);
				//---发射子弹结束
				mCameraFollower.sShootEffect = true;
			}
			else
			{   
                if (mDie || !bCanFire)
                    return;
                // A lock on layer 10 blocks normal shots entirely.
                if (mLockTarget != null && mLockTarget.gameObject.layer == 10)
                    return;

				TankDataInfo Data = GetCachedPlayer().mTankInfo;

                mCoolTimeOver = false;
                //--播放音乐
                if (mFireType != FireType.FireType_2_Penhuo)
                    PlaySoundFire();
                else//---喷火和连炮特殊处理---
                {
                    if (MusicSetting.mIsGameMusic && sTankSoundFire != null)
                    {                     
                        sTankSoundFire.PlayOneShot(ResourceManager.LoadResource<AudioClip>("Audio/fire_m"));
                    }
                }

                // Only id -1 restarts the cooldown; other ids fire without touching it.
                if (id == -1)
                {                   
                    Data.FireCurTime = Data.FireCoolTime;
                }
               

				Transform FirePos = GetCachedFirePos().transform;
				Vector3 FireDir = FirePos.up;
				Vector3 BornPos =FirePos.position + FireDir;
                //---创建与发射子弹
                GameObject Item = SimpleBullet.CreateBulteTemplate(0);

                Collima.SetFireCollimationUpdate();

                DataItemPath mPath = null;
                if (DataManager.s_TankItemResourceByItemID!=null && DataManager.s_TankItemResourceByItemID.ContainsKey(FireItemId))
                {
                    mPath = DataManager.s_TankItemResourceByItemID[FireItemId] as DataItemPath;
                }
                if (sFireC)
                {
                    sFireC.FireEffectStart(mPath);
                }

                SimpleBullet simpleBullet = Item.GetComponent<SimpleBullet>();
                simpleBullet.mDataItemPath = mPath;                

                // Huopao shots travel at 75 with an area range, all others at 300; this bullet
                // object is not kept after firing.
                if ((mFireType == FireType.FireType_3_Huopao) &&(FireItemId!=9999))
				{
                    simpleBullet.FireAoe(BornPos, FireDir, 75.0f, this, Data.AttactRange, id);
				}
				else
				{
					simpleBullet.Fire(BornPos, FireDir, 300.0f, this, id);
				}
                if (mIsMutation)
                    Item.GetComponent<SimpleBullet>().HiddenBulletModel();
				//---发射子弹结束
				mCameraFollower.sShootEffect = true;
			}		
		}

		public override void OnBeHited(PlayerController Hitter)
		{
			// Shows the hit direction from the attacker's head, shakes the camera by the
			// attacker's tank type, plays the hit sound, queues the hurt voice only while alive,
			// and opens the screen effect.
			UIDirectory.OnShowDirectory(GetCachedRealTankHead(), Hitter.GetCachedRealTankHead());
			mCameraFollower.mShootTankType = Hitter.GetCachedPlayer().mTankInfo.mTankType;
			mCameraFollower.sShakeEffect = true;
			PlaySoundHit();
            if (!IsDie())
                ArenaAudioController.AddAudio((int)AudioType.eHurt);
			ShowScreenEffect(true);
		}

		public override void OnUseMembeSkill(uint id,uint index,uint level)
		{
			ArenaMessage.UseMembeSkill(id, index, level);
		}

		public override void UpdateFlagState()
		{
			ArenaGoodsController.SetGoodsCanUse(bCanUseItem);
		}
		//客户端请求发送数据
		protected override void MoveRemote()
		{
			// Guide mode never reports. While alive, a move report goes out once more than 0.25 s
			// has accumulated, and the counter makes every 11th report also send turret rotation.
			// Resetting SendTime arms MoveStopRemote for one final report.
			if (GameManager.bGuide)
			{
				return;
			}
			if (!IsDie())
			{
				RemoteMoveDeltaTime+=GameManager.GetDeltaTime();
				if (RemoteMoveDeltaTime > REMOTE_MOVE_DELTA)//0.25f
				{
					RemoteMoveNum++;
					SendTime = 0;
					RemoteMoveDeltaTime = 0.0f;
					ArenaMessage.SendToServerMove(this);
					if (RemoteMoveNum > 10)
					{
						RemoteMoveNum = 0;
						ArenaMessage.SendToServerFireRotate(this);
					}	
				}
			}
		}
		protected override void MoveStopRemote()
		{
			// Shares the timer with MoveRemote and sends at most one report after each run of
			// moves.
			if (GameManager.bGuide)
			{
				return;
			}
			if (!IsDie())
			{
				RemoteMoveDeltaTime+=GameManager.GetDeltaTime();
				if (SendTime == 0  && RemoteMoveDeltaTime > REMOTE_MOVE_DELTA)
				{
					RemoteMoveDeltaTime = 0.0f;
					ArenaMessage.SendToServerMove(this);
					SendTime++;
				}
			}
		}
		protected override void FireRotateRemote()
		{
			if (GameManager.bGuide)
			{
				return;
			}
			// Reports turret rotation every 0.5 s, and only while the head follower is not
			// stopped.
			if (!IsDie() && !mHeadFollow.bIsStop)
			{
				RemoteFireRotateDeltaTime+=GameManager.GetDeltaTime();
				if (RemoteFireRotateDeltaTime > REMOTE_ROTATE_DELTA)
				{
					RemoteFireRotateDeltaTime = 0.0f;
					ArenaMessage.SendToServerFireRotate(this);
				}
			}
		}
        protected override void HitToRemote(List<int> TankIndex, Vector3 postion, int PartIndex, int id)
		{
			if (GameManager.bGuide)
			{
				return;
			}
			// Every shot result is reported; the hit confirmation follows only when at least one
			// tank index was hit.
			ArenaMessage.SendToServerFire(this, TankIndex, postion, id);
			if (TankIndex != null && TankIndex.Count > 0)
			{
				ArenaMessage.SendToServerFireOK(this, TankIndex, PartIndex, id, postion);
			}
		}

		public override void UpdateMemberMsg(uint sMemberID, uint sSkillID, uint sSkillLv)
		{
			UIHero NewUI = GetHeroUI();
			if(NewUI!=null){
				NewUI.ShowGirdUI(sMemberID,sSkillID,sSkillLv);
			}
		}


		public override void OnDie()
		{
			// The arena steps run only while mDie is still false: death audio, the death or watch
			// UI inside the arena, hiding the change UI, dropping the lock, a forced collection
			// and disabling trails. The base handler runs on every call.
			if (!mDie)
			{
				ArenaAudioController.AddAudio((int)AudioType.eDead);
				if (PlayerController.GetUIInformation() != null)
				{
                    if (GameManager.Instance().IsInArena())
                    {
                        TankDeadShow.ShowDeadOrWatchWar();
                    }
				}
				if(ArenaChangeUI.mChangeUI)
				{
					ArenaChangeUI.mChangeUI.Hidden();
				}
				SetFireTarget(null);
				System.GC.Collect();
				
				this.SetTrailEnable(false,false);
			}
			base.OnDie();		
		}

		public override void WhiteScrDisplay(bool mEnable)
		{
			// A true argument ends the white-screen UI, and false starts it.
			if (mEnable)
			{
				ArenaMessage.UI_Arena_UIWhiteScr_End();
			}
			else
			{
				ArenaMessage.UI_Arena_UIWhiteScr_Start();
			}
		}
		public override void RadarEnableDisplay(bool mEnable)
		{
			if (MapController.sMapController != null)
            {
                MapController.sMapController.DisplayAllMapSprite(mEnable);
			}
		}
		public  bool CheckNormalState()
		{
            // False when the locked tank cannot hide or the main player's bNoWhiteScr is false;
            // true otherwise, including when nothing is locked.
            if (mLockController != null && !mLockController.bCanHide)
            {
                return false;
            }
			if (mMainPlayer != null && !mMainPlayer.bNoWhiteScr)
			{
				return false;
			}
			return true;
		}


		//创建变身的UI
		public override void ChangeTankShapeUI(uint Shape_ID, uint StdTankID)
		{
            // Turns the tank into shape Shape_ID. It plays the effect, forces common fire, sets
            // the mutation flag, then copies meshes, materials and part positions from a cached
            // template of that shape onto this tank.
            ParticleManager.Instance().InstanceParticle("particles/tank_fx_shenghuatanke_bianshen/tank_fx_shenghuatanke_bianshen", this.transform.position);
			mFireType = FireType.FireType_0_Common;
			mIsMutation = true;
			GameObject shape1 = GetCachedTypedTank(Shape_ID);
			Transform Tankbody = shape1.transform.FindChild(PlayerController.TANK_BODY);
			if (Tankbody != null)
			{
				MeshFilter Nmesh = Tankbody.GetComponent<MeshFilter>();
				if (Nmesh != null)
				{
					mNormalBody = Nmesh.sharedMesh;
				}
				MeshRenderer MR = Tankbody.GetComponent<MeshRenderer>();
				if (MR != null)
				{
					GetCachedTankBody().GetComponent<MeshRenderer>().materials = MR.materials;
					GetCachedTankBody().GetComponent<MeshFilter>().sharedMesh = mNormalBody;
					mLODBody = mNormalBody;
				}
			}

			Transform TankHead = shape1.transform.FindChild(PlayerController.TANK_HEAD);
			if (TankHead != null)
			{
				mRealTankHead.localPosition = TankHead.localPosition;
				MeshFilter Nmesh = TankHead.GetComponent<MeshFilter>();
				if (Nmesh != null)
				{
					mNormalHead = Nmesh.sharedMesh;
					GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_HEAD).GetComponent<MeshFilter>().sharedMesh = mNormalHead;
					mLODHead = mNormalHead;
				}
				MeshRenderer MR = TankHead.GetComponent<MeshRenderer>();
				if (MR != null)
				{
					// Head materials are copied only when the dummy head has already been cached.
					if (mTankHead != null)
                    {
                        MeshRenderer HeadMesh = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_HEAD).GetComponent<MeshRenderer>();
                        if (HeadMesh != null)
                        {
                            HeadMesh.materials = MR.materials;
                        }
					}
				}
			}

			GameObject Target = GameUtil.FindSubGameObject(shape1, PlayerController.TANK_DUMP_TARGET);
			if (Target != null)
			{
				GetCachedLookAt().localPosition = Target.transform.localPosition;
			}
			GetCachedLookAtBody().localEulerAngles = Vector3.zero;

			GameObject Body = GameUtil.FindSubGameObject(shape1, PlayerController.TANK_BODY);
			if (Body != null)
			{
				GetCachedTankBody().localPosition = Body.transform.localPosition;
			}
			GameObject Pos = GameUtil.FindSubGameObject(shape1, PlayerController.TANK_FIRE_POS);
			if (Pos != null)
			{
				mTankFirePos.localPosition = Pos.transform.localPosition;
			}
			GameObject Head = GameUtil.FindSubGameObject(shape1, PlayerController.TANK_HEAD);
			if (Head != null)
			{
				GetCachedTankHead().localPosition = Head.transform.localPosition;
			}
			CreateWheel(false);
			//尾气
			Transform TankBody = this.GetCachedTankBody();
			BoxCollider boxCollider = TankBody.GetComponent<BoxCollider>();
			Vector3 Size = boxCollider.size;
			Vector3 TankPosition = gameObject.transform.position;
			if (!QualitySetter.OptimizePlatform())
			{
				// Smoke is placed at plus and minus Size.x/2.5, narrower than the /2 used in
				// Start.
				CreateSmoke(TankBody.gameObject, new Vector3(-Size.x / 2.5f, 0.0f, 0.0f), new Vector3(Size.x / 2.5f, 0.0f, 0.0f));
			}
			//--绑定摄像机
			mCameraFollower.SetUp(GetCameraDistance(), 1.25f, 5.0f, this.GetCachedLookAt());
			mCameraFollower.ResetCamera();

			// Material and renderer caches are rebuilt because the meshes and materials changed.
			mMaterials.Clear();
			mRenders.Clear();
			GetCachedAllMaterials();

			mTrackAnim = this.GetCachedTankBody().gameObject.GetComponent<MaterialAnimtion>();
			mTrackAnim.SetMatName("track");

			ResetMaterial();
            
			SetGoldTank(0);
            // Re-homes the dummy parts after the model change, then releases the template.
            ResetModelPositionMsg();
            ClearCachedTypedTank(shape1);          
            InitTankShadow(0.95f);
   
            // The kept Penhuo bullet's mesh is hidden.
            if (simpleBullet)
            {
                simpleBullet.gameObject.GetComponent<MeshRenderer>().enabled = false;
            }           
            UIHero Ui = GetHeroUI();
            // The hero UI is re-initialised from the new tank's research data, with HP shown full
            // at its max.
            if (Ui && DataManager.s_TankList!=null && DataManager.s_TankList.ContainsKey(StdTankID.ToString()))
            {
                DataResearchData res = DataManager.s_TankList[StdTankID.ToString()] as DataResearchData;  
                TankPlayerInfo Info = GetCachedPlayer();
                Info.mData = res;
                Ui.OnInit(Info.mName, res.m_TankName + "(" + TankEnums.HeadUINames(res.m_TankType) + ")", res.m_HpMax, res.m_HpMax,null);
            }
            if(WarRightUI.mWarRightUI)
				WarRightUI.mWarRightUI.ForbiddenClick();
		}
        /// <summary>
        /// Re-attaches the dummy head beside the real head and hands it back to the follower,
        /// restores the aim dummy's 0.3 backward offset, re-parents the dummy fire point under the
        /// dummy head, and re-homes the shadow, fire effect and hit effect. DumpFirePos, sFireC and
        /// sFireMingZhongC must exist; only the head and aim lookups are checked.
        /// </summary>
        public void ResetModelPositionMsg()
        {
            //---tankhead and fireeffpos
            GameObject Head = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_DUMP_HEAD);
            if(Head!=null)
            {
                Head.transform.parent = mRealTankHead.transform.parent;
                mHeadFollow.mTarget = Head;
            }          
            GameObject Target = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_TARGET);
            GameObject DumpTarget = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_DUMP_TARGET);
            if(DumpTarget!=null && Target!=null)
            {
                DumpTarget.transform.parent.localPosition = Head.transform.localPosition;
                DumpTarget.transform.localPosition = Target.transform.localPosition - Target.transform.forward * 0.3f;
            }
            //----
            GameObject FirePos = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_FIRE_POS);
            GameObject DumpFirePos = GameUtil.FindSubGameObject(gameObject, PlayerController.TANK_DUMP_FIRE_POS);
            DumpFirePos.transform.parent = Head.transform;
            DumpFirePos.transform.localPosition = FirePos.transform.localPosition;
            mTankShadow.transform.localPosition = new Vector3(0, 0, 1);

            sFireC.transform.parent = GetCachedFirePos().transform;
            sFireC.transform.localPosition = Vector3.zero;
            sFireC.transform.localEulerAngles = Vector3.zero;

            sFireMingZhongC.transform.parent = GetCachedTankBody().transform;
            sFireMingZhongC.transform.localPosition = Vector3.zero;
            sFireMingZhongC.transform.localEulerAngles = Vector3.zero;

            // LookAtBody is realigned to the aim point's current pose.
            Transform LOOKATBODY = GetCachedTankBody().FindChild("LookAtBody");
            if (LOOKATBODY != null)
            {
                LOOKATBODY.parent = GetCachedTankBody();
                LOOKATBODY.position = mLookAt.position;
                LOOKATBODY.rotation = mLookAt.rotation;
            }            
        }

		public override void UpdateUIHeadMaxHp()
		{
			UIHero NewUI = GetHeroUI();
			if(NewUI)
			{
				TankPlayerInfo Info = GetCachedPlayer();			
				// Rounds to nearest, so 99.6 shows as 100 here, while UpdateValue would show 99.
				int CurrentHp =Mathf.RoundToInt(Info.CurHp);
				int MaxHp = Mathf.RoundToInt(Info.MaxHp);
				NewUI.UpdateMaxHp(CurrentHp, MaxHp);
			}
		}
               
		/// <summary>
		/// Casts up to three lines, from ray casters 2, 0 and 1 in that order. Each runs from the
		/// caster through the move offset plus 0.65 body sizes along minus its forward, flipped
		/// when MoveDir is not positive. The first hit decides: layer 12 gives StopByBunker,
		/// anything else in the mask StopByTank; no hits or no casters give Canmove.
		/// </summary>
		protected TankCanMoveType IsCanMove(Vector3 Offset)
		{
			float FuzhuValue = MoveDir();
                    				
			int Lyaer = 71168;
            
                        
			RaycastHit HitInfo;
			Transform Caster = null;
			Caster = GetRayCaster(2);
			if (Caster != null)
			{
				Vector3 RayCastOrg = Caster.position;
				Vector3 Direction = -Caster.forward;
				float Value = FuzhuValue > 0.0f ? 1 : -1;
				if(Physics.Linecast(RayCastOrg, RayCastOrg + Offset + Value * GetBodySize() * 0.65f * Direction ,out HitInfo, Lyaer))
				{
					if (HitInfo.transform.gameObject.layer == 12)
					{
						return TankCanMoveType.StopByBunker;
					}
					return TankCanMoveType.StopByTank;
				}
                
			}

			Caster = GetRayCaster(0);
			if (Caster != null)
			{
				Vector3 RayCastOrg = Caster.position;
				Vector3 Direction = -Caster.forward;
				float Value = FuzhuValue > 0.0f ? 1 : -1;
				if (Physics.Linecast(RayCastOrg, RayCastOrg + Offset + Value * GetBodySize() * 0.65f * Direction, out HitInfo, Lyaer))
				{
					if (HitInfo.transform.gameObject.layer == 12)
					{
						return TankCanMoveType.StopByBunker;
					}
					return TankCanMoveType.StopByTank;
				}
			}

			Caster = GetRayCaster(1);
			if (Caster != null)
			{
				Vector3 RayCastOrg = Caster.position;
				Vector3 Direction = -Caster.forward;
				float Value = FuzhuValue > 0.0f ? 1 : -1;
				if (Physics.Linecast(RayCastOrg, RayCastOrg + Offset + Value * GetBodySize() * 0.65f * Direction, out HitInfo, Lyaer))
				{
					if (HitInfo.transform.gameObject.layer == 12)
					{
						return TankCanMoveType.StopByBunker;
					}
					return TankCanMoveType.StopByTank;
				}
			}
			return TankCanMoveType.Canmove;
		}

		protected void UpdatePosition()
		{
		}
	}
}
