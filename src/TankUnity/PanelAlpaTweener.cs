/*
 * Fades a set of panels linearly from a starting alpha to 1, then sets them to exactly 1 and
 * disables itself.
 */
using UnityEngine;

namespace TankUnity
{
    public class PanelAlpaTweener : MonoBehaviour
    {
        float m_curTime;
        float m_maxTime;
        float m_startAlp;
        float m_stepAlp;
        UIPanel[] m_Panel;

        public void Init(UIPanel[] p, float MaxTime, float alp)
        {
            // The fade always lasts 0.1 seconds.
            this.m_maxTime = 0.1f;
            m_Panel = p;
            m_curTime = 0;

            m_startAlp = alp;
            // Alpha still to be gained over the fade; for example, a start of 0.2 gives 0.8.
            m_stepAlp = ((1 - alp));

            for (int i = 0; i < m_Panel.Length; i++)
            {
                if (m_Panel[i] != null)
                    m_Panel[i].alpha = m_startAlp;
            }
        }

        void Update()
        {
            m_curTime += Time.deltaTime;
            if (m_curTime >= m_maxTime)
            {
                this.enabled = false;
                for (int i = 0; i < m_Panel.Length; i++)
                {
                    if (m_Panel[i] != null)
                        m_Panel[i].alpha = 1;
                }
                return;
            }
            // For example, with start 0.2, at 0.05 s of 0.1 s the alpha is 0.2 + 0.5 × 0.8 = 0.6.
            float alp = (float)(m_startAlp + (m_curTime / m_maxTime) * m_stepAlp);
            if (alp > 1)
            {
                alp = 1;
            }
            for (int i = 0; i < m_Panel.Length; i++)
            {
                if (m_Panel[i] != null)
                    m_Panel[i].alpha = alp;
            }
        }
    }
}
