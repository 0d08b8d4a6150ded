/*
 * Exposes its GameObject through the static sCamera in Awake; the instance that wakes last
 * overwrites it.
 */
using UnityEngine;
namespace TankUnity
{
    public class SetCamera : MonoBehaviour
    {
        public static GameObject sCamera = null;
        // Use this for initialization
        void Awake()
        {
            sCamera = this.gameObject;
        }
    }
}
