/*
 * Sends a UI_DYSELECT game message when this object is clicked.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
public class OnClickChannle : MonoBehaviour
{
    void OnClick()
    {
        DepotMessage.SendGameMessage((int)GAMEPTC.UI_VALUE.UI_DYSELECT);
    }
}
}
