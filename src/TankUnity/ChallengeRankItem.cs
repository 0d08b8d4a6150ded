/*
 * Renders one row of the challenge ranking list and opens that player's details when clicked. Init
 * colors the row by whether it belongs to the local player, shows ranks up to 3 as sprites and
 * higher ranks as text, and places the VIP sprite after the name. OnClick works only for other
 * players' rows that have a Select child. It opens the player info panel, highlights the row,
 * sends a TCM_QUERY_PLAYER_INFO room request and stores the row's record in
 * ChallengeUIPanel.sCurrentSelectRole.
 */
using UnityEngine;
using PROTO_CLIENT_CHALLENGE;

namespace TankUnity
{
    public class ChallengeRankItem : MonoBehaviour
    {
        private UISprite mRankSprite;
        private UISprite mJiangBei;
        private UILabel mRank;
        private UILabel mName;
        private UILabel mDevelop;
        private UISprite mSelect;
        private UISprite mVip;
        public uint mIndex;
        private string mRoleId;
        private TChallengePlayer mInfo;

        void Awake()
        {
            mRankSprite = transform.FindChild("RankSprite").GetComponent<UISprite>();
            mJiangBei = transform.FindChild("JiangBei").GetComponent<UISprite>();
            mRank = transform.FindChild("Rank").GetComponent<UILabel>();
            mName = transform.FindChild("Name").GetComponent<UILabel>();
            mDevelop = transform.FindChild("Develop").GetComponent<UILabel>();
            mVip = transform.FindChild("Vip").GetComponent<UISprite>();
            // Select is optional; rows without it are not clickable in OnClick.
            Transform t = transform.FindChild("Select");
            if (t)
            {
                mSelect = t.GetComponent<UISprite>();
            }
        }

        public void Init(TChallengePlayer info)
        {
            string color=string.Empty;
            // The local player's row uses the color prefix "[FFD43D]" and all other rows use
            // "[A7A7A7]".
            if (info.PlayerID.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                color = "[FFD43D]";
            }
            else
            {
                color = "[A7A7A7]";
            }
            mInfo = info;
            mRoleId = info.PlayerID;
            mIndex = info.Index;
            if (mSelect)
            {
                mSelect.gameObject.SetActive(false);
            }
            // Indexes up to 3 use the sprite path: index 2 shows "R2" and trophy "D2", with the
            // trophy resized to its pixel size.
            if (info.Index <= 3)
            {
                mRankSprite.spriteName = "R" + info.Index;
                mRank.text = string.Empty;
                mRankSprite.gameObject.SetActive(true);
                mJiangBei.spriteName = "D" + info.Index;
                mJiangBei.MakePixelPerfect();
                mJiangBei.gameObject.SetActive(true);
            }
            else
            {
                // Higher ranks show the colored number, for example "[A7A7A7]12".
                mRank.text = color + info.Index + string.Empty;
                mRankSprite.gameObject.SetActive(false);
                mJiangBei.gameObject.SetActive(false);
            }
            mName.text = color + info.Name;
            mVip.spriteName = "v" + info.VipLevel;
            Vector3 npos = mVip.transform.localPosition;
            // Puts the VIP sprite after the name: relativeSize.x of 5 and a name x of 10 give 5 *
            // 18 + 10 = 100.
            npos.x = mName.relativeSize.x * 18f+mName.transform.localPosition.x;
            mVip.transform.localPosition = npos;
            mDevelop.text = color + "LV." + info.DevelopLevel;
        }

        void OnClick()
        {
            // Clicks on the local player's own row are ignored.
            if (mSelect && !mRoleId.Equals(TankNetDataHolder.sPlayer.SummonerID))
            {
                ChallengeUIPanel.sChallengeUI.mPlayerInfoTankPanel.SetActive(true);
                ChallengeUIPanel.sChallengeUI.SetSelectEffect(mIndex);
                TCM_QUERY_PLAYER_INFO tcm = new TCM_QUERY_PLAYER_INFO();
                tcm.PlayerID = mRoleId;
                DepotMessage.SendRoomMessage(RPC_REQ_ROOM_CHALLENGE.RPC_REQ_ROOM_CHALLENGE_TCM_QUERY_PLAYER_INFO,
                    RPC_ROOM_TYPE.RPC_ROOM_TYPE_Challenge, tcm);
                // Stored after the request is sent so the selected record is available to
                // ChallengeUIPanel.
                ChallengeUIPanel.sCurrentSelectRole = mInfo;
            }
        }
    }
}
