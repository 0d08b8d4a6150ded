/*
 * Every frame, copies the shared static Msg into this object's label, so any code can change the
 * shown text by assigning Msg.
 */
using UnityEngine;

namespace TankUnity
{
	public class InfoTips : MonoBehaviour {

        UILabel mLabel = null;

        public static string Msg = string.Empty;

        void Start()
        {
            mLabel = gameObject.GetComponent<UILabel>();
        }

		void Update () 
        {
            if(mLabel != null)
            {
                mLabel.text = Msg;
            }
        }
	}
}
