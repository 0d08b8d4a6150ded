/*
 * Builds and drives a tank's aiming reticles: a near reticle floating above the tank, a far
 * reticle that attaches to a target found by raycast, and a frame shown over targets within range.
 * Start creates the reticle objects and a screen focus texture, and Init seeds the current radius.
 * After that, LateUpdate moves the near reticle and focus each frame and raycasts for a target
 * once enough time has built up. It then resizes and spins the far reticle and pushes the
 * fire-cooldown fraction to both reticle materials. The radius mCurCollimationR is shared state:
 * the fire, rotate, move and static branches grow or shrink it, and CalculationOffVector reads it
 * to scatter a landing point.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
namespace TankUnity
{
    public class Collimation : MonoBehaviour
    {
        /// <summary>
        /// Handed to every BillBoard created here, and used to measure the far reticle's viewport
        /// depth, which scales the reticles.
        /// </summary>
        public Camera mCamera;//玩家手机摄像机
        /// <summary>
        /// Used as both mesh dimensions for every reticle built by CreateCollimation, so it must be
        /// set before Start runs.
        /// </summary>
        public float mCollimationSize = 1f;//小亲密准星大小
        /// <summary>
        /// While this is null, LateUpdate returns at once, so nothing moves or resizes and no
        /// cooldown is pushed.
        /// </summary>
        public ArenaPlayerController mController;//本地玩家控制器
        /// <summary>
        /// Supplies the radii, speeds and range used below; Init reads it, so it must be assigned
        /// first.
        /// </summary>
        public TankDataInfo mInfo;

        /// <summary>
        /// Degrees per second added to the far reticle's z angle while the tank rotates or moves.
        /// </summary>
        private float mRotateSpeed = 25;//机械门旋转速度
        /// <summary>
        /// Scale units per second by which the near reticle grows and then shrinks during the
        /// firing pulse.
        /// </summary>
        private float mNaerSpeed = 5;//移动的时候亲密准星变大的速度

        //准星最后落点位置额偏移
        private Vector3 mOffCollimationStart = new Vector3(0, 0.5f, 0);
        //是否播放目标变红的声音
        private bool PlayAudio = true;

        protected static GameObject sCachedTextMesh = null;//用来显示文字的对象

        //失去目标颜色
        private Color LostColor = new Color(0, 0, 0, 1);

        //准星
        protected Transform mColliFarReal;//带朝向准星
        protected Transform mColliNear;//亲密准星
        /// <summary>
        /// Child of mColliFarReal, so it picks up the billboard facing while keeping its own z spin
        /// and scale.
        /// </summary>
        protected Transform mColliFar;//机械准星
        /// <summary>
        /// Sits at the origin of mColliFar until CalculationOffVector moves it, so mColliFar's
        /// rotation and scale carry over to its world position.
        /// </summary>
        protected Transform mColliFarPoint;//机械准星落点 - 用于各种独裁计算

        //目标框
        protected Transform mColliFarKuang;//机械准星框
        //相机聚焦
        protected GUITexture mCameraFoucse;//屏幕聚焦效果

        protected TextMesh mText;

        //指向目标的射线更新时间
        float mRayDeltaTime = 0;

        //变大缩小当前半径
        float mCurCollimationR = 0;
        //移动时候的步骤
        int mCollimationMoveStep = -1;
        //移动-无限循环前的动作控制值
        int mCollimationMAStep = -1;

        //开火时候当前变化大小
        float mSize;

        /// <summary>
        /// Hidden while a far target is locked and shown again by DisableCollimation.
        /// </summary>
        MeshRenderer mNearMeshRender;

        /// <summary>
        /// Receives the _CD cooldown fraction every frame.
        /// </summary>
        private Material mNearMaterial;
        /// <summary>
        /// Receives _CD every frame, and its _Color is set green when a target is taken.
        /// </summary>
        private Material mFarMaterial;

        /// <summary>
        /// The last body handed to OutlineBody; it lets repeated enable calls on the same body
        /// return early.
        /// </summary>
        private Transform mLastOutlineBody;
        void Start()
        {
            mColliNear = CreateCollimation("_Collimation_Near", "ui/arena_ui/Materials/collimation_near", true);
            mColliFar = CreateCollimation("_Collimation_Far", "ui/arena_ui/Materials/collimation_far");
            mColliFarKuang = CreateCollimation("_Collimation_Far_Kuang", "ui/arena_ui/Materials/collimation_far_kuang", true);

            // Built by hand instead of through CreateCollimation because it carries no mesh; it is
            // the billboard parent that the far reticle hangs under.
            mColliFarReal = new GameObject().transform;
            mColliFarReal.localPosition = Vector3.zero;
            mColliFarReal.localRotation = new Quaternion(0, 0, 0, 0);
            mColliFarReal.name = "_Collimation_Far";
            mColliFarReal.gameObject.AddComponent<BillBoard>().mCamera = mCamera;

            mColliFar.parent = mColliFarReal.transform;

            mColliFarPoint = new GameObject("_Collimation_Fire_Point").transform;
            mColliFarPoint.parent = mColliFar.transform;
            mColliFarPoint.localPosition = Vector3.zero;
            mColliFarPoint.localRotation = new Quaternion(0, 0, 0, 0);

            // 0.225 is the resting scale that UpdateFireNearCollimation returns to after each
            // firing pulse.
            mColliNear.localScale = new Vector3(0.225f, 0.225f, 0.225f);
            mColliFarKuang.localScale = new Vector3(1, 0.2f, 0.1f);

            mNearMeshRender = mColliNear.GetComponent<MeshRenderer>();
            mNearMaterial = mColliNear.GetComponent<MeshRenderer>().material;
            mFarMaterial = mColliFar.GetComponent<MeshRenderer>().material;

            mCameraFoucse = new GameObject("_CameraFoucse_").AddComponent<GUITexture>();
            // With a zero transform scale, the GUITexture's on-screen size comes from pixelInset
            // alone.
            mCameraFoucse.transform.localScale = Vector3.zero;
            mCameraFoucse.texture = ResourceManager.LoadResource<Texture2D>("ui/arena_ui/camera_focuse");;
            float Width = mCameraFoucse.texture.width * 0.75f;
            float Height = mCameraFoucse.texture.height * 0.75f;
            // The inset is centred horizontally and hangs below the anchor: a 256x128 texture
            // gives 192x96 pixels starting at (-96, -96).
            mCameraFoucse.pixelInset = new Rect(-Width / 2, -Height, Width, Height);
        }

        /// <summary>
        /// 创建准星
        /// </summary>
        /// <param name="Name">名字</param>
        /// <param name="TexPath">贴图路径</param>
        /// <param name="board">是否是不变形的准星</param>
        Transform CreateCollimation(string Name, string TexPath, bool board = false)
        {
            Transform collimation;
            // Gives the object a mesh from GameUtil.CreateMesh, sized mCollimationSize by
            // mCollimationSize, plus the material loaded from TexPath.
            collimation = new GameObject().transform;
            collimation.name = Name;
            collimation.gameObject.AddComponent<MeshFilter>().mesh = GameUtil.CreateMesh(mCollimationSize, mCollimationSize);
            collimation.gameObject.AddComponent<MeshRenderer>().material
                = ResourceManager.LoadResource<Material>(TexPath);
            // The far reticle passes false here because its parent, mColliFarReal, already carries
            // a BillBoard.
            if (board)
            {
                collimation.gameObject.AddComponent<BillBoard>().mCamera = mCamera;
            }
            return collimation;
        }

        public void Init()
        {
            // Starts at the moving radius, so the reticle opens wide and then shrinks toward
            // StaticCollimationR while the tank stands still.
            mCurCollimationR = mInfo.MoveCollimationR;
        }

        void LateUpdate()
        {
            if (mController == null)
            {
                return;
            }


            // The order matters: the near reticle moves first, then the target search, then the
            // target hand-off, and finally sizing and cooldown.
            UpdateCollimationNear();

            // Throttles the raycast. At 60 fps, 0.1 s is passed after about seven frames. The
            // timer resets to zero, so any extra time is dropped.
            mRayDeltaTime += GameManager.GetDeltaTime();
            if (mRayDeltaTime > 0.1f)
            {
                UpdateCollimationFar();
                mRayDeltaTime = 0;
            }

            // In free-move mode the cached target is passed on every frame, not only on raycast
            // frames.
            if (mController.FreeMoveMode && mCachedTarget != null)
            {
                mController.SetFireTarget(mCachedTarget);
            }
            
            if (GameManager.bGuide)
            {
                if (mCachedTarget == null)
                {
                    mController.SetFireTarget(null);
                }

                int GuideStep = GuideController.sGuideController.GetCurGuideStep();
                int GuideSmallStep = GuideController.sGuideController.GetCurSmallStep();
                // At guide step 3, small step 0, with nothing locked, the guide enemy is locked
                // through the Transform overload and set as the fire target.
                if (GuideStep == 3 && GuideSmallStep == 0)
                {
                    if (mCachedTarget == null)
                    {
                        EnableCollimation(GuideController.sGuideController.mEnemy2.gameObject.transform);
                        mController.SetFireTarget(GuideController.sGuideController.mEnemy2.gameObject.transform);
                    }
                }
            }

            // Runs after target handling, so the reticle scale uses the parent chosen this frame.
            UpdateCollimation();
            UpdateCD();
        }
        //设置攻击CD
        void UpdateCD()
        {
            // Fraction of the cooldown passed to both shaders as _CD; for example, FireCurTime 1.5
            // over FireCoolTime 3 gives 0.5.
            float CD = mController.GetCachedPlayer().mTankInfo.FireCurTime / mController.GetCachedPlayer().mTankInfo.FireCoolTime;
            mNearMaterial.SetFloat("_CD", CD);
            mFarMaterial.SetFloat("_CD", CD);
        }
        //检测物体是否可以OutlineBody
        void OutlineBody(Transform Body, bool Enable, Color C,bool Disable = false)
        {
            // A null body only clears both caches; the guard below then returns.
            if (Body == null)
            {
                mCachedController = null;
                mLastOutlineBody = null;
            }
            // A repeated enable on the same body returns early, while a disable on a non-null body
            // always goes through.
            if (Body == null || mLastOutlineBody == Body && Enable)
            { return; }
            mLastOutlineBody = Body;
            // Finds a PlayerController on the body or its children. If bCanHide is set, the
            // outline is toggled with colour C; otherwise EnableHide is called, whatever Enable
            // says.
            PlayerController pc = Body.GetComponentInChildren<PlayerController>();
            if (pc != null)
            {
                mCachedController = pc;
                if (pc.bCanHide)
                {
                    pc.EnableOutline(Enable, C);
                }
                else
                {
                    pc.EnableHide();
                }
            }
            else
            {
                mCachedController = null;
            }
        }


        PlayerController mCachedController;
        /// <summary>
        /// Transform of the locked target, with null meaning no lock. The EnableCollimation
        /// overloads set it and DisableCollimation clears it.
        /// </summary>
        private Transform mCachedTarget;
        /// <summary>
        /// 这个目标是否可以被瞄准框住
        /// </summary>

        public void ShowCollimationKuan(PlayerController Controller)
        {
            // Distance is measured on the XZ plane. A tank at (0,5,0) and a target at (3,0,4) are
            // 5 apart, so the frame shows when SheCheng is 5 or more.
            if (Controller != null)
            {
                TankDataInfo CachedInfo = mController.GetCachedPlayer().mTankInfo;
                Vector3 A = mController.transform.position;
                A.y = 0;
                Vector3 B = Controller.transform.position;
                B.y = 0;

                float Dis = Vector3.Distance(A, B);
                if (Dis <= CachedInfo.SheCheng)
                {
                    // Reparenting puts the frame one unit above the controller, so it follows that
                    // controller from then on.
                    mColliFarKuang.parent = Controller.transform;
                    mColliFarKuang.localPosition = new Vector3(0, 1, 0);
                    mColliFarKuang.gameObject.SetActive(true);
                }
                else
                {
                    mColliFarKuang.gameObject.SetActive(false);
                }
            }
            else if (mColliFarKuang != null)
            {
                mColliFarKuang.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 更新亲密准星位置
        /// </summary>
        void UpdateCollimationNear()
        {
            // The near reticle floats 0.85 units above this object.
            Vector3 pos = this.transform.position + Vector3.up * 0.85f;
            mColliNear.position = pos;
            // In viewport coordinates, x is forced to 0.5 so the focus texture stays centred
            // horizontally while its height follows the tank on screen.
            pos = PlayerController.GetCachedCamera().WorldToViewportPoint(pos); 
            pos.x = 0.5f;
            Vector3 pp =  mCameraFoucse.transform.position;
            // Eases toward the goal: with dt of 0.02 the focus closes 4% of the remaining gap each
            // frame.
            mCameraFoucse.transform.position = Vector3.Lerp(pp, pos, 2.0f * GameManager.GetDeltaTime());

            UpdateFireNearCollimation();
        }

        /// <summary>
        /// Returns null while nothing is locked.
        /// </summary>
        public Transform GetTarget()
        {
            return mCachedTarget;
        }

        public string GuideCollimationFar()
        {
            // Starts three units back along this object's up axis and casts forward along it with
            // no length limit. It returns the name of the first object hit on the mask, or null.
            Ray ray = new Ray(transform.position - transform.up * 3, this.transform.up);
            RaycastHit Hit;
            int Layer = 524288;
            if (Physics.Raycast(ray, out Hit, float.PositiveInfinity, Layer))
            {
                return Hit.transform.gameObject.name;
            }

            return null;
        }

        private Transform mTransform;

        private Transform GetTransform()
        {
            // Caches this.transform the first time it is asked for.
            if (mTransform == null)
            {
                mTransform = this.transform;
            }
            return mTransform;
        }



        private void UpdateCollimationFar()
        {
            Transform TempTransform = GetTransform();
            RaycastHit Hit;
            Vector3 P0 = mController.GetCachedTankHead().position;
            P0.y = 0;
            Vector3 P1 = mController.GetCachedFirePos().position;
            P1.y = 0;
            // The ray origin is the fire point, moved against its own up axis by the horizontal
            // distance from tank head to fire point; a head at (0,1,0) and a fire point at
            // (0,1.2,2) move it by 2.
            Vector3 Target = mController.GetCachedFirePos().position - mController.GetCachedFirePos().up * Vector3.Distance(P0, P1);

            if (mController.mFireType == FireType.FireType_2_Penhuo
                || mController.mFireType == FireType.FireType_3_Huopao)
            {
                // For these two fire types, flattening up makes the ray run level; this rotates
                // the real transform, not a copy.
                Vector3 U = TempTransform.up;
                U.y = 0;
                TempTransform.up = U;

                // An origin 4 or more above the tank is lowered by half that height: a tank y of 2
                // and a target y of 10 give a y of 6.
                if (Target.y - mController.gameObject.transform.position.y >= 4)
                {
                    Target.y = Target.y - (Target.y - mController.gameObject.transform.position.y) / 2;
                }

            }
            Ray ray = new Ray(Target, TempTransform.up);

            // The mask depends on fire type; only FireType_3_Huopao uses the second value.
            int Layer = 5632;
            if (mController.mFireType == FireType.FireType_3_Huopao)
            {
                Layer = 4608;
            }
            if (Physics.Raycast(ray, out Hit, float.PositiveInfinity, Layer))
            {
                GameObject CurGameObject = Hit.transform.gameObject;
                PlayerController TempController = CurGameObject.GetComponentInChildren<PlayerController>();

                // Hit is a local struct, so lowering it by the same halving rule only changes the
                // point handed to EnableCollimation.
                if (Hit.point.y - mController.gameObject.transform.position.y >= 4)
                {
                    Vector3 H = Hit.point;
                    H.y = H.y - (Hit.point.y - mController.gameObject.transform.position.y) / 2;
                    Hit.point = H;
                }


                // An Arena-layer target counts only if it has a PlayerController that is alive,
                // shown and has bCanHide set.
                if (CurGameObject.layer == (int)LayerDefine.Arena
                    && TempController != null
                    && !TempController.IsDie()
                    && TempController.mShow 
                    && TempController.bCanHide
                    )
                {
                    // With a valid target under the ray, guide step 2 moves on from small step 0,
                    // and small step 5 calls SetRightHidden.
                    if (GameManager.bGuide)
                    {
                        int GuideStep = GuideController.sGuideController.GetCurGuideStep();
                        int GuideSmallStep = GuideController.sGuideController.GetCurSmallStep();
                        if (GuideStep == 2 && GuideSmallStep == 0)
                        {
                            GuideController.sGuideController.Next();
                        }

                        if (GuideStep == 2 && GuideSmallStep == 5)
                        {
                            GuideController.sGuideController.SetRightHidden();
                        }
 
                    }
                    // When switching targets, the old target's outline is turned off before the
                    // new one is enabled.
                    if (mCachedTarget != Hit.transform)
                    {
                        OutlineBody(mCachedTarget, false, Color.red);
                    }
                    // When the room code version matches this string, the lock is taken with no
                    // range check.
                    if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.8"))
                    {
                        if (PlayAudio)
                        {
                            mController.PlayCollimationAudio();
                            PlayAudio = false;
                        }
                        EnableCollimation(Hit, Color.red);
                    }
                    else
                    {
                        TankDataInfo CachedInfo = mController.GetCachedPlayer().mTankInfo;
                        Vector3 A = mController.transform.position;
                        A.y = 0;
                        Vector3 B = Hit.transform.position;
                        B.y = 0;

                        float Dis = Vector3.Distance(A, B);
                        // A target at or beyond SheCheng drops the lock and hides the frame.
                        if (Dis >= CachedInfo.SheCheng)
                        {
                            DisableCollimation();
                            ShowCollimationKuan(null);
                        }
                        else
                        {
                            // PlayAudio makes the lock sound play once for each lock;
                            // DisableCollimation sets it again.
                            if (PlayAudio)
                            {
                                mController.PlayCollimationAudio();
                                PlayAudio = false;
                            }
                            mFarMaterial.SetColor("_Color", Color.green);
                            EnableCollimation(Hit, Color.red);
                        }


                    }
                }
                else if (CurGameObject.layer == (int)LayerDefine.Arena2
                    && TempController != null
                    && !TempController.IsDie()
                    && TempController.bCanHide
                    )
                {
                    if (mCachedTarget != Hit.transform)
                    {
                        OutlineBody(mCachedTarget, false, Color.green);
                        mFarMaterial.SetColor("_Color", Color.green);
                    }
                    EnableCollimation(Hit, Color.green);
                }
                else
                {
                    // A hit on anything else, like a miss below, releases the lock.
                    DisableCollimation();
                }
            }
            else
            {
                DisableCollimation();
            }

            if (mCachedTarget == null)
            {
                mColliFarReal.gameObject.SetActive(false);
            }
        }

        private void EnableCollimation(Transform tran)
        {
            mCachedTarget = tran.transform;

            OutlineBody(mCachedTarget, true, Color.red);

            // Parenting to the target keeps the reticle on it between raycasts, which run only
            // about every 0.1 s.
            mColliFarReal.parent = mCachedTarget;
            mColliFarReal.position = tran.position - mOffCollimationStart;
            mColliFarReal.gameObject.SetActive(true);


            // The near reticle stays hidden while a far target is locked.
            mNearMeshRender.enabled = false;
        }

        private void EnableCollimation(RaycastHit Hit, Color C)
        {
            // Same as the Transform overload, but it places the reticle at the hit point and
            // outlines the target in colour C.
            mCachedTarget = Hit.transform;

            OutlineBody(mCachedTarget, true, C);

            mColliFarReal.parent = mCachedTarget;
            mColliFarReal.position = Hit.point - mOffCollimationStart;
            mColliFarReal.gameObject.SetActive(true);


            mNearMeshRender.enabled = false;
        }
        /// <summary>
        /// 隐藏机械准星
        /// </summary>
        public void DisableCollimation()
        {
            // The outline is removed while mCachedTarget still holds the old target; with no
            // target, OutlineBody only resets its caches.
            OutlineBody(mCachedTarget, false, Color.yellow);

            mCachedTarget = null;
            mColliFarReal.gameObject.SetActive(false);

            PlayAudio = true;

            mNearMeshRender.enabled = true;
        }


        private bool mFireCollimationUpdate = false;
        private bool mNearCollimationUpdate = false;
        
        /// <summary>
        /// 设置开火更新
        /// </summary>
        public void SetFireCollimationUpdate()
        {
            // Starts both animations: the far radius grows toward FireCollimationR, and the near
            // pulse restarts in its grow phase.
            mFireCollimationUpdate = true;
            mNearCollimationUpdate = true;
            mNearFireChangeStep = 0;
        }

        /// <summary>
        /// 0 means the near reticle is growing, and 1 means it is shrinking back toward 0.225.
        /// </summary>
        private int mNearFireChangeStep = 0;
        /// <summary>
        /// 开火的时候亲密准星先变大再变小
        /// </summary>
        public void UpdateFireNearCollimation()
        {
            if (!mNearCollimationUpdate)
            {
                return;
            }
            float dt = GameManager.GetDeltaTime();
            Vector3 Scal = mColliNear.localScale;
            float x = Scal.x;
            if (mNearFireChangeStep == 0)
            {
                // At speed 5 and dt 0.02 the scale gains 0.1 per frame: 0.225, 0.325, then 0.425,
                // which is clamped to 0.35 and flips to the shrink phase.
                x += mNaerSpeed * dt;
                if (x > 0.35f)
                {
                    mNearFireChangeStep = 1;
                }
            }
            else if (mNearFireChangeStep == 1)
            {
                x -= mNaerSpeed * dt;
                if (Scal.x < 0.225f)
                {
                    x = 0.225f;
                    mNearCollimationUpdate = false;
                }
            }

            if (x > 0.35f) { x = 0.35f; }
            mColliNear.localScale = new Vector3(x, x, x);
        }

        //开火时更新
        float UpdateCollimationFire(float size)
        {
            // Grows the radius by ToBigSpeed per second. With radius 1, target 1.5, speed 10 and
            // dt 0.02, it goes 1.2, 1.4, then clamps at 1.5 and ends the fire update.
            if (mCurCollimationR > mInfo.FireCollimationR)
            {
                mFireCollimationUpdate = false;
            }
            else
            {
                mCurCollimationR += mInfo.ToBigSpeed * GameManager.GetDeltaTime();
            }





            // A radius already above FireCollimationR is pulled down to it here.
            if (mCurCollimationR >= mInfo.FireCollimationR)
            {
                mCurCollimationR = mInfo.FireCollimationR;
                mFireCollimationUpdate = false;
            }
            return mCurCollimationR * size;
        }
        //自动射击时的更新
        float UpdateCollimationRotate(float size)
        {
            float dt = GameManager.GetDeltaTime();
            // Moves toward RotateCollimationR. If a shrinking step overshoots below it, the next
            // frame grows back and the clamp stops at the target.
            if (mCurCollimationR > mInfo.RotateCollimationR)
            {
                mCurCollimationR -= mInfo.ToSmallSpeed * dt;
            }
            else
            {
                mCurCollimationR += mInfo.ToBigSpeed * dt;
            }

            if (mCurCollimationR >= mInfo.RotateCollimationR)
            {
                mCurCollimationR = mInfo.RotateCollimationR;
            }

            return mCurCollimationR * size;
        }
        /// <summary>
        /// Remembers which of steps 0 to 3 started the current phase, so step 4 knows its direction
        /// and what comes next.
        /// </summary>
        int mChangeType;


        //移动时更新
        private float mTime = 0;
        /// <summary>
        /// The radius that the current breathing phase in step 4 moves toward.
        /// </summary>
        private float mChangeFinalR = 0;
        private float mSpeed = 0;
        float UpdateCollimationMove(float size, float MaxR)
        {
            float dt = GameManager.GetDeltaTime();


            // Step -1 grows to MaxR; the cycle then runs 1, 4, 0, 4, 2, 4, 3, 4 and back to 1.
            // With MaxR 2 and a change ratio of 0.1, the radius goes 2, 2.2, 2, 1.8, 2, and then
            // repeats.
            switch (mCollimationMAStep)
            {
                case -1:
                    mCurCollimationR += mInfo.ToBigSpeed * dt;
                    if (mCurCollimationR >= MaxR)
                    {
                        mCurCollimationR = MaxR;
                        mCollimationMAStep = 1;
                    }
                    break;
                // Steps 0 to 3 each take one frame to set a goal without changing the radius.
                case 0:
                case 2:
                    mChangeType = mCollimationMAStep;
                    float ChangeR = mInfo.MoveCollimationChangeRatio * MaxR;
                    mCollimationMAStep = 4;
                    mChangeFinalR = mCurCollimationR - ChangeR;
                    break;
                case 1:
                case 3:
                    mChangeType = mCollimationMAStep;
                    ChangeR = mInfo.MoveCollimationChangeRatio * MaxR;
                    mCollimationMAStep = 4;
                    mChangeFinalR = mCurCollimationR + ChangeR;
                    break;
                case 4:
                    if (mChangeType == 0 || mChangeType == 2)
                    {
                        //缩小
                        mCurCollimationR -= mInfo.ToSmallSpeed * dt;
                        if (mCurCollimationR <= mChangeFinalR)
                        {
                            mCurCollimationR = mChangeFinalR;
                            if (mChangeType == 0)
                            {
                                mCollimationMAStep = 2;
                            }
                            else
                            {
                                mCollimationMAStep = 3;
                            }
                        }
                    }
                    else if (mChangeType == 1 || mChangeType == 3)
                    {
                        mCurCollimationR += mInfo.ToBigSpeed * dt;
                        if (mCurCollimationR >= mChangeFinalR)
                        {
                            mCurCollimationR = mChangeFinalR;
                            if (mChangeType == 1)
                            {
                                mCollimationMAStep = 0;
                            }
                            else
                            {
                                mCollimationMAStep = 1;
                            }
                        }
                    }
                    break;
            }
          

            return mCurCollimationR * size;
        }




        //更新准星
        void UpdateCollimation()
        {
            float dt = GameManager.GetDeltaTime();
            Vector3 p = mCamera.WorldToViewportPoint(mColliFar.position);
            // Scales with viewport depth so the reticle keeps a steady screen size: a depth of 60
            // and an R of 1 give a size of 2.
            float size = p.z / 30.0f * mInfo.R;
            if (mColliFar.parent != null)
            {
                // The parent is mColliFarReal, which is parented to the target, so dividing by its
                // lossy x scale cancels out the target's scale.
                size /= mColliFar.parent.lossyScale.x;
            }
            // The firing animation takes priority over the motion states, and the spin is skipped
            // while it runs.
            if (mFireCollimationUpdate)
            {
                mSize = UpdateCollimationFire(size);
            }
            else
            {

                if (mController.bRotateFire && !mController.Moving)
                {
                    mSize = UpdateCollimationRotate(size);
                }
                else if (!mController.bRotateFire && mController.Moving)
                {
                    mSize = UpdateCollimationMove(size, mInfo.MoveCollimationR);
                }
                else if (mController.bRotateFire && mController.Moving)
                {
                    // When moving and rotating at once, the larger of the move and rotate radii
                    // becomes the breathing centre.
                    mSize = UpdateCollimationMove(size, mInfo.MoveCollimationR < mInfo.RotateCollimationR ?
                                                                mInfo.RotateCollimationR : mInfo.MoveCollimationR);
                }
                else//静止状态
                {
                    // Resetting both steps means the next movement starts again from the grow
                    // phase.
                    mCollimationMoveStep = -1;
                    mCollimationMAStep = -1;
                    mCurCollimationR -= mInfo.ToSmallSpeed * dt;
                    if (mCurCollimationR <= mInfo.StaticCollimationR)
                    {
                        mCurCollimationR = mInfo.StaticCollimationR;
                    }
                    mSize = size * mCurCollimationR;
                }

                if (mController.bRotateFire || mController.Moving)
                {
                    Vector3 e = mColliFar.localEulerAngles;
                    e.z += mRotateSpeed * dt;
                    mColliFar.localEulerAngles = e;
                }
            }

            // The cap affects only the frame scale below; mSize was already worked out from the
            // uncapped size.
            size = Mathf.Min(size, 2.3f);

            mColliFar.localScale = new Vector3(mSize, mSize, mSize);
            mColliFarKuang.localScale = new Vector3(size * 5, size * 1, size * 0.5f);
        }


        /// <summary>
        /// 计算炸弹飘落地点相对于准星的偏移
        /// </summary>
        /// <returns></returns>
        public Vector3 CalculationOffVector()
        {
            // Random.Range with int bounds excludes the maximum, so k covers 0 to 100, and 51 of
            // those 101 values take the inner branch.
            int k = UnityEngine.Random.Range(0, 101);
            float R;
            float Angle;
            float x;
            float y;
            Angle = UnityEngine.Random.Range(0, (float)Math.PI * 2);


            // The idle radius over the current one: a static radius of 1 and a current radius of 2
            // give 0.5, so about half the shots land within half the radius and the rest land
            // farther out.
            float Ratio = mInfo.StaticCollimationR / mCurCollimationR;

            if (0 <= k && k <= 50)
            {
                R = UnityEngine.Random.Range(0, Ratio);
            }
            else
            {
                R = UnityEngine.Random.Range(Ratio, 1.0f);
            }

            // The polar offset is set locally on mColliFarPoint, so the far reticle's spin and
            // mSize scale also apply to the returned world position.
            x = Mathf.Cos(Angle) * R * mInfo.R;
            y = Mathf.Sin(Angle) * R * mInfo.R;
            mColliFarPoint.localPosition = new Vector3(x, y, 0);

            return mColliFarPoint.position;
        }
    }
}
