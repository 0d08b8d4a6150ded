/*
 * Click handler that calls the onPressed1 delegate when one is attached. The repair type defaults
 * to Button and is exposed through MType, but the click does not read it.
 */
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
    public class OnRepairBtn:MonoBehaviour
    {
        public delegate void OnPressed();
     
        public OnPressed onPressed1;

        public TankEnums.Repair_Type mType = TankEnums.Repair_Type.Button;

        public TankEnums.Repair_Type MType
        {
            get { return mType; }
            set { mType = value; }
        }
        void OnClick()
        {
           
            if (onPressed1 != null)
            {
                onPressed1();
            }
        }
    }
}
