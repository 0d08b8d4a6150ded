/*
 * Sends game message 267 carrying this item's inspector-set type number when the item is clicked.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
namespace TankUnity
{
    public class OnZhaobaoClickPopItem : MonoBehaviour
    {
        public int type = 0;

        void OnClick()
        {
            DepotMessage.SendGameMessage(267, type);
        }

    }
}
