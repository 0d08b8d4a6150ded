/*
 * Counts down three seconds of game time, then sets the static sBackToLoginScene flag, asks
 * GameManager to return to the login scene, and destroys its own object.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnBackToLoginScene : MonoBehaviour
    {
        public static bool sBackToLoginScene = false;

        private float TimeLeft = 3;
        void Update()
        {
            TimeLeft -= GameManager.GetDeltaTime();
            if (TimeLeft < 0)
            {
                sBackToLoginScene = true;
                GameManager.Instance().GobackToLoginScene();
                Destroy(gameObject);
            }
        }
    }
}
