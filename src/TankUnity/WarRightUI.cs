/*
 * Keeps the latest awakened instance in a static field; Show and Hiden toggle the object, and
 * ForbiddenClick disables the fire buttons beneath it.
 */
using UnityEngine;

namespace TankUnity
{
    public class WarRightUI : MonoBehaviour
    {
        public static WarRightUI mWarRightUI;
	    // Use this for initialization
        void Awake()
        {
            mWarRightUI = this; 
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hiden()
        {
            gameObject.SetActive(false); 
        }

        //禁用click的功能
        public void ForbiddenClick()
        {
            // Each child OnClickFire that has sForbidenImg gets that image shown and its
            // BoxCollider turned off; children without it stay clickable, and nothing here turns
            // them back on.
            OnClickFire[] FireObj =gameObject.GetComponentsInChildren<OnClickFire>();
                        
            if (FireObj == null)
            {
                return;
            }

            for(int i = 0, max = FireObj.Length; i < max; i++)
            {
                if(FireObj[i].sForbidenImg != null)
                {
					FireObj[i].sForbidenImg.gameObject.SetActive(true);
                    FireObj[i].gameObject.GetComponent<BoxCollider>().enabled = false;
                }
            }
        }
    }
}
