/*
 * Shows a count as a fill bar and a "cur/all" label for the FireType_2_Penhuo mode. Init, called
 * from OnClickFire.InitFireTypeUI, stores the controller, caches the player's TankDataInfo, the
 * first child label and the "Sprite" child sprite, and refills SimpleCurCount to SimpleAllCount.
 * Update draws nothing until Init has run, then redraws both every frame.
 */
using UnityEngine;

namespace TankUnity
{
    public class PenHuoControll : MonoBehaviour
    {
        private PlayerController mController;
        private UISprite mSprite;
        private TankDataInfo mInfo;
        private UILabel mLabel;

        private float mCoolTime;
        private float mCurTime;


        public void Init(PlayerController controll)
        {
            this.mController = controll;
            mInfo = mController.GetCachedPlayer().mTankInfo;
            mLabel = this.gameObject.GetComponentInChildren<UILabel>();
            mSprite = this.gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
            mInfo.SimpleCurCount = mInfo.SimpleAllCount;
        }
        
        void Update()
        {
            if (mInfo == null)
            {
                return;
            }
            if (mSprite != null)
            {
                mSprite.fillAmount = mInfo.SimpleCurCount / mInfo.SimpleAllCount;
                mLabel.text = mInfo.SimpleCurCount + "/" + mInfo.SimpleAllCount;
            }
        }

        public void ClearTime()
        {
        }

    }

}
