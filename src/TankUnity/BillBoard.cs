/*
 * Turns the object each frame so its forward axis points opposite the main camera's view
 * direction, using the camera's up. It does nothing when no main camera is found.
 */
using UnityEngine;

namespace TankUnity
{
    public class BillBoard : MonoBehaviour
    {
        public Camera mCamera;

        void Update()
        {
            if (mCamera == null) return;
            Vector3 lUp = mCamera.transform.rotation * Vector3.up;
            transform.LookAt(transform.position + mCamera.transform.rotation * Vector3.back, lUp);
        }

        void Start()
        {
            mCamera = Camera.main;
        }
    }
}
