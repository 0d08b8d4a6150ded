/*
 * Switches screens on click by hiding CurUI and showing ChangeToUI. When the target object is
 * named MainUI, it first sends game message 1002/203.
 */
using UnityEngine;

namespace TankUnity
{   
    public class OnClickChangeToPainting : MonoBehaviour
    {  		
        public GameObject CurUI;
        public GameObject ChangeToUI;

	    void Start ()
	    {
	    
	    }
	
        void OnClick()
        {
            if(CurUI)
            {
                if (ChangeToUI.name == "MainUI")
                {
                    MessageObject m = new MessageObject(1002, 203, null);
                    GameManager.SendMessage(SendType.Send_Game, m);
                }
                CurUI.SetActive(false);
            }
            if(ChangeToUI)
            {
                ChangeToUI.SetActive(true);
            }
        }
    }
}
