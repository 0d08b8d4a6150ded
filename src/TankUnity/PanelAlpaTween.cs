/*
 * Each time the object is enabled, it gets or adds a PanelAlpaTweener on itself and restarts it
 * with the configured panels, duration and starting alpha.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 自动执行的宏动画的panel 用于渐隐效果
    /// </summary>
    public class PanelAlpaTween : MonoBehaviour
    {
        public UIPanel[] m_Panel;
        public float m_StartAlp;
        public float m_MaxTime = 0.35f;
        // Use this for initialization
        void OnEnable()
        {
            PanelAlpaTweener newObj = this.gameObject.GetComponent<PanelAlpaTweener>();
            if (newObj == null)
            {
                newObj = this.gameObject.AddComponent<PanelAlpaTweener>();
            }
            newObj.Init(m_Panel, m_MaxTime, m_StartAlp);
            // The tweener disables itself when a fade ends, so it is switched back on here.
            newObj.enabled = true;
        }
    }
}
