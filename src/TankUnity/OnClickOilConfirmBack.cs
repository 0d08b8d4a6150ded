/*
 * Closes the confirmation dialog by hiding this button's parent object.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickOilConfirmBack : MonoBehaviour
    {
        void OnClick()
        {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
