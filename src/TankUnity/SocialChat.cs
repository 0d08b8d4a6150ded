/*
 * Lays out one chat row, either the local player's own message or another player's. Own messages
 * use the Info, ChatSprite and Self children; others use Info1, ChatSprite1 and Other, and
 * SetingSprite shows one set and hides the other. InitParameter finds these children by name and
 * is called lazily from Awake, Start and InitChat, with a null mInfo as the "not yet found"
 * marker, so InitChat may run before Awake. InitChat then sets the text and sizes the bubble
 * sprite, the HiddenSprite and the BoxCollider from the label's line count. Start sends fixed game
 * messages.
 */
using UnityEngine;

namespace TankUnity
{
	public class SocialChat : MonoBehaviour
	{
		private UILabel mInfo;
		private UILabel mSelf;

		private UILabel mOther;
		
		private UISprite mChatSprite;
        private UISprite mHiddenSprite;
		
		private BoxCollider mBox;
		
		private UILabel mInfo1;

		private UISprite mChatSprite1;

		/// <summary>
		/// Text colour used for other players' messages; own messages are white.
		/// </summary>
		private static Color COLOR = new Color(0.64f, 0.64f, 0.64f, 1.0f);

		/// <summary>
		/// Exactly one of the two label, bubble and name sets is left active.
		/// </summary>
		private void SetingSprite(bool self)
		{
			if (self)
			{
				mInfo.gameObject.SetActive(true);
				mChatSprite.gameObject.SetActive(true);
				
				mInfo1.gameObject.SetActive(false);
				mChatSprite1.gameObject.SetActive(false);
				
				mOther.gameObject.SetActive(false);
				mSelf.gameObject.SetActive(true);				
			}
			else
			{
				mInfo.gameObject.SetActive(false);
				mChatSprite.gameObject.SetActive(false);

				mInfo1.gameObject.SetActive(true);
				mChatSprite1.gameObject.SetActive(true);

				mOther.gameObject.SetActive(true);
				mSelf.gameObject.SetActive(false);	
			}
		}

		void Awake()
		{
			if (mInfo == null)
			{
				InitParameter();
			}
		}
		
		/// <summary>
		/// With the default overload, GetComponentsInChildren returns only transforms that are
		/// active at that moment, and it includes this object itself. Names must match exactly, and
		/// a later object with the same name overwrites an earlier match.
		/// </summary>
		private void InitParameter()
		{
			Transform[] _trans = this.GetComponentsInChildren<Transform>();

			for (int i = 0, max = _trans.Length; i < max; i++)
			{
				if (_trans[i].name.Equals("Info"))
				{
					mInfo = _trans[i].GetComponent<UILabel>();
				}
				else if (_trans[i].name.Equals("Info1"))
				{
					mInfo1 = _trans[i].GetComponent<UILabel>();
				}
				else if (_trans[i].name.Equals("Self"))
				{
					mSelf = _trans[i].GetComponent<UILabel>();
				}
				else if (_trans[i].name.Equals("Other"))
				{
					mOther = _trans[i].GetComponent<UILabel>();
				}
				else if (_trans[i].name.Equals("ChatSprite"))
				{
					mChatSprite = _trans[i].GetComponent<UISprite>();
				}
				else if (_trans[i].name.Equals("ChatSprite1"))
				{
					mChatSprite1 = _trans[i].GetComponent<UISprite>();
				}
                else if (_trans[i].name.Equals("HiddenSprite"))
                {
                    mHiddenSprite = _trans[i].GetComponent<UISprite>();
                }
			}			
		}

        void Start()
        {
            if (mInfo == null)
            {
                InitParameter();
            }

            // The first message is sent only while TeamPanelController.sTeamPanelOpen is set; the
            // second is sent on every Start.
            if (TeamPanelController.sTeamPanelOpen)
            {
                MessageObject msg = new MessageObject(1002, 269, null);
                GameManager.SendMessage(SendType.Send_Game, msg);
            }
			DepotMessage.SendGameMessage(265);
        }

