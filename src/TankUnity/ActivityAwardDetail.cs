/*
 * Fills an item detail panel from a row of the static item table, and hides the panel when a close
 * button is clicked. Awake finds the child widgets by name and Start wires the close buttons.
 * Refresh then copies the icon, the quality-coloured name, two descriptions, the quality
 * background and the animation state from the row for the given resource id. Refresh uses the
 * cached animation sprite and its animation component without a null check, so Awake must have
 * found them first.
 */
using UnityEngine;

namespace TankUnity
{
    public class ActivityAwardDetail : MonoBehaviour 
    {
        private UISprite m_Icon;
        private UILabel m_Detail1;
        private UILabel m_Detail2;
        private UILabel m_Name;
        private UISprite m_BG;
        private UISprite itemAnimation;
        private UISpriteAnimation itemSpriteAnimation;
        public GameObject mCloseButton;
        public GameObject mCloseButton2;
        /// <summary>
        /// Both buttons share one handler, so either one hides the whole panel; a button left
        /// unassigned is simply not wired.
        /// </summary>
        void Start()
        {
            if (mCloseButton)
            {
                UIEventListener listener2 = UIEventListener.Get(mCloseButton);
                listener2.onClick = OnClickMarkClose;
            }
            if (mCloseButton2)
            {
                UIEventListener listener2 = UIEventListener.Get(mCloseButton2);
                listener2.onClick = OnClickMarkClose;
            }
        }
        /// <summary>
        /// Each lookup runs only while its field is still empty. The animation component is read
        /// from the animation sprite found just before it, so these two steps must stay in this
        /// order.
        /// </summary>
        void Awake()
        {
            if (!m_Icon)
            {
                m_Icon = this.transform.FindChild("Icon").GetComponent<UISprite>();
            }
            if (!m_Detail1)
            {
                m_Detail1 = this.transform.FindChild("DDetail").GetComponent<UILabel>();
            }
            if (!m_Detail2)
            {
                m_Detail2 = this.transform.FindChild("DDetail2").GetComponent<UILabel>();
            }
            if (!m_Name)
            {
                m_Name = this.transform.FindChild("DName").GetComponent<UILabel>();
            }

            if (!m_BG)
            {
                m_BG = this.transform.FindChild("IconBG").GetComponent<UISprite>();
            }

            if (!itemAnimation)
            {
                itemAnimation = this.transform.FindChild("Animation").GetComponent<UISprite>();
            }

            if (!itemSpriteAnimation)
            {
                itemSpriteAnimation = itemAnimation.GetComponent<UISpriteAnimation>();
            }
        }

        public void Refresh(string sResId)
        {
            // Columns used: 8 is the icon number, 1 the name, 2 and 3 the descriptions, 13 the
            // quality and 14 the effect flag. A missing row leaves the panel unchanged.
            string[] datas = (string[])DataManager.s_ItemData[sResId];
            if(datas != null)
            {
                int icon_id = int.Parse(datas[8]);
                string name = datas[1];
                string detail = datas[2];
                string detail2 = datas[3];
                uint quality = uint.Parse(datas[13]);
                int effect = int.Parse(datas[14]);

                if (m_Icon)
                {
					m_Icon.spriteName = icon_id.ToString() ;
                }
                if(m_Name)
                {
                    // Quality is one-based, while the colour prefix and background sprites are
                    // zero-based, so quality 3 gives colour index 2 and background "QBG2".
                    m_Name.text = TankUnity.TankMemberUntil.GetColorStrForQuality(quality - 1) + name;
                }
                if (m_Detail1)
                {
                    m_Detail1.text = detail;
                }
                if (m_Detail2)
                {
                    m_Detail2.text = detail2;
                }
                if (m_BG)
                {
					m_BG.spriteName = "QBG" + (quality - 1);
                }

                // Only an effect value of exactly 1 shows the animated sprite; any other value
                // hides it and stops its animation.
                if (effect == 1)
                {
                    itemAnimation.gameObject.SetActive(true);
                    itemSpriteAnimation.enabled = true;
                }
                else
                {
                    itemAnimation.gameObject.SetActive(false);
                    itemSpriteAnimation.enabled = false;
                }
            }
        }

        /// <summary>
        /// Deactivates the panel's own GameObject; calling Refresh again does not reactivate it.
        /// </summary>
        private void OnClickMarkClose(GameObject g)
        {
            this.transform.gameObject.SetActive(false);
        }
    }

}
