/*
 * MonoBehaviour whose Awake, Start and Update hooks have no behavior.
 */
using UnityEngine;

namespace TankUnity
{
    public class ShopLibaoDetail : MonoBehaviour
    {
        private void Awake()
        {
        }

        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
