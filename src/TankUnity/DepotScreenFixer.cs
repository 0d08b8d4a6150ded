/*
 * Rescales its transform every frame to x equal to twice the screen aspect ratio, y equal to 2.
 */
using UnityEngine;

namespace TankUnity
{
    public class DepotScreenFIxer : MonoBehaviour
    {
        void Update()
        {
            float _Rate = Screen.width * 2.0f / Screen.height;
            float _Fix = 2;

            transform.localScale = new Vector3(_Rate, _Fix, 1);
        }
    }
} // namespace END
