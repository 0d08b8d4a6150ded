/*
 * Sets this object's UILabel, if one is present, to the localized version caption followed by a
 * fixed version string.
 */
using UnityEngine;
/*****************************************************/
namespace TankUnity
{
    public class UIVersion : MonoBehaviour
    {
        void Start()
        {
            UILabel text = transform.GetComponent<UILabel>();
            if (text)
            {
                text.text = Str.L("版本号:") + "1.6.5";
            }
        }
    }
}
