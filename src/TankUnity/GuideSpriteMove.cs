/*
 * Moves a guide sprite in two independent ways each frame. When mWorldTransform is set, the sprite
 * is placed where that world object appears, by turning its main-camera viewport point into a
 * world point of mCameraUI. When mIsMove is set, it bobs along y, or along x if mHorizontal is
 * set, going out and back over each mTime period.
 */
using UnityEngine;

namespace TankUnity
{
    public class GuideSpriteMove : MonoBehaviour
    {
        public Transform mWorldTransform;
        public Camera mCameraUI;
        public bool mIsMove;
        public bool mHorizontal;
        public float mDistance;
        public float mTime = 1;
        private float mCurTime;
        private float mSpeed;
        private Camera mCamera;
        public int type = 1; //1是向下，－1是向上

        // Use this for initialization
        void Start()
        {
            if (mDistance == 0)
            {
                Debug.Log("Distance is zero");
            }
            // Each half period covers half of mDistance. With mDistance 20 and mTime 1 the speed
            // is 20 per second: 10 units out and 10 back.
            mSpeed = mDistance / mTime;
        }

        void UpdateWorldToScreen()
        {
            if (mCamera == null)
            {
                // The main camera is fetched once and then kept.
                mCamera = Camera.main;
            }

            Vector3 positionInCamera = mCamera.WorldToViewportPoint(mWorldTransform.position);
            // Both cameras share viewport coordinates, so the sprite lines up with the world
            // object whatever the UI camera's projection.
            gameObject.transform.position = mCameraUI.ViewportToWorldPoint(positionInCamera);
        }

        private void UpdateMove()
        {
            float DeltaTime = GameManager.GetDeltaTime();

            if (!mHorizontal)
            {
                mCurTime += DeltaTime;
                Vector3 p = gameObject.transform.localPosition;
                // type 1 moves down first and then back up; any other value reverses this.
                if (mCurTime <= mTime / 2)
                {
                    if (type == 1)
                    {
                        p.y -= mSpeed * DeltaTime;
                    }
                    else
                    {
                        p.y += mSpeed * DeltaTime;
                    }
                    gameObject.transform.localPosition = p;
                }
                else if (mCurTime <= mTime)
                {
                    if (type == 1)
                    {
                        p.y += mSpeed * DeltaTime;
                    }
                    else
                    {
                        p.y -= mSpeed * DeltaTime;
                    }
                    gameObject.transform.localPosition = p;
                }
                else
                {
                    // The frame that passes mTime only resets the timer and does not move the
                    // sprite.
                    mCurTime = 0;
                }
            }
            else
            {
                mCurTime += DeltaTime;
                Vector3 p = gameObject.transform.localPosition;
                // When moving horizontally, type 1 moves left first and any other value moves
                // right first.
                if (mCurTime <= mTime / 2)
                {
                    if (type == 1)
                    {
                        p.x -= mSpeed * DeltaTime;
                    }
                    else
                    {
                        p.x += mSpeed * DeltaTime;
                    }
                    gameObject.transform.localPosition = p;
                }
                else if (mCurTime <= mTime)
                {
                    if (type == 1)
                    {
                        p.x += mSpeed * DeltaTime;
                    }
                    else
                    {
                        p.x -= mSpeed * DeltaTime;
                    }
                    gameObject.transform.localPosition = p;
                }
                else
                {
                    mCurTime = 0;
                }
            }

        }

        void Update()
        {
            if (mWorldTransform != null)
            {
                UpdateWorldToScreen();
            }

            if (mIsMove)
            {
                UpdateMove();
            }

        }
    }
}
