using UnityEngine;

 
namespace TankUnity
{
    public class OnCollider : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// The lottery UI is moved to state 5 only when a collider tagged "box" enters this
        /// trigger.
        /// </summary>
        void OnTriggerEnter(Collider collider)
        {
            if (collider.gameObject.tag == "box")
            {
                LotteryUI.mLotteryState = 5;
            }
        }

    }
}
