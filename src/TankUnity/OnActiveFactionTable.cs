/*
 * Sends message 345 with this tab's m_index when the tab is activated or clicked. When
 * OnActivate(true) runs before OnClick, the check flag makes that pair send only once, and every
 * click clears the flag again.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnActiveFactionTable : MonoBehaviour 
    {
        public int m_index;
        private bool check = false;
        void OnActivate(bool bChecked)
        {
 	        if(bChecked)
            {
                check = true;
                DepotMessage.SendGameMessage(345, m_index);

            }
        }

        void OnClick()
        {
            if (!check)
            {
                DepotMessage.SendGameMessage(345, m_index);
            }
            check = false;
        }
    }
}
