/*
 * Drives one tank projectile in three modes chosen by mFireType: a straight shot, an arcing
 * artillery shell that deals area damage on landing, and a flamethrower made of a trigger box held
 * at the owner's muzzle. Fire settles the outcome at launch with a raycast and reports it through
 * the owner's OnFireHit. FireToPostion and FireAoeOther only fly toward a given tank or point.
 * LateUpdate then moves the bullet until it passes TargetPos, its artillery flight time ends or
 * five seconds pass, and calls Destroy to play hit effects. For flames, the trigger callbacks fill
 * mHurtList and LateUpdate reports it once per damage interval. Each Fire* call resets the flight
 * state, so the same object can be fired again after Relive.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// bAlive gates Destroy so that hit handling runs once per shot, and bAudio holds a landed
    /// bullet still for the one frame before Update retires it.
    /// </summary>
    public class SimpleBullet : MonoBehaviour
    {
        public float mSpeed = 1.0f; //设置子弹的飞行速度
        public Vector3 mDirection = Vector3.zero;   //方向
        public Transform mTarget;  //目标
        public GameObject mFollowerObj;    //跟随子弹的对象
        /// <summary>
        /// Set to -1 when the struck Floor object has no PlayerController; otherwise it holds that
        /// controller's mIndex, which CheckFireTypeHit counts as the direct hit.
        /// </summary>
        public int mFollowerTankIndex = -1;//被跟随子弹的坦克的Index
        public PlayerController mOwner;
        public PlayerController mTargetController;
        private MeshRenderer mRenderer;    //渲染器
        private bool bAlive = true;
        /// <summary>
        /// Seconds since the last Fire* call for shots; for the local flame it counts up to
        /// mPenHuoTime and restarts after each damage tick.
        /// </summary>
        private float mLife;
        private bool bFollower;
        private bool bHitGround;
        private bool bHitBunker; //是否射中地面或掩体
        /// <summary>
        /// True only after FireToPostion; it makes Destroy use the given target instead of the
        /// raycast result.
        /// </summary>
        private bool bFireToPos;

        public Vector3 TargetPos = Vector3.zero;//目标点
        /// <summary>
        /// Set by Destroy when a ground or bunker hit sound starts; LateUpdate then stops moving
        /// the bullet, and the next Update clears it together with bAlive.
        /// </summary>
        private bool bAudio;
        LineRenderer mlineRender;   //子弹的线
        private bool bPlayerTarget; //射击到敌人
        public DataItemPath mDataItemPath;//发射器索引表
        private FireType mFireType;    //发射的炮弹类型
        private BoxCollider mPenHuo; //喷火碰撞体
        private ParticleSystem mParticleTuowei;  //定义拖尾喷火的特效
        private ParticleSystem mParticleZixinghuopao_zidan;  //定义自行火炮发射时的特效
        /// <summary>
        /// Only when this is true does LateUpdate count damage ticks and StopPenHuo stop the
        /// owner's fire sound.
        /// </summary>
        private bool mFireSelf; //自己的喷火

        private float mPenHuoTime;//特殊喷火的时间间隔
        /// <summary>
        /// A value of zero or less makes CheckFireTypeHit report nothing.
        /// </summary>
        private float mAoeR;//范围伤害的距离
        public Vector3 mLastDir = Vector3.zero; //最后一帧的位置方向
        /// <summary>
        /// Passed as the id to OnFireHit; in guide mode Destroy deals 60 damage when it is not -1
        /// and 15 when it is.
        /// </summary>
        private int mGoodsId = -1;
        /// <summary>
        /// Shares of PTime: the shell climbs during the first mTime1 share, stays level for the
        /// next mTime2 share, then descends.
        /// </summary>
        private float mTime1 = 0.45f;
        private float mTime2 = 0.1f;
        private float mTime3 = 0.45f;
        /// <summary>
        /// Artillery flight time in seconds; LateUpdate ends the shell once mLife exceeds it.
        /// </summary>
        private float PTime;
        /// <summary>
        /// Indices of the tanks inside the flame box, each held at most once; the list is emptied
        /// after every damage tick.
        /// </summary>
        private List<int> mHurtList;

        private float mXishu;
        GameObject FireDirObj;

        /// <summary>
        /// Cached separately from mlineRender and used only by ShowLineRender.
        /// </summary>
        private LineRenderer mLine;

        /// <summary>
        /// While true, LateUpdate does not turn the trail line on.
        /// </summary>
        private bool mIsMutation;//变异
        public bool Islive()
        {
            return bAlive;
        }
        /// <summary>
        /// Clears only the owner and revives the bullet; direction, target and effects stay as they
        /// were until the next Fire* call sets them.
        /// </summary>
        public void Relive()
        {
            mOwner = null;
            bAlive = true;
        }
        /// <summary>
        /// Puts the bullet on the Bullet layer and caches the two optional child particle systems,
        /// switching both off until a fire call chooses which one to show.
        /// </summary>
        void Start()
        {
            gameObject.layer = (int)UnityLayer.Bullet;
            if (GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Sound_Check) != 0)
            {

            }
            //获取对象下级子物体名字为tank_fx_tuowei_001的相关信息
            Transform trans_tuowei = gameObject.transform.FindChild("tank_fx_tuowei_001");
            // A missing child leaves the field null; the shot paths check for null, while the
            // flame paths look the child up again.
            if (trans_tuowei != null)
            {
                mParticleTuowei = trans_tuowei.gameObject.GetComponent<ParticleSystem>();

                mParticleTuowei.gameObject.SetActive(false);
            }
            //获取对象下级子物体名字为tank_fx_zixinghuopao_zidan的相关信息
            Transform trans_zixinghuopao_zidan = gameObject.transform.FindChild("tank_fx_zixinghuopao_zidan");
            if (trans_zixinghuopao_zidan != null)
            {
                mParticleZixinghuopao_zidan = trans_zixinghuopao_zidan.gameObject.GetComponent<ParticleSystem>();

                mParticleZixinghuopao_zidan.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Instantiates the bullet prefab through BulletManager and gives it a fixed name.
        /// </summary>
        public static GameObject CreateBulteTemplate(int Type)
        {
            GameObject Temp = BulletManager.Instance().InstanceBullet("bullets/bulletPrefab");
            Temp.name = "_Bullet_";
            return Temp;
        }

        /// <summary>
        /// Ends a flame: removes the Rigidbody that FirePenHuo added, turns the trigger box off,
        /// and stops the owner's fire sound only for the local flame.
        /// </summary>
        public void StopPenHuo(bool destroy)
        {
            // Unity allows one Rigidbody per GameObject, so removing it here lets the next
            // FirePenHuo add a new one.
            Rigidbody rigid = gameObject.GetComponent<Rigidbody>();
            if (rigid != null)
            {
                UnityEngine.GameObject.Destroy(rigid);
            }
            if (mPenHuo != null)
            {
                mPenHuo.enabled = false;
            }
            if (mFireSelf && mOwner != null)
            {
                mOwner.StopSoundFire();
            }
            mFireSelf = false;
        }

        public void SetAlive(bool alive)
        {
            bAlive = alive;
        }

        /// <summary>
        /// When set, Destroy skips one OnBeHited call on a local-player target and then clears the
        /// flag.
        /// </summary>
        public static bool sPlayHitAudio = false;
        /// <summary>
        /// 他人的火炮，默认阻隔
        /// </summary>
        /// <param name="Pos"></param>
        /// <param name="InOwner"></param>
        public void FirePenHuoOther(Vector3 Pos, PlayerController InOwner)
        {
            mGoodsId = 0;
            mFireType = FireType.FireType_2_Penhuo;
            mOwner = InOwner;
            if (mRenderer == null)
            {
                mRenderer = gameObject.GetComponent<MeshRenderer>();
            }
            mRenderer.enabled = false;
            if (mlineRender == null)
            {
                mlineRender = gameObject.GetComponentInChildren<LineRenderer>();
            }
            mlineRender.enabled = false;

            if (mParticleTuowei == null)
            {
                mParticleTuowei = gameObject.transform.FindChild("tank_fx_tuowei_001").gameObject.GetComponent<ParticleSystem>();
            }
            mParticleTuowei.Clear();
            mParticleTuowei.Stop();
            mParticleTuowei.gameObject.SetActive(false);

            if (mParticleZixinghuopao_zidan == null)
            {
                mParticleZixinghuopao_zidan = gameObject.transform.FindChild("tank_fx_zixinghuopao_zidan").gameObject.GetComponent<ParticleSystem>();
            }
            mParticleZixinghuopao_zidan.Clear();
            mParticleZixinghuopao_zidan.Stop();
            mParticleZixinghuopao_zidan.gameObject.SetActive(false);

            gameObject.transform.position = Pos;
            // Flames never travel; Update places them again every frame.
            mSpeed = 0;
            bFollower = false;
            bHitGround = false;
            bFireToPos = false;
            bHitBunker = false;
            bAudio = false;
            bPlayerTarget = false;
            mFollowerObj = null;
            mLife = 0.0f;
            mFireSelf = false;
            // A mutated owner keeps all bullet visuals hidden.
            if (InOwner.mIsMutation)
            {
                HiddenBulletModel();
            }
        }
        /// <summary>
        /// Local flame: shecheng is the reach of the trigger box and time is the number of seconds
        /// between damage reports.
        /// </summary>
        public void FirePenHuo(Vector3 Pos, PlayerController InOwner, float shecheng, float time)
        {
            // The list starts fresh or empty, so tanks hit by an earlier flame are not reported
            // again.
            if (mHurtList == null)
            {
                mHurtList = new List<int>();
            }
            else
            {
                mHurtList.Clear();
            }
            mFireSelf = true;
            mPenHuoTime = time;
            mFireType = FireType.FireType_2_Penhuo;
            mOwner = InOwner;
            if (mRenderer == null)
            {
                mRenderer = gameObject.GetComponent<MeshRenderer>();
            }
            mRenderer.enabled = false;
            if (mlineRender == null)
            {
                mlineRender = gameObject.GetComponentInChildren<LineRenderer>();
            }
            mlineRender.enabled = false;

            if (mParticleTuowei == null)
            {
                mParticleTuowei = gameObject.transform.FindChild("tank_fx_tuowei_001").gameObject.GetComponent<ParticleSystem>();
            }
            mParticleTuowei.Clear();
            mParticleTuowei.Stop();
            mParticleTuowei.gameObject.SetActive(false);

            if (mParticleZixinghuopao_zidan == null)
            {
                mParticleZixinghuopao_zidan = gameObject.transform.FindChild("tank_fx_zixinghuopao_zidan").gameObject.GetComponent<ParticleSystem>();
            }
            mParticleZixinghuopao_zidan.Clear();
            mParticleZixinghuopao_zidan.Stop();
            mParticleZixinghuopao_zidan.gameObject.SetActive(false);

            gameObject.transform.position = Pos;
            mSpeed = 0;
            mGoodsId = 0;
            bFollower = false;
            bHitGround = false;
            bFireToPos = false;
            bHitBunker = false;
            bAudio = false;
            bPlayerTarget = false;
            mFollowerObj = null;
            mLife = 0.0f;

            // Facing is the horizontal heading from the owner's muzzle to Pos; zeroing y on both
            // points keeps the box level.
            Vector3 mOwnerPos = mOwner.GetCachedFirePos().transform.position;
            mOwnerPos.y = 0;
            Vector3 diyuanpos = Pos;
            diyuanpos.y = 0;
            Vector3 chajilog = diyuanpos - mOwnerPos;
            chajilog = chajilog.normalized;

            gameObject.transform.forward = chajilog;
            //加碰撞
            if (mPenHuo == null)
            {
                mPenHuo = gameObject.AddComponent<BoxCollider>();
            }
            mPenHuo.enabled = true;
            // The box runs shecheng along local z starting at the bullet. For shecheng 20, the
            // center at z 10 covers z 0 to 20 and height -0.5 to 4.5.
            mPenHuo.size = new Vector3(5.0f, 5.0f, shecheng);
            mPenHuo.center = new Vector3(0, 2, shecheng / 2);
            mPenHuo.isTrigger = true;

            // Trigger callbacks need a Rigidbody on one of the two objects; making it kinematic
            // with no gravity keeps physics from moving the flame.
            Rigidbody rigid = gameObject.AddComponent<Rigidbody>();
            rigid.isKinematic = true;
            rigid.useGravity = false;
        }
        /// <summary>
        /// Floor-layer colliders are treated as tank parts. The PlayerController is looked up under
        /// the collider's parent, which must exist, and its index is added only once.
        /// </summary>
        void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.layer == (int)UnityLayer.Floor)
            {
                GameObject who = other.gameObject.transform.parent.gameObject;
                PlayerController controller = who.GetComponentInChildren<PlayerController>();
                if (controller != null)
                {
                    if (mHurtList != null && !mHurtList.Contains(controller.mIndex))
                    {
                        mHurtList.Add(controller.mIndex);
                    }
                }
            }
        }
        /// <summary>
        /// Works like enter. Because LateUpdate empties mHurtList after each tick, this adds back
        /// tanks that stay inside, so they are reported every interval.
        /// </summary>
        void OnTriggerStay(Collider other)
        {
            if (other.gameObject.layer == (int)UnityLayer.Floor)
            {
                GameObject who = other.gameObject.transform.parent.gameObject;
                PlayerController controller = who.GetComponentInChildren<PlayerController>();
                if (controller != null)
                {
                    if (mHurtList != null && !mHurtList.Contains(controller.mIndex))
                    {
                        mHurtList.Add(controller.mIndex);
                    }
                }
            }
        }
        /// <summary>
        /// When a collision with a Floor-layer object ends, that tank's index is removed and it
        /// drops out of the next damage report.
        /// </summary>
        void OnCollisionExit(Collision other)
        {
            if (other.gameObject.layer == (int)UnityLayer.Floor)
            {
                GameObject who = other.gameObject.transform.parent.gameObject;
                PlayerController controller = who.GetComponentInChildren<PlayerController>();
                if (controller != null)
                {
                    if (mHurtList != null && mHurtList.Contains(controller.mIndex))
                    {
                        mHurtList.Remove(controller.mIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Flies a shot toward a known tank or point without reporting a hit to OnFireHit; this
        /// method supplies only the flight and, through Destroy, the landing effects.
        /// </summary>
        public void FireToPostion(Vector3 Pos, Vector3 HitPos, PlayerController TargetController, float InSpeed, PlayerController InOwner)
        {
            // The shot is artillery only for an artillery owner that is not mutated; anything else
            // flies as a common shot.
            if (InOwner.mFireType == FireType.FireType_3_Huopao && !InOwner.mIsMutation)
            {
                mFireType = FireType.FireType_3_Huopao;
            }
            else
            {
                mFireType = FireType.FireType_0_Common;
            }

            bPlayerTarget = false;

            mOwner = InOwner;
            mTargetController = TargetController;
            if (mRenderer == null)
            {
                mRenderer = gameObject.GetComponent<MeshRenderer>();
            }
            mRenderer.enabled = true;
            mLife = 0;
            mSpeed = InSpeed;
            gameObject.transform.up = mDirection;
            gameObject.transform.position = Pos;
            gameObject.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            bFireToPos = true;
            bHitGround = false;
            bHitBunker = false;
            bAudio = false;
            // LateUpdate and Destroy read Vector3.zero as "no target", so the target is cleared
            // before a new one is chosen.
            TargetPos = Vector3.zero;
            if (mPenHuo != null)
            {
                mPenHuo.enabled = false;
            }
            // With no target tank, the ray toward HitPos only classifies the landing as ground or
            // bunker, which sets Destroy's sound and effect.
            if (TargetController == null)
            {
                TargetPos = HitPos;
                // The ray skips the local player's BattleCamera layer and layers 15, 16 and 20;
                // artillery also skips HeightMap so that hills do not stop it.
                int ignorelayer = 1 << (int)UnityLayer.BattleCamera | 1 << 15 | 1 << 16 | 1 << 20;
                if (mFireType == FireType.FireType_3_Huopao)
                {
                    ignorelayer |= 1 << (int)UnityLayer.HeightMap;
                }
                RaycastHit hitInfo;
                if (Physics.Raycast(new Ray(Pos, (HitPos - Pos).normalized), out hitInfo, Mathf.Infinity, ~ignorelayer))
                {
                    if (hitInfo.transform.gameObject.layer == (int)UnityLayer.Ground)
                    {
                        bHitGround = true;
                    }
                    else if (hitInfo.transform.gameObject.layer == (int)UnityLayer.WLQ)
                    {
                        bHitBunker = true;
                    }
                }
            }
            else
            {
                // A target tank is aimed at its position at firing time, and no follower is kept,
                // so Destroy takes the bFireToPos branch.
                TargetPos = TargetController.gameObject.transform.position;
                mFollowerObj = null;
            }

            // LateUpdate moves the bullet along this unit vector and ends the flight once
            // TargetPos falls behind it.
            mDirection = TargetPos - Pos;
            mDirection = mDirection.normalized;
            gameObject.transform.up = mDirection;
            if (mlineRender == null)
            {
                mlineRender = gameObject.GetComponentInChildren<LineRenderer>();
            }
            if (mlineRender != null)
            {
                mlineRender.enabled = false;
            }
            // Artillery shows its own shell particle and no trail; all other shots show the trail.
            if (mFireType == FireType.FireType_3_Huopao)
            {
                if (mParticleZixinghuopao_zidan != null)
                {
                    mParticleZixinghuopao_zidan.Clear();
                    mParticleZixinghuopao_zidan.gameObject.SetActive(true);
                    mParticleZixinghuopao_zidan.Play();

                }
                if (mParticleTuowei != null)
                {
                    mParticleTuowei.Clear();
                    mParticleTuowei.Stop();
                    mParticleTuowei.gameObject.SetActive(false);
                }

            }
            else
            {
                if (mParticleZixinghuopao_zidan != null)
                {
                    mParticleZixinghuopao_zidan.Clear();
                    mParticleZixinghuopao_zidan.gameObject.SetActive(false);
                    mParticleZixinghuopao_zidan.Stop();
                }
                if (mParticleTuowei != null)
                {
                    mParticleTuowei.Clear();
                    mParticleTuowei.Play();
                    mParticleTuowei.gameObject.SetActive(true);
                }
            }
            if (InOwner.mIsMutation)
            {
                HiddenBulletModel();
            }
        }


        /// <summary>
        /// 就是旋风炮深水炸弹的时候用的，这个效果类似特效播放完需要播放下一个
        /// </summary>
        /// <param name="Pos"></param>
        /// <param name="HitPos"></param>
        /// <param name="TargetController"></param>
        /// <param name="InSpeed"></param>
        /// <param name="InOwner"></param>
        /// <param name="fanwei"></param>
        public void FireAoeOther(Vector3 Pos, Vector3 HitPos, PlayerController TargetController, float InSpeed, PlayerController InOwner, float fanwei)
        {
            // This is the radius CheckFireTypeHit uses when the shell lands.
            mAoeR = fanwei;

            PTime = 0.0f;
            mXishu = 0.0f;
            mGoodsId = 0;
            FireToPostion(Pos, HitPos, TargetController, InSpeed, InOwner);

            if (InOwner.mIsMutation)
            {
                HiddenBulletModel();
            }

            // PTime is cleared above, and neither FireToPostion nor HiddenBulletModel sets it, so
            // this always gives a one-second arc. The shell climbs until 0.45 s, stays level until
            // 0.55 s, descends until 1 s, and lands after 1 s.
            if (PTime == 0)
            {
                PTime = 1;
            }

        }
        /// <summary>
        /// 旋风炮的时候的用这个效果是可以追踪敌人的
        /// </summary>
        /// <param name="Pos"></param>
        /// <param name="Dir"></param>
        /// <param name="InSpeed"></param>
        /// <param name="InOwner"></param>
        /// <param name="fanwei"></param>
        /// <param name="id"></param>
        public void FireAoe(Vector3 Pos, Vector3 Dir, float InSpeed, PlayerController InOwner, float fanwei, int id)
        {
            mAoeR = fanwei;

            PTime = 0.0f;
            mXishu = 0.0f;
            mGoodsId = id;
            Fire(Pos, Dir, InSpeed, InOwner, mGoodsId);

            // Fire sets PTime from the distance to the hit for artillery owners, and to 1 when
            // nothing is hit. This check gives one second when it is still 0, for example for a
            // non-artillery owner.
            if (PTime == 0)
            {
                PTime = 1;
            }
        }
        /// <summary>
        /// Launches a shot and settles its outcome at once. A raycast from behind the muzzle finds
        /// what is hit, and the owner's OnFireHit is called with the result. After that the bullet
        /// only flies to TargetPos for the visuals.
        /// </summary>
        public void Fire(Vector3 Pos, Vector3 Dir, float InSpeed, PlayerController InOwner, int id)
        {
            if (InOwner.mFireType == FireType.FireType_3_Huopao && !InOwner.mIsMutation)
            {
                mFireType = FireType.FireType_3_Huopao;
            }
            else
            {
                mFireType = FireType.FireType_0_Common;
            }
            mDirection = Dir;
            mLife = 0;
            // Guide mode uses a fixed speed of 1000.
            mSpeed = GameManager.bGuide ? 1000f : InSpeed;
            mOwner = InOwner;
            gameObject.transform.up = mDirection;
            gameObject.transform.position = Pos;
            gameObject.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            bFollower = false;
            bHitGround = false;
            bFireToPos = false;
            bHitBunker = false;
            bAudio = false;
            bPlayerTarget = false;
            mFollowerObj = null;
            RaycastHit hitInfo;
            Transform firePos = InOwner.GetCachedFirePos();
            Vector3 TargerPointPosition = Vector3.zero;
            mGoodsId = id;

            if (mRenderer == null)
            {
                mRenderer = gameObject.GetComponent<MeshRenderer>();
            }
            mRenderer.enabled = true;
            if (mPenHuo != null)
            {
                mPenHuo.enabled = false;
            }
            // An owner on the BattleCamera layer is the local player, whose aim comes from the
            // crosshair; other owners keep Dir.
            if (InOwner.gameObject.layer == (int)UnityLayer.BattleCamera)      //如果是自己发出的
            {
                // The cast requires the local owner to be an ArenaPlayerController.
                bPlayerTarget = ((ArenaPlayerController)InOwner).mLockTarget == null ? false : true;        //判断是否锁定是否击中对方坦克
                Collimation ColliderObj = ((ArenaPlayerController)InOwner).GetCollimation();

                // When the crosshair has a target, the aim point comes from the collimation
                // offset.
                if (ColliderObj.GetTarget() != null)        // 如果自己的准星瞄准到了对方的坦克
                {
                    TargerPointPosition = ColliderObj.CalculationOffVector();   //分界出来目标点
                    mDirection = TargerPointPosition - firePos.position - firePos.up * 3;
                    mDirection = mDirection.normalized;
                }
                else
                {
                    float xMove;
                    float yMove;
                    float Radius;
                    // The index runs from 0 to 100. Values up to 85, which is 86 of 101 cases,
                    // take an angle in the lower half-circle, so sin is zero or negative and the
                    // scatter tilts the shot downward; the other cases tilt it upward.
                    int index = UnityEngine.Random.Range(0, 101);
                    float angle;
                    if (index <= 85)
                    {
                        angle = UnityEngine.Random.Range(3.1415927f, 6.2831855f);
                    }
                    else
                    {
                        angle = UnityEngine.Random.Range(0, 3.1415927f);
                    }

                    // The scatter is at most 0.1 units around a point one unit ahead along Dir,
                    // which transform.up holds at this point.
                    Radius = UnityEngine.Random.Range(0f, 0.1f);
                    xMove = Mathf.Cos(angle) * Radius;
                    yMove = Mathf.Sin(angle) * Radius;

                    TargerPointPosition = gameObject.transform.position + gameObject.transform.up + new Vector3(xMove, yMove, 0);
                    mDirection = TargerPointPosition - gameObject.transform.position;
                    mDirection = mDirection.normalized;
                    gameObject.transform.up = mDirection;
                }
            }
            // The ray starts behind the muzzle along its up axis, by 0.75 of the horizontal
            // distance from turret to muzzle. A distance of 4 puts the start 3 units back.
            Vector3 TanKPos = InOwner.GetCachedTankHead().position;
            TanKPos.y = 0;
            Vector3 firePosY = InOwner.GetCachedFirePos().position;
            firePosY.y = 0;
            Vector3 pos = InOwner.GetCachedFirePos().position - InOwner.GetCachedFirePos().up * Vector3.Distance(TanKPos, firePosY) * 0.75f;
            // Final direction: the local player aims from that start point to the chosen target
            // point, while other owners fly along Dir.
            mDirection = InOwner.gameObject.layer == (int)UnityLayer.BattleCamera ? TargerPointPosition - pos : Dir;
            mDirection = mDirection.normalized;
            gameObject.transform.up = mDirection;
            bool bHit = false;

            // Any artillery owner switches back to artillery here, even a mutated one. The
            // direction loses its y part and is not renormalized, so the shell moves only
            // horizontally and LateUpdate adds the arc.
            if (InOwner.mFireType == FireType.FireType_3_Huopao)
            {
                mFireType = FireType.FireType_3_Huopao;
                mDirection.y = 0;
            }
            // A start point 4 or more units above the owner's root is lowered by half the excess;
            // for example, 6 above becomes 3 above.
            if ((pos.y - mOwner.gameObject.transform.position.y) >= 4f)
            {
                pos.y = pos.y - (pos.y - mOwner.gameObject.transform.position.y) / 2;
            }
            int ignorelayer = 1 << (int)UnityLayer.BattleCamera | 1 << 15 | 1 << 16 | 1 << 20;
            if (mFireType == FireType.FireType_3_Huopao)
            {
                ignorelayer |= 1 << (int)UnityLayer.HeightMap;
            }
            if (Physics.Raycast(new Ray(pos, mDirection), out hitInfo, Mathf.Infinity, ~ignorelayer))
            {
                // TargetPos is placed one direction step past the hit point, so LateUpdate ends
                // the flight just beyond it.
                TargetPos = hitInfo.point + mDirection; ;
                bHit = true;
                if (mFireType == FireType.FireType_3_Huopao)
                {
                    Vector3 posFg = pos;
                    posFg.y = 0;
                    Vector3 HitPointFg = hitInfo.transform.gameObject.transform.position;
                    HitPointFg.y = 0;
                    // Flight time is the horizontal distance to the hit object's origin divided by
                    // speed; 60 units at speed 40 gives 1.5 s.
                    float fffff = Vector3.Distance(posFg, HitPointFg);
                    PTime = fffff / InSpeed;
                }
                // A Floor hit is a tank. A Follower marker is parented to it at the hit point, so
                // Destroy can find the tank and place effects where it has moved.
                if (hitInfo.transform.gameObject.layer == (int)UnityLayer.Floor)
                {
                    bFollower = true;
                    PlayerController controller = hitInfo.transform.GetComponentInChildren<PlayerController>();
                    mFollowerObj = new GameObject("Follower");
                    mFollowerObj.transform.parent = controller != null ? controller.transform : hitInfo.transform;
                    mFollowerObj.transform.position = hitInfo.point;
                    mFollowerTankIndex = controller != null ? controller.mIndex : -1;
                    // Common shots report the tank and the hit part at once, or just a hit point
                    // when no controller is found; artillery waits for CheckFireTypeHit on
                    // landing.
                    if (mFireType != FireType.FireType_3_Huopao && controller == null)
                    {
                        mOwner.OnFireHit(null, TargetPos, id, -1);
                    }
                    else if (mFireType != FireType.FireType_3_Huopao)
                    {
                        List<int> hitList = new List<int>();
                        hitList.Add(controller.mIndex);
                        mOwner.OnFireHit(hitList, TargetPos, id, HitTankPart(controller, hitInfo.point));
                    }
                }
                else if (hitInfo.transform.gameObject.layer == (int)UnityLayer.HeightMap)        //山体
                {
                }
                else if (hitInfo.transform.gameObject.layer == (int)UnityLayer.Ground)
                {
                    bHitGround = true;
                    mOwner.OnFireHit(null, TargetPos, id, -1);
                }
                else if (hitInfo.transform.gameObject.layer == (int)UnityLayer.WLQ)
                {
                    bHitBunker = true;
                    mOwner.OnFireHit(null, TargetPos, id, -1);
                }
                else
                {
                    mOwner.OnFireHit(null, TargetPos, id, -1);
                }
            }
            // With no hit, the reported point is where the bullet would be after 10 seconds, so
            // speed 50 gives 500 units along the direction; artillery gets a one-second arc.
            if (!bHit)
            {
                mOwner.OnFireHit(null, gameObject.transform.position + mSpeed * 10 * mDirection, id, -1);
                if (mFireType == FireType.FireType_3_Huopao)
                {
                    PTime = 1f;
                }
            }
            // Reading material gives this renderer its own material instance, so the tint changes
            // only this bullet's line. It is blue when a path entry exists and its mDefaultTwoWei
            // is false, and yellow otherwise.
            mlineRender = gameObject.GetComponentInChildren<LineRenderer>();
            if (mlineRender)
            {
                Material mat = mlineRender.materials[0];
                if (mDataItemPath != null && (!mDataItemPath.mDefaultTwoWei))
                {
                    mlineRender.material.SetColor("_TintColor", ResourceManager.sBlue);
                }
                else
                {
                    mlineRender.material.SetColor("_TintColor", ResourceManager.sYellow);
                }
            }
            if (mlineRender != null)
            {
                // The line is hidden at launch; LateUpdate shows it after 0.075 s.
                mlineRender.enabled = false;
            }
            if (mFireType == FireType.FireType_3_Huopao)
            {
                if (mParticleZixinghuopao_zidan != null)
                {
                    mParticleZixinghuopao_zidan.Clear();
                    mParticleZixinghuopao_zidan.gameObject.SetActive(true);
                    mParticleZixinghuopao_zidan.Stop();
                    mParticleZixinghuopao_zidan.Play();
                }
                if (mParticleTuowei != null)
                {
                    mParticleTuowei.Clear();
                    mParticleTuowei.Stop();
                    mParticleTuowei.gameObject.SetActive(false);
                }
            }
            else
            {
                if (mParticleZixinghuopao_zidan != null)
                {
                    mParticleZixinghuopao_zidan.Clear();
                    mParticleZixinghuopao_zidan.Stop();
                    mParticleZixinghuopao_zidan.gameObject.SetActive(false);
                }
                if (mParticleTuowei != null)
                {
                    mParticleTuowei.Clear();
                    mParticleTuowei.gameObject.SetActive(true);
                    mParticleTuowei.Play();
                }
            }
        }

        /// <summary>
        /// Advances the bullet each frame after Update and decides when its flight ends.
        /// </summary>
        void LateUpdate()
        {
            if (mFireType == FireType.FireType_2_Penhuo)
            {
                // Only the local flame deals damage; it stops the owner's fire when SimpleCurCount
                // reaches 0 or bCanFire is false.
                if (mFireSelf)
                {
                    float deltatime = GameManager.GetDeltaTime();
                    mLife += deltatime;
                    if (mOwner.GetCachedPlayer().mTankInfo.SimpleCurCount == 0 || !mOwner.bCanFire)
                    {
                        mOwner.StopFire(true);
                        mLife = 0.0f;
                        return;
                    }
                    mOwner.PlaySoundFire();
                    // Each tick reports every tank gathered since the last tick, with a random
                    // part from 0 to 2, then empties the list. mLife restarts at 0 and drops any
                    // time beyond mPenHuoTime, so with time 0.5 a tank inside the box is reported
                    // about twice a second.
                    if (mLife > mPenHuoTime)
                    {
                        mLife = 0.0f;
                        if (mHurtList != null)
                        {
                            mOwner.OnFireHit(mHurtList, TargetPos, mGoodsId, UnityEngine.Random.Range(0, 3));
                            mHurtList.Clear();
                        }
                    }
                }
                return;
            }
            // A landed bullet waits here for Update to retire it.
            if (bAudio)
            {
                return;
            }

            float deltaTime = GameManager.GetDeltaTime();
            mLife += deltaTime;
            //子弹发射出0.075秒后，才显示子弹轨迹
            if ((mLife >= (0.075f)) && (mlineRender != null) && (!mlineRender.enabled) && (bAlive) && mFireType != FireType.FireType_3_Huopao && !mIsMutation)
            {
                mlineRender.enabled = true;
            }
            // Five-second cap. bAlive is cleared first, so the Destroy() call below returns
            // without any hit handling and the bullet ends without effects.
            if (mLife > (5.0f))
            {
                if (mlineRender != null)
                {
                    mlineRender.enabled = false;
                }
                bAlive = false;
                if (mFollowerObj != null)
                {
                    UnityEngine.GameObject.Destroy(mFollowerObj);
                }
                else
                {
                    Destroy();
                }
            }

            // Moves the bullet in a straight line; artillery also changes height below.
            gameObject.transform.position += deltaTime * mSpeed * mDirection;
            if (mFireType == FireType.FireType_3_Huopao)
            {
                Vector3 zidanpos = gameObject.transform.position;
                // Arc over PTime: the shell rises 20 units per second for the first 45%, holds
                // height for the next 10%, then falls at 20 units per second until PTime. With
                // PTime 1 it rises 9 units and falls 9 units.
                if (mLife < PTime * mTime1)
                {
                    zidanpos.y += deltaTime * 2 * 10;
                    gameObject.transform.position = zidanpos;
                }
                else if (mLife < PTime * (mTime2 + mTime1))
                {
                }
                else if (mLife < PTime)
                {
                    zidanpos.y -= deltaTime * 2 * 10;
                    gameObject.transform.position = zidanpos;
                }

                // Landing calls Destroy, which runs the area check for artillery.
                if (mLife > PTime)
                {
                    Destroy();
                }
            }

            // A zero TargetPos means no target, so a target exactly at the world origin is never
            // checked. An angle of 175 degrees or more means the target now lies behind the
            // bullet.
            if (TargetPos != Vector3.zero)
            {
                mLastDir = TargetPos - gameObject.transform.position;
                if ((Vector3.Angle(mLastDir, mDirection) >= 175))
                {
                    Destroy();
                }
            }
        }
        void Update()
        {
            // A flame stays one unit along the muzzle's up axis from the fire point. It faces that
            // axis flattened to the ground plane, because the flattened difference between the two
            // points is just that axis.
            if (mFireType == FireType.FireType_2_Penhuo)
            {
                Transform firePos = mOwner.GetCachedFirePos().transform;
                Vector3 ColliderDir = firePos.up;
                gameObject.transform.position = firePos.position + ColliderDir;

                Vector3 mOwnerPos = mOwner.GetCachedFirePos().transform.position;
                mOwnerPos.y = 0;
                Vector3 diyuanpos = gameObject.transform.position;
                diyuanpos.y = 0;
                Vector3 chajilog = diyuanpos - mOwnerPos;
                chajilog = chajilog.normalized;

                gameObject.transform.forward = chajilog;

                return;
            }
            // One frame after Destroy starts a hit sound, the line is hidden and the bullet
            // retired; bAudio is reset for the next shot.
            if (bAlive)
            {
                if (bAudio)
                {
                    if (mlineRender != null)
                    {
                        mlineRender.enabled = false;
                    }
                    bAudio = false;
                    bAlive = false;
                    return;
                }
            }
        }
        /// <summary>
        /// Turns the trail line on or off on request, using its own cached reference.
        /// </summary>
        public void ShowLineRender(bool bShow)
        {
            if (mLine == null)
            {
                mLine = this.GetComponentInChildren<LineRenderer>();
            }
            if (mLine != null)
            {
                mLine.enabled = bShow;
            }
        }

        /// <summary>
        /// The bullet's own end-of-flight handler, not UnityEngine.Object.Destroy. It runs hit
        /// handling only while bAlive is true and destroys at most the marker, never the bullet
        /// object.
        /// </summary>
        void Destroy()
        {
            if (bAlive)
            {
                if (mFireType == FireType.FireType_3_Huopao)
                {
                    CheckFireTypeHit(mOwner.mFireType);
                }
                else
                {
                    // A Follower marker means Fire hit a tank. The PlayerController is found by
                    // searching up from the marker, and a living tank gets the hit reaction and
                    // the hit sound.
                    if (mFollowerObj != null)
                    {
                        mParticleZixinghuopao_zidan.Stop();
                        mParticleZixinghuopao_zidan.gameObject.SetActive(false);
                        PlayerController who = GameUtil.GetComponentUp<PlayerController>(mFollowerObj);
                        if (who != null && !who.IsDie())
                        {
                            who.OnBeHited(mOwner);
                            who.PlaySoundHit();
                            // Guide mode applies fixed damage here: 60 with an item id, and 15
                            // when mGoodsId is -1.
                            if (GameManager.bGuide)
                            {
                                if (mGoodsId != -1)
                                {
                                    who.UpdateValue(ValueType.VT_DamageHP, -60);
                                }
                                else
                                {
                                    who.UpdateValue(ValueType.VT_DamageHP, -15);
                                }
                            }

                            if ((mOwner.gameObject.layer == (int)UnityLayer.BattleCamera) && !mOwner.mDie)
                            {
                                ArenaAudioController.AddAudio((int)AudioType.AT_Hit);
                            }

                            // The effect sits one direction step back from the marker; only a
                            // ground hit passes true.
                            Vector3 mTempEffectPos = mFollowerObj.transform.position - mDirection;

                            if (bHitBunker)
                            {
                                who.DoMingZhongEffect(mDataItemPath, mTempEffectPos, false);
                            }
                            else if (bHitGround)
                            {
                                who.DoMingZhongEffect(mDataItemPath, mTempEffectPos, true);
                            }
                            else
                            {
                                who.DoMingZhongEffect(mDataItemPath, mTempEffectPos, false);
                            }
                        }
                        // bAlive is cleared before the marker is destroyed, so this branch runs
                        // once.
                        bAlive = false;
                        UnityEngine.GameObject.Destroy(mFollowerObj);
                    }
                    else if (TargetPos != Vector3.zero && bFireToPos)
                    {
                        // FireToPostion shots: the effect is placed one step before the target,
                        // and a local-player target gets the hit reaction unless sPlayHitAudio
                        // asks to skip it once.
                        mOwner.DoGroundEffect(TargetPos - mDirection, bHitGround, bHitBunker);
                        if (mTargetController != null && mTargetController.gameObject.layer == (int)UnityLayer.BattleCamera)
                        {
                            if (!sPlayHitAudio)
                            {
                                mTargetController.OnBeHited(mOwner);
                            }
                            else
                            {
                                sPlayHitAudio = false;
                            }
                        }
                        // Ground and bunker landings hide the bullet and stop the trail, leaving
                        // bAlive true until Update retires it a frame later; any other landing
                        // retires it at once.
                        if (bHitBunker)
                        {
                            bAudio = true;
                            BulletSound.Sound.PlayHitBunker();
                            mRenderer.enabled = false;
                            if (mlineRender != null)
                            {
                                mlineRender.enabled = false;
                            }
                            mParticleTuowei.Stop();
                        }
                        else if (bHitGround)
                        {
                            bAudio = true;
                            BulletSound.Sound.PlayHitGround();
                            mRenderer.enabled = false;
                            if (mlineRender != null)
                            {
                                mlineRender.enabled = false;
                            }
                            mParticleTuowei.Stop();
                        }
                        else
                        {
                            bAlive = false;
                        }
                    }
                    else
                    {
                        // Fire shots without a tank marker: the hit audio plays when a target was
                        // locked.
                        if (bPlayerTarget)
                        {
                            ArenaAudioController.AddAudio((int)AudioType.AT_MingZhong);
                        }
                        // TargetPos was set to the hit point plus one step, so two steps back puts
                        // the effect one step before the hit point.
                        Vector3 dir = TargetPos - 2 * mDirection;
                        mOwner.DoGroundEffect(dir, bHitGround, bHitBunker);
                        if (bHitBunker)
                        {
                            bAudio = true;
                            BulletSound.Sound.PlayHitBunker();
                            mRenderer.enabled = false;
                            if (mlineRender != null)
                            {
                                mlineRender.enabled = false;
                            }
                            mParticleTuowei.Stop();
                        }
                        else if (bHitGround)
                        {
                            bAudio = true;
                            BulletSound.Sound.PlayHitGround();
                            mRenderer.enabled = false;
                            if (mlineRender != null)
                            {
                                mlineRender.enabled = false;
                            }
                            mParticleTuowei.Stop();
                        }
                        else
                        {
                            bAlive = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Area damage for a landed artillery shell: every living tank within mAoeR of the impact
        /// is reported through one OnFireHit call.
        /// </summary>
        void CheckFireTypeHit(FireType type)
        {
            List<PlayerController> controllerList = MapController.sPlayerList;
            // With no players, the method returns before clearing bAlive, so the shell stays alive
            // and LateUpdate calls Destroy again on later frames.
            if (controllerList.Count == 0)
            {
                return;
            }
            List<int> hitList = new List<int>();

            //停止特效
            mParticleZixinghuopao_zidan.Stop();
            mParticleZixinghuopao_zidan.Clear();
            mParticleZixinghuopao_zidan.gameObject.SetActive(false);

            // With a tank marker, the center is the marker, which follows the struck tank. That
            // tank's index goes first even when it is -1, and the loop skips it along with dead
            // tanks.
            if (mFollowerObj != null && mAoeR > 0)
            {
                Vector3 pos = mFollowerObj.gameObject.transform.position;
                hitList.Add(mFollowerTankIndex);
                for (int i = 0; i < controllerList.Count; ++i)
                {
                    PlayerController controller = controllerList[i];
                    if (controller.IsDie())
                    {
                        continue;
                    }
                    if (controller.mIndex == mFollowerTankIndex)
                    {
                        continue;
                    }
                    Vector3 pos2 = controller.transform.position;
                    // Distance is measured in 3D: with mAoeR 5, a tank 3 units away is hit and one
                    // 6 units away is not.
                    float dist = Vector3.Distance(pos, pos2);
                    if (dist <= mAoeR)
                    {
                        hitList.Add(controller.mIndex);
                        controller.DoMingZhongEffect(mDataItemPath, controller.gameObject.transform.position, bHitGround);
                    }
                }
                // The hit part here is randomly 0 or 1.
                mOwner.OnFireHit(hitList, pos, mGoodsId, UnityEngine.Random.Range(0, 2));
                mOwner.DoGroundEffect(mFollowerObj.gameObject.transform.position, true, bHitBunker);
                //清特效
                UnityEngine.GameObject.Destroy(mFollowerObj);
            }
            else if (mAoeR > 0)
            {
                // Without a marker, the center is TargetPos and no direct hit is added. An mAoeR
                // of zero or less reports nothing and only stops the particle.
                for (int i = 0; i < controllerList.Count; ++i)
                {
                    PlayerController controller = controllerList[i];
                    if (controller.IsDie())
                    {
                        continue;
                    }
                    Vector3 pos = controller.transform.position;
                    float dist = Vector3.Distance(TargetPos, pos);
                    if (dist <= mAoeR)
                    {
                        hitList.Add(controller.mIndex);
                        controller.DoMingZhongEffect(mDataItemPath, controller.gameObject.transform.position, bHitGround);
                    }
                }
                mOwner.OnFireHit(hitList, TargetPos, mGoodsId, UnityEngine.Random.Range(0, 2));
                mOwner.DoGroundEffect(TargetPos, bHitGround, bHitBunker);
            }
            bAlive = false;
        }

        /// <summary>
        /// Picks the struck part from the angle between the body's forward axis and the line from
        /// the hit point to the tank center, both taken at tank height.
        /// </summary>
        private int HitTankPart(PlayerController controller, Vector3 HitPostion)
        {
            Transform TankBody = controller.GetCachedTankBody();
            BoxCollider BodybBox = TankBody.gameObject.GetComponent<BoxCollider>();
            Vector3 TankPosition = controller.gameObject.transform.position;
            TankPosition.x -= BodybBox.center.x;
            TankPosition.z -= BodybBox.center.z;

            float TankWCindow = BodybBox.size.z / 3;
            // The threshold is atan of one third of the box length over its width, in degrees;
            // length 6 and width 4 give atan(0.5), about 26.6.
            float TankHCindow = Mathf.Atan(TankWCindow / BodybBox.size.x) * 180 / 3.14f;

            Vector3 TankP = HitPostion;
            TankP.y = TankPosition.y;
            Vector3 TankToHit = TankPosition - TankP;
            // A hit ahead of the body makes TankToHit point backward, giving an angle near 180, so
            // it returns Left. A hit behind gives an angle near 0 and returns Right; anything
            // between returns Middle.
            float TheAngle = Vector3.Angle(TankBody.forward, TankToHit);
            if (TheAngle <= TankHCindow)
            {
                return (int)TankHitArea.Right;
            }
            if (TheAngle >= (180 - TankHCindow))
            {
                return (int)TankHitArea.Left;
            }
            return (int)TankHitArea.Middle;
        }

        /// <summary>
        /// Turns every visual back on, including the line without its 0.075 s delay, and clears
        /// mIsMutation.
        /// </summary>
        public void ShowBulletModel()
        {
            if (mParticleTuowei)
            {
                mParticleTuowei.gameObject.SetActive(true);
            }
            if (mlineRender)
            {
                mlineRender.enabled = true;
            }
            if (mParticleZixinghuopao_zidan)
            {
                mParticleZixinghuopao_zidan.gameObject.SetActive(true);
            }
            if (mRenderer)
            {
                mRenderer.enabled = true;
            }
            mIsMutation = false;
        }

        /// <summary>
        /// Hides every visual and sets mIsMutation so that LateUpdate leaves the line off; the fire
        /// methods call this for mutated owners.
        /// </summary>
        public void HiddenBulletModel()
        {
            if (mParticleTuowei)
            {
                mParticleTuowei.gameObject.SetActive(false);
            }
            if (mlineRender)
            {
                mlineRender.enabled = false;
            }
            if (mParticleZixinghuopao_zidan)
            {
                mParticleZixinghuopao_zidan.gameObject.SetActive(false);
            }
            if (mRenderer)
            {
                mRenderer.enabled = false;
            }
            mIsMutation = true;
        }
    }
}
