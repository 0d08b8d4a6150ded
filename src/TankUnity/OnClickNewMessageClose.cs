/*
 * On click, shows the main UI and then hides NewMessage.sNewMessageUI.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickNewMessageClose : MonoBehaviour
    {

        private void OnClick()
        {
            MainUI.s_MainUI.Show();
            NewMessage.sNewMessageUI.Hiden();
        }
    }
}