        public void InitChat(string name, string info, bool self)
        {
            if (mInfo == null)
            {
                InitParameter();
            }

            SetingSprite(self);

            if (self)
            {
                mSelf.text = name;
                mInfo.color = Color.white;
                mInfo.text = info;
                // Derives an extra-line count from the label's relative height. Example: a y of
                // 1.5 gives (int)1.35 - 1 = 0, so _num is 0 and the single-line branch runs. A y
                // of 2.5 gives 2 - 1 = 1, so _num is 20 and the bubble height is 80.
                int _line = (int)(mInfo.relativeSize.y * 18f / 20f) - 1;
                int _num = _line * 20;

                // Single line: the bubble width follows the text, as GetSize().x * 18 + 20, capped
                // at 480. A text width of 10 gives 200.
                if (_num == 0)
                {
                    Vector3 _scale = mChatSprite.gameObject.transform.localScale;
                    _scale.y = 60 + _num;
                    _scale.x = mInfo.GetSize().x * 18 + 20;
                    if (_scale.x > 480)
                    {
                        _scale.x = 480;
                    }
                    mChatSprite.gameObject.transform.localScale = _scale;

                    // HiddenSprite keeps its current x and gets its height set to 90 + _num. The
                    // collider copies that size and is centred half a width right and half a
                    // height down. A size of (480, 90, 0) gives a centre of (240, -45, -2).
                    _scale = mHiddenSprite.gameObject.transform.localScale;
                    _scale.y = 90 + _num;
                    _scale.z = 0;
                    mHiddenSprite.gameObject.transform.localScale = _scale;
                    mBox = gameObject.GetComponent<BoxCollider>();
                    mBox.size = _scale;
                    _scale.x = _scale.x / 2;
                    _scale.y = -(_scale.y / 2);
                    _scale.z = -2;
                    mBox.center = _scale;
                }
                else
                {
                    // Several lines: the bubble uses the full 480 width and grows by 20 for each
                    // extra line.
                    Vector3 _scale = mChatSprite.gameObject.transform.localScale;
                    _scale.x = 480;
                    _scale.y = 60 + _num;
                    mChatSprite.gameObject.transform.localScale = _scale;

                    _scale = mHiddenSprite.gameObject.transform.localScale;
                    _scale.y = 90 + _num;
                    _scale.z = 0;
                    mHiddenSprite.gameObject.transform.localScale = _scale;
                    mBox = gameObject.GetComponent<BoxCollider>();
                    mBox.size = _scale;
                    _scale.x = _scale.x / 2;
                    _scale.y = -(_scale.y / 2);
                    _scale.z = -2;
                    mBox.center = _scale;
                }
            }
            else
            {
                // Same sizing as the own-message path, applied to the Info1 and ChatSprite1 set.
                mOther.text = name;
                mInfo1.color = COLOR;
                mInfo1.text = info;
                int _line = (int)(mInfo1.relativeSize.y * 18f / 20f) - 1;
                int _num = _line * 20;

                if (_num == 0)
                {
                    Vector3 _scale = mChatSprite1.gameObject.transform.localScale;
                    _scale.y = 60 + _num;
                    _scale.x = mInfo1.GetSize().x * 18 + 20;
                    if (_scale.x > 480)
                    {
                        _scale.x = 480;
                    }
                    mChatSprite1.gameObject.transform.localScale = _scale;

                    _scale = mHiddenSprite.gameObject.transform.localScale;
                    _scale.y = 90 + _num;
                    _scale.z = 0;
                    mHiddenSprite.gameObject.transform.localScale = _scale;
                    mBox = gameObject.GetComponent<BoxCollider>();
                    mBox.size = _scale;
                    _scale.x = _scale.x / 2;
                    _scale.y = -(_scale.y / 2);
                    _scale.z = -2;
                    mBox.center = _scale;

                    // Moves the single-line text so that its right edge sits at x = 480. A text
                    // width of 10 gives x = 300. Any width of 26.67 or more would give x ≤ 0,
                    // which is replaced by 22.8.
                    _scale = mInfo1.gameObject.transform.localPosition;
                    _scale.x = 480 - mInfo1.GetSize().x * 18;
                    if (_scale.x <= 0)
                    {
                        _scale.x = 22.8f;
                    }
                    mInfo1.gameObject.transform.localPosition = _scale;
                }
                else
                {
                    // Multi-line messages from others keep Info1's current position.
                    Vector3 _scale = mChatSprite1.gameObject.transform.localScale;
                    _scale.x = 480;
                    _scale.y = 60 + _num;
                    mChatSprite1.gameObject.transform.localScale = _scale;

                    _scale = mHiddenSprite.gameObject.transform.localScale;
                    _scale.y = 90 + _num;
                    _scale.z = 0;
                    mHiddenSprite.gameObject.transform.localScale = _scale;
                    mBox = gameObject.GetComponent<BoxCollider>();
                    mBox.size = _scale;
                    _scale.x = _scale.x / 2;
                    _scale.y = -(_scale.y / 2);
                    _scale.z = -2;
                    mBox.center = _scale;
                }
            }
        }
	}
}
