/*
 * Keeps the latest awakened instance in a static field; Show and Hiden only toggle this game
 * object active.
 */
using UnityEngine;

namespace TankUnity
{
    public class WarLeftUI : MonoBehaviour
    {
        public static WarLeftUI mWarLeftUI;
	    // Use this for initialization
        void Awake()
        {
            mWarLeftUI = this; 
        }

        public void Hiden()
        {
            gameObject.SetActive(false); 

        }
        public void Show()
        {
            gameObject.SetActive(true); 

        }
    }
}
