/*
 * Receives clicks on its object, but the OnClick body is empty, so nothing happens.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickYaoqingMsgAgree : MonoBehaviour
    {
        private void OnClick()
        {
        }
    }
}
