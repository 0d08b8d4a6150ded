/*
 * Spins the object about its local Y axis at 50 degrees per second of GameManager delta time, for
 * example 1 degree over a 0.02 s frame.
 */
using UnityEngine;

namespace TankUnity
{
    public class AutoRotate : MonoBehaviour
    {
        private Transform mTransform;

        void Start()
        {
            mTransform = transform;
        }

        void Update()
        {
            Vector3 lLocalEulerAngles = transform.localEulerAngles;
            lLocalEulerAngles.y += 50 * GameManager.GetDeltaTime();
            transform.localEulerAngles = lLocalEulerAngles;
        }
    }
}
