/*
 * A chase camera. LateUpdate eases this transform toward a point mDistance behind and mHeight
 * above the target, using the target's full rotation, and aims at it. Update adds a one-shot
 * recoil when sShootEffect is set and a fading random shake when sShakeEffect is set, with sizes
 * read from per-type tables. The tank type is read from mController on the first Update.
 */
using System;
using UnityEngine;

namespace TankUnity
{
    public class CameraSmoothFollow : MonoBehaviour
    {
        private const string sNormalShader = "Mobile/VertexLit";
        private const string sAlphaShader = "TankWar/DiffuseAlpha";
        public bool sShootEffect;
        public bool sShakeEffect;

        public Transform mTarget;

        public int mShootTankType;
        protected int mTankType = -1;

        public float mDistance = 2.0F;
        public float mHeight = 1.0F;
        public float mDistanceDamping = 2.0F;
        public float mShootFactor = 1.0F;
        public float mShakeValue = -1f;
        public float mShakeAmount = 0.5f;
        public float mDecreaseFactor = 0.75f;

        public PlayerController mController;

        private float mCheckTime = 0.5f;
        private Transform mTransform;
        private GameObject mCachedHitObj;

        /// <summary>
        /// Indexed by tank type 0 to 2; any other type throws IndexOutOfRangeException.
        /// </summary>
        private static float[] sShootFactors = new float[] { 0.5f, 1.0f, 1.25f };
        private static float[] sShakeFactors = new float[] { 0.2f, 0.3f, 0.4f };

        void Start()
        {
            mTransform = gameObject.transform;
        }

        public void SetUp(float Distance, float Height, float Damp, Transform Target)
        {
            mDistance = Distance;
            mHeight = Height;
            mDistanceDamping = Damp;
            mTarget = Target;
        }

        void Update()
        {
            // -1 means the type has not been read yet. mController must be set before the first
            // Update.
            if(mTankType < 0)
            {
                mTankType = mController.GetCachedPlayer().mTankInfo.mTankType;
            }
            if (sShootEffect == true)
            {
                mShootFactor = sShootFactors[mTankType];
                Quaternion lRotation = Quaternion.Euler(0, mTarget.eulerAngles.y, 0);
                // Recoil pushes the camera forward along the target's yaw, for example 1.25 units
                // for type 2. LateUpdate then eases it back.
                mTransform.position += lRotation * Vector3.forward * mShootFactor;
                sShootEffect = false;
            }
            if (sShakeEffect == true)
            {
                // Shake size comes from mShootTankType, which callers set, not from the cached
                // mTankType.
                mShakeValue = sShakeFactors[mShootTankType];
                sShakeEffect = false;
            }
            if (mShakeValue > 0)
            {
                Vector3 lOffset = UnityEngine.Random.insideUnitSphere;
                lOffset.z *= 0.5f;
                // A random offset up to mShakeAmount is added each frame, halved in z. A value of
                // 0.3 falling at 0.75 per second lasts 0.4 s.
                mTransform.localPosition += lOffset * mShakeAmount;
                mShakeValue -= GameManager.GetDeltaTime() * mDecreaseFactor;
            }
        }

        void LateUpdate()
        {
            if (!mTarget) return;

            Quaternion mTargetRotation = 
                Quaternion.Euler(mTarget.eulerAngles.x, mTarget.eulerAngles.y, mTarget.eulerAngles.z);
            Vector3 targetPosition = mTarget.position - mTargetRotation * Vector3.forward * mDistance;
            targetPosition.y += mHeight;
            // The lerp factor is damping times delta time: 2.0 x 0.02 s closes 4% of the gap per
            // frame, and factors above 1 are clamped, so the camera snaps.
            mTransform.position = Vector3.Lerp(mTransform.position, targetPosition, 
                mDistanceDamping * GameManager.GetDeltaTime());
            mTransform.LookAt(mTarget);
        }

        /// <summary>
        /// Every 0.5 s, casts an unbounded ray from the target toward the camera against layer mask
        /// 4096. It hides the renderers of the first object hit and shows the previously hidden one
        /// again.
        /// </summary>
        private void UpdateCheckViewCollider()
        {
            mCheckTime -= GameManager.GetDeltaTime();
            if (mCheckTime < 0)
            {
                mCheckTime = 0.5f;
                RaycastHit lRaycastHit;
                if (Physics.Raycast(new Ray(mTarget.position, -mTransform.forward), out lRaycastHit,
                Mathf.Infinity, 4096))
                {
                    HidObjRenders(mCachedHitObj, true);
                    mCachedHitObj = lRaycastHit.transform.gameObject;
                    HidObjRenders(mCachedHitObj, false);
                }
                else
                {
                    HidObjRenders(mCachedHitObj, true);
                    mCachedHitObj = null;
                }
            }
        }

        public void ResetCamera()
        {
            if (mTarget == null || mTransform == null) return;
            Quaternion lRotation = Quaternion.Euler(0, mTarget.eulerAngles.y, 0);
            // Snaps with no easing, using yaw only and three quarters of mDistance, so a distance
            // of 2 puts the camera 1.5 units behind.
            Vector3 lPostion = mTarget.position - lRotation * Vector3.forward * mDistance * 0.75f;
            lPostion.y += mHeight;
            mTransform.position = lPostion;
            mTransform.LookAt(mTarget);
        }

        /// <summary>
        /// A null object is ignored. Otherwise every child MeshRenderer is switched on or off.
        /// </summary>
        private void HidObjRenders(GameObject Obj, bool Show)
        {
            if (Obj != null)
            {
                MeshRenderer[] lRenders = Obj.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < lRenders.Length; ++i)
                {
                    lRenders[i].enabled = Show;
                }
            }
        }
    }
}
