/*
 * Shows one tank of another player's lineup from a TTank record. The static data comes from
 * DataManager.s_TankList, keyed by the id as a string, and fills icon, name, level and type
 * sprite. The Star children named "1" to "5" are then turned on up to data.Star.
 */
using UnityEngine;
using PROTO_CLIENT_CHALLENGE;

namespace TankUnity
{
    public class ChallengePlayerInfoTankItem : MonoBehaviour
    {
        private UISprite mBack;
        private UISprite mBackground;
        private UISprite mIcon;
        private UILabel mLevel;
        private UILabel mName;
        private UISprite mType;
        private Transform mStar;

        void Awake()
        {
            mBack = transform.FindChild("Back").GetComponent<UISprite>();
            mBackground = transform.FindChild("Background").GetComponent<UISprite>();
            mIcon = transform.FindChild("IconSprite").GetComponent<UISprite>();
            mLevel = transform.FindChild("Level").GetComponent<UILabel>();
            mName = transform.FindChild("NameLabel").GetComponent<UILabel>();
            mType = transform.FindChild("Type").GetComponent<UISprite>();
            mStar = transform.FindChild("Star");
        }

        public void Init(TTank data)
        {
            // The key is the id as text, so id 12 looks up "12"; if the lookup gives null, icon,
            // name, level and type keep their previous values.
            DataResearchData drd = (DataResearchData) DataManager.s_TankList[data.Id + string.Empty];
            if (drd != null)
            {
                mIcon.spriteName = drd.m_TankIconId.ToString();
                mName.text = drd.m_TankName;
                mLevel.text = drd.m_TankLevel + string.Empty;
                // Types 0, 1 and 2 map to sprite names; any other type leaves the sprite
                // unchanged.
                switch (drd.m_TankType)
                {
                    case 0:
                        mType.spriteName = "light";
                        break;
                    case 1:
                        mType.spriteName = "middle";
                        break;
                    case 2:
                        mType.spriteName = "weight";
                        break;
                }
            }

            // Exactly five star slots: with Star = 3, children "1" to "3" are shown and "4" and
            // "5" hidden; a Star above 5 shows all five.
            for (int i = 0; i < 5; i++)
            {
                UISprite us = mStar.FindChild((i + 1) + string.Empty).GetComponent<UISprite>();
                // Children without a UISprite are skipped and keep their current state.
                if (!us)
                {
                    continue;
                }
                if (i < data.Star)
                {
                    us.gameObject.SetActive(true);
                }
                else
                {
                    us.gameObject.SetActive(false);
                }
            }
        }
    }
}
