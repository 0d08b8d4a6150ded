/*
 * Puts a message into the Desc label and returns its relativeSize height, floored.
 */
using UnityEngine;

namespace TankUnity
{
    public class ChallengeContentItem : MonoBehaviour
    {
        private UILabel mDesc;

        void Awake()
        {
            mDesc = transform.FindChild("Desc").GetComponent<UILabel>();
        }

        public int Init(string msg)
        {
            mDesc.text = msg;
            // Floors the height, so 2.7 becomes 2.
            return Mathf.FloorToInt(mDesc.relativeSize.y);
        }
    }
}
