/*
 * Drives an enemy tank for the guide steps, kept on the client with no network movement. Start
 * builds a kinematic rigidbody and an enlarged trigger box, sets the TANK layer and health, and
 * only in guide step 3 enables a patrol. In that patrol the tank drives toward -z until 13.5 units
 * from its start, turns to about 180 degrees, drives back to its start z, turns on to about 0
 * degrees and repeats. UpdateValue applies damage plus guide-specific effects (slow, stop),
 * forcing damage in one shoot sub-step and advancing the guide at HP thresholds and on death.
 */
using System;
using UnityEngine;
using PROTO_ARENA_LOGIC;

namespace TankUnity {
public class GudieAiController: PlayerController
{
    /// <summary>
    /// Health used when the guide is not at step 3; step 3 uses 180.
    /// </summary>
    private int MAX_LIFE = 100;
       
    /// <summary>
    /// 起始位置
    /// </summary>
    private Vector3 mStartPostion = Vector3.zero;

    /// <summary>
    /// 血量UI 
    /// </summary>
    private UIHead mHeadUI = null;
    
    //当前血量
    private int mCurHp = 0;

    //最大血量
    private int mMaxHp = 0;

    //刚体成员
    protected Rigidbody mRigidbody = null;

    /// <summary>
    /// 是否允许移动
    /// </summary>
    private bool mMove = false; 

    /// <summary>
    /// 是否允许坦克移动，若爆炸时就不移动
    /// </summary>
    private bool mCanMove = false;

    /// <summary>
    /// 移动速度
    /// </summary>
    private float mSpeed = 2f;

    /// <summary>
    /// 旋转速度
    /// </summary>
    private float mRotateSpeed = 40f;

    protected MaterialAnimtion mTrackAnim = null;
    
    /// <summary>
    /// True while the tank is turning between patrol legs.
    /// </summary>
    private bool mRotate = false;

    /// <summary>
    /// Patrol leg: 0 drives toward -z, 1 drives back toward +z.
    /// </summary>
    private int mType = 0;

    /// <summary>
    /// 停止移动的时间
    /// </summary>
    private float mStopTime = 0;

    /// <summary>
    /// 减速的时间
    /// </summary>
    private float mSlowTime = 0;

    void Start()
    {
        // A kinematic body with very large mass and zero angular velocity keeps physics from
        // pushing or spinning the tank.
        mRigidbody = gameObject.AddComponent<Rigidbody>();
        mRigidbody.useGravity = false;
        mRigidbody.isKinematic = true;
        mRigidbody.maxAngularVelocity = 0f;
        mRigidbody.drag = 1f;
        mRigidbody.mass = 10000;     

        //碰撞盒子
        GameObject BodyObject = GameUtil.FindSubGameObject(gameObject, "tank_CheShen");
        BoxCollider mBodyCollider = BodyObject.AddComponent<BoxCollider>();
        // For a box height of 2, PosY is 1.2: the height grows to 3.2 and the centre drops 0.6, so
        // the top stays put and the box extends 1.2 lower.
        float PosY = mBodyCollider.size.y * 0.6f;
        mBodyCollider.size += new Vector3(0, PosY, 0);
        mBodyCollider.center -= new Vector3(0, PosY / 2, 0);
        mBodyCollider.isTrigger = true;

        GameUtil.SetLayer(gameObject,(int)MapLayer.TANK);

        // mMove is set only here, so tanks outside step 3 never reach the code in Move that uses
        // mTrackAnim.
        if (GuideController.sGuideController.GetCurGuideStep() == 3)
        {
            mStartPostion = gameObject.transform.position;
            mCanMove = true;
            mMove = true;
            mTrackAnim = GetCachedTankBody().gameObject.AddComponent<MaterialAnimtion>();
            mTrackAnim.SetMatName("track");

            InitNetInfo("Enemy", 0, 180, 180, false, new TSM_ARENA_APPEAR());
        }
        else
            InitNetInfo("Enemy", 0, MAX_LIFE, MAX_LIFE, false, new TSM_ARENA_APPEAR());

        // InitNetInfo has already registered this tank with the camp, TankType.NET and the appear
        // index; this call passes different fixed arguments.
        MapController.sMapController.AddMapSprite(this,0, 1, 0);
        this.InitSound();
    }

    protected override void OnUpdate()
    {
    }

    public override void InitNetInfo(string Name, int Camp, int CurHp, int MaxHP, bool isTeam, TSM_ARENA_APPEAR data)
    {
        //设置阵营
        mCamp = Camp;

        //加入地图
        MapController.sMapController.AddMapSprite(this,mCamp,(int)TankType.NET,(int)data.Index); // 指引初始化时就已经设置相关数据了

        //设置FakeGameData数据
        GetCachedPlayer().CurHp = MaxHP;
        GetCachedPlayer().MaxHp = MaxHP;

        // A new UIHead component is added on every call.
        mHeadUI = GetCachedTankHead().gameObject.AddComponent<UIHead>();
        mHeadUI.OnInit(GetCachedPlayer(), isTeam,data);
        mCurHp = MaxHP;
        mMaxHp = MaxHP;

    }

