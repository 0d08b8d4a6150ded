/*
 * Hides its parent object at start when the room code version is one of the two listed values, and
 * otherwise does nothing.
 */
namespace TankUnity
{
    using System;
using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;

    public class UnitUnVisible : MonoBehaviour
    {
        void Start()
        {
            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
            {
                transform.parent.gameObject.SetActive(false);
                return;
            }
        }
    }
}
