using System;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The room screen's prompts, each a panel with its text.
    /// </summary>
    public class RoomTipPanel : MonoBehaviour
    {
        [Serializable]
        public class Tip
        {
            public GameObject m_Panel;
            public UILabel m_Tip;

            public void Show(bool Show)
            {
                if (m_Panel != null)
                {
                    m_Panel.SetActive(Show);
                }
            }
        }

        public Tip exitTip = new Tip();
    }
}
