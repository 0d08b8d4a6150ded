/*
 * Sends UI_MSGTYPESELECT with this item's itemIndex as the chosen channel when clicked.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
public class OnClickChannleItem : MonoBehaviour
{
    public int itemIndex;
    void OnClick()
    {
        DepotMessage.SendGameMessage ((int)GAMEPTC.UI_VALUE.UI_MSGTYPESELECT,itemIndex);
    }
}
}
