/*
 * Clicking this object stores it in MembersSelectExpendUI.mSelectMembersItem and sends
 * MET_UpDateMemeberSelect, the command on which that UI toggles the stored row's selection.
 */
using UnityEngine;

namespace TankUnity
{
    public class MembersSelectBtn : MonoBehaviour
    {
        void Start()
        {

        }

        void Update()
        {

        }
        void OnClick()
        {
            MembersSelectExpendUI.mSelectMembersItem = this.gameObject;
            DepotMessage.SendGameMessage((int)MessageType.MET_UpDateMemeberSelect);

        }
    }
}
