/*
 * Shows one activity notice title with an optional tips marker, and on click posts game message
 * 224 carrying the stored activity entry.
 */
using UnityEngine;

namespace TankUnity
{
    public class ActivityNoticeItem : MonoBehaviour
    {
        private UILabel mNoticeTitle;
        private UISprite mNoticeTips;
        public PROTO_TASK_INFO.ActiveInfo mActiveInfo;

        void Awake()
        {
            mNoticeTitle = this.transform.FindChild("Title").GetComponent<UILabel>();
            mNoticeTips = this.transform.FindChild("Tips").GetComponent<UISprite>();
        }

        public void Init(PROTO_TASK_INFO.ActiveInfo tInfo)
        {
            mActiveInfo = tInfo;

            if (mNoticeTitle)
            {
                mNoticeTitle.text = tInfo.title;
            }
            // The marker's visibility comes from TankNetDataHolder.GetActivityNoticeTips for this
            // entry.
            mNoticeTips.gameObject.SetActive(TankNetDataHolder.GetActivityNoticeTips(tInfo));
        }

        void OnClick()
        {
            DepotMessage.SendGameMessage(224, mActiveInfo);
        }
    }
}