    void Move()
    {
        float dt = GameManager.GetDeltaTime();

        // A dead tank stops moving, and its stop and slow timers also stop counting.
        if (mDie == true)
        {
            return;
        }

        Vector3 Pos;
		
		//现在的前进速度
        float mSpeedNow = 0f;
		
        mSpeedNow = mSpeed;
        if (mStopTime > 0f)
        {
            mStopTime -= dt;
			if(mStopTime <= 0f)
			{
				mCanMove = true;
			}
        }
		
        if (mSlowTime > 0f)
        {
            mSlowTime -= dt;
            // With mSpeed 2 the tank moves 1 unit per second while slowed; on the frame the timer
            // goes below zero, full speed is restored.
            mSpeedNow /= 2f;
			if(mSlowTime <0f)
			{
				mSpeedNow = mSpeed;
			}
        }
		
		//前进
        if (mMove == true && mCanMove == true && mType == 0)
        {
			//履带动画
            mTrackAnim.EnableAnim(true, new Vector2(0, 0.05f));
            
            Pos = transform.position;
            Pos.z -= mSpeedNow * dt;
            transform.position = Pos;

            // 基于在z轴上创建的坦克，若到达指定范围则反向移动
            if (Mathf.Abs(transform.position.z - mStartPostion.z) >= 13.5f)
            {
                mCanMove = false;
                mRotate = true;
            }
        }
		//返回
        else if (mMove == true && mCanMove == true && mType == 1)
        {
			//履带动画
            mTrackAnim.EnableAnim(true, new Vector2(0, 0.05f));
            
            Pos = transform.position;
            Pos.z += mSpeedNow * dt;
            transform.position = Pos;

            // 基于在z轴上创建的坦克，若到达指定范围则反向移动
            if (transform.position.z >= mStartPostion.z)
            {
                mCanMove = false;
                mRotate = true;
            }
        }
		//旋转
        else if (mMove == true && mRotate == true)
        {
			//履带动画
            mTrackAnim.EnableAnim(true, new Vector2(0, 0.05f));

            Vector3 Angle = gameObject.transform.eulerAngles;

            if (mType == 0)
            {
                Angle.y += mRotateSpeed * dt;
                // At 40 degrees per second a turn from 0 reaches 180 in about 4.5 seconds; any
                // overshoot past 180 is kept.
                if (Angle.y >= 180)
                {
                    mCanMove = true;
                    mRotate = false;
                    mType = 1;
                }
            }
            else if (mType == 1)
            {
                Angle.y += mRotateSpeed * dt;
                if (Angle.y >= 359)
                {
                    // The angle is snapped to 0 at 359 so the next outbound turn starts from 0
                    // again.
                    Angle.y = 0;
                    mCanMove = true;
                    mRotate = false;
                    mType = 0;
                }
            }

            gameObject.transform.eulerAngles = Angle;
        }
    }

    void Update()
    {
        // The health bar shows only while the tank is alive.
        if (mHeadUI != null && !mDie)
        {
            mHeadUI.mIsShow = true;
        }
        else if (mHeadUI != null)
        {
            mHeadUI.mIsShow = false;
        }

        Move();
    }

    public override void UpdateValue(ValueType InType, float Value)
    {
        int dGuideStep = GuideController.sGuideController.GetCurGuideStep();
        int dSmallStep = GuideController.sGuideController.GetCurSmallStep();
        
        if (dGuideStep == (int)GuideStep.STEP_SHOOT)
        {
            if (dSmallStep == (int)GuideS_2Step.STEP2_4)
            {
                // During this sub-step the value is forced to -55 whatever the caller passed, so a
                // damage call removes exactly 55 HP.
                Value = -55;
            }
        }
        else if (dGuideStep == (int)GuideStep.STEP_PACK)
        {
            // mGoodsID is -1 when no item is pending; only the slow branch sets it back to -1
            // here.
            if (GuideController.sGuideController.mGoodsID != -1)
            {
                if (GuideController.sGuideController.mGoodsID == (int)GuideThingsType.GUIDE_SLOW)
                {
                    mHeadUI.OnShowEffectName(Str.L("减速"));
                    mSlowTime = 2;
                    GuideController.sGuideController.mGoodsID = -1;
                    
                }
                else if (GuideController.sGuideController.mGoodsID == (int)GuideThingsType.GUIDE_DECIVE)
                {
                    mHeadUI.OnShowEffectName(Str.L("沉默"));
                }
                else
                {
                    mHeadUI.OnShowEffectName(Str.L("凝滞"));
                    mCanMove = false;
                    // A stop freezes the tank for 5 seconds until Move re-enables it.
                    mStopTime = 5;
                }  
            }
        }

        if (InType == ValueType.VT_DamageHP)
        {
            // Damage arrives as a negative value and is added: 180 with -55 leaves 125.
            mCurHp += (int)Value;
            mHeadUI.OnDamageMsg((int)Value);
            mHeadUI.OnHpChanged(mCurHp, mMaxHp);
        }	

        if (dGuideStep == (int)GuideStep.STEP_SHOOT)
        {
            if (dSmallStep == (int)GuideS_1Step.STEP1_1)
            {
                // With 100 HP, one -55 hit leaves 45, which passes this check and advances the
                // guide.
                if (mCurHp <= 55)
                    GuideController.sGuideController.Next();
            }
        }
                

        if (mCurHp <= 0)
        {
            // The guide advances before the death is handled.
            GuideController.sGuideController.Next();
            OnDie();
        }
    }

    /// <summary>
    /// Movement and aiming come only from Move, so the network hooks are left empty.
    /// </summary>
    protected override void MoveClient(Vector3 Offset)
    {
    }
    protected override void MoveRemote()
    {

    }
    protected override void FireRotateClient(Vector2 Offset)
    {

    }
    protected override void FireRotateRemote()
    {

    }
}

}
