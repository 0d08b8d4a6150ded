/*
 * A quality checkbox that reports its checked state, together with its m_Quality, to the member
 * level-up view.
 */
using System;
using UnityEngine;

namespace TankUnity
{
    [System.Serializable]
    public class MemberCheckBox : MonoBehaviour
    {
        public UICheckbox m_Box;
        public int m_Quality;
        public UISprite m_bg;
        public BoxCollider m_Col;
        public UISprite m_DisSprite;
        public bool IsActive = true;
        private void OnActivate(bool bChecked)
        {
            // While IsActive is false, toggling the box changes nothing.
            if (IsActive)
            {
                OnMemberUpdate.s_MemberUpdateManager.m_MemberLevelUp.UpdateQualitySelect((uint)m_Quality, bChecked);
            }
        }
    }
}
