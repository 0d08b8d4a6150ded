/*
 * Holds one loading-screen row's label and sprite references; Awake fills any field left
 * unassigned in the inspector from the child with the matching name, so assigned references take
 * precedence.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// One player's row on the battle's loading screen: name, rank sprite, tank and progress.
    /// </summary>
    public class LoadingTankInfo : MonoBehaviour
    {
        public UILabel m_IName;
        public UISprite m_Lever;
        public UILabel m_Type;
        public UILabel m_Progress;

        void Awake()
        {
            if (m_IName == null)
            {
                m_IName = transform.FindChild("Name").GetComponent<UILabel>();
            }
            if (m_Lever == null)
            {
                // The rank sprite is read from the child named Level.
                m_Lever = transform.FindChild("Level").GetComponent<UISprite>();
            }
            if (m_Type == null)
            {
                m_Type = transform.FindChild("Type").GetComponent<UILabel>();
            }
            if (m_Progress == null)
            {
                m_Progress = transform.FindChild("Progress").GetComponent<UILabel>();
            }
        }
    }
}
