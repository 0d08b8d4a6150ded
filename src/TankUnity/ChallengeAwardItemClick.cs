/*
 * When clicked, shows the shared award detail view of ChallengeUIPanel and refreshes it with
 * mResId, which ChallengeRankAwardItem fills in.
 */
using UnityEngine;

namespace TankUnity
{
    public class ChallengeAwardItemClick : MonoBehaviour
    {
        public string mResId;

        void OnClick()
        {
            if (!ChallengeUIPanel.s_AcitivityAwardDetail.gameObject.activeSelf)
            {
                ChallengeUIPanel.s_AcitivityAwardDetail.gameObject.SetActive(true);
            }
            ChallengeUIPanel.s_AcitivityAwardDetail.Refresh(mResId);
        }
    }
}
