/*
 * Prepares a social menu in one of two layouts chosen by mType. Layout 0 toggles the Jiesan and
 * AddMember children and relabels the CreateChatr button; layout 1 toggles the Qingli and
 * ChangeCamp children. Init shows both chosen children when isCamp is true and hides them
 * otherwise, and with joystick input on it refreshes the matching joystick menu.
 */
using UnityEngine; 


namespace TankUnity
{
	public class MenuController : MonoBehaviour
	{
		public int mType;
		private GameObject mHidden1;
		private GameObject mHidden2;

		void Start () 
		{
		}

        public void Init(bool isCamp)
        {
            if (mType == 0)
            {
                // The children are looked up once and cached, so a later call with the same mType
                // reuses them.
                if (null == mHidden1 || null == mHidden2)
                {
                    mHidden1 = gameObject.transform.FindChild("Jiesan").gameObject;
                    mHidden2 = gameObject.transform.FindChild("AddMember").gameObject;
                }
            }

            if(mType == 0)
            {
                // The label reads as a cancel action when a quick chat entry with id "999" exists,
                // and as a create action when it does not.
                if(TankNetDataHolder.CheckHaveKuaiJieChat("999"))
                {
                    gameObject.transform.FindChild("CreateChatr/Label").gameObject.gameObject.GetComponent<UILabel>().text = Str.L("取消快捷聊天");
                }
                else
                {
                    gameObject.transform.FindChild("CreateChatr/Label").gameObject.GetComponent<UILabel>().text = Str.L("创建快捷聊天");
                }
            }

            if (mType == 1)
            {
                if (null == mHidden1 || null == mHidden2)
                {
                    mHidden1 = gameObject.transform.FindChild("Qingli").gameObject;
                    mHidden2 = gameObject.transform.FindChild("ChangeCamp").gameObject;
                }
            }

            if (isCamp) 
            {
                mHidden1.gameObject.SetActive (true);
                mHidden2.gameObject.SetActive (true);
            } 
            else 
            {
                mHidden1.gameObject.SetActive (false);
                mHidden2.gameObject.SetActive (false);
            }

            if (JoyStick.JSHub.sEnableJs) 
            {
                if(mType == 0)
                {
                    gameObject.GetComponent<JoyStick.Function.TemaMenuPanel2>().SetMenu();
                }
                else if (mType == 1)
                {
                    gameObject.GetComponent<JoyStick.Function.TemaMenuPanel>().SetMenu();
                }
            }
        }
    }
}
