/*
 * Shows an unread counter in the CornerOb badge of a social tab, checked every frame. mType 0 sums
 * two counts from TankNetDataHolder; any other mType uses TeamPanelController.sChatCount.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnClickSocialLeft : MonoBehaviour
    {
        public int mType;
        private int iCount = 0;
        private UILabel ChatCount;

        void Awake()
        {
            ChatCount = transform.FindChild("CornerOb/Label").GetComponent<UILabel>();
        }

        void OnClick()
        {
        }

        void Update()
        {
            SetCornerTips();
        }

        private void SetCornerTips()
        {
            if (mType == 0)
            {
                int iOffline = TankNetDataHolder.SetSocialChatMsgCorner(string.Empty);
                int iOnline = TankNetDataHolder.GetSocialOffLineCount();
                // The badge is updated only when the sum changes; because iCount starts at 0, a
                // sum of 0 leaves the badge as the scene set it. Counts of 99 and above read 99+,
                // so 98 shows 98 and 99 shows 99+.
                if (iCount == iOffline + iOnline) return;
                iCount = iOffline + iOnline;
                ChatCount.transform.parent.gameObject.SetActive(iCount > 0);
                ChatCount.text = iCount < 99 ? iCount + string.Empty : "99+";
            }
            else
            {
                ChatCount.transform.parent.gameObject.SetActive(TeamPanelController.sChatCount > 0);
                ChatCount.text = TeamPanelController.sChatCount < 99 ? TeamPanelController.sChatCount + string.Empty : "99+";
            }
        }
    }
}
