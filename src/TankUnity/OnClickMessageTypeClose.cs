/*
 * On click, deactivates the parent GameObject that contains this control.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickMessageTypeClose : MonoBehaviour
    {

        private void OnClick()
        {
            GameObject go = transform.parent.gameObject;
            if (go)
            {
                go.SetActive(false);
            }
        }
    }
}
