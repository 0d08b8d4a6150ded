/*
 * Lets a clickable guide element send the player to another screen and then tidy up the screen
 * being left. OnClick first opens the target, through PanelUIController, the members UI or a plain
 * GameObject. Only the PanelUIController route can report failure, and on failure nothing is
 * closed or faded. After success it closes ClosePanel. When EnableObject is set, SetObjectAlphe
 * sets alpha on that panel and three of its child panels and toggles an effect object, and then
 * EnableObject and MainUIObj are optionally hidden.
 */
using UnityEngine;

namespace TankUnity
{
    public class LostGuideFlow : MonoBehaviour
    {
        public GameObject ClosePanel = null;

        public bool IsEnableGotoPanel = false;
        public PanelUI GotoPanel;
        public GameObject GotoPanelObj = null;

        public GameObject EnableObject = null;
        public bool IsHideEnableObject = false;
        public GameObject MainUIObj = null;
        public bool IsHideEnableMainUI = false;
        public bool IsMemberUI = false;

        /// <summary>
        /// These are children of EnableObject, looked up again on every SetObjectAlphe call instead
        /// of being cached ahead of time.
        /// </summary>
        private GameObject EnableLeftOffset = null;
        private GameObject FunPopPanel = null;
        private GameObject NewChat = null;
        private GameObject ZhanBaShaEffct = null;
        private GameObject MemberQuick = null;
        private float Alphe = 1.0f;
        private bool mEnable = true;

        // Use this for initialization
        void Start()
        {
            Alphe = 1.0f;
        }

        // Update is called once per frame
        void Update()
        {

        }

        void OnClick()
        {
            // Stays true unless GoToPanelUI returns false; the member UI route and the plain
            // object route never set it to false.
            bool bRead = true;

            if (IsEnableGotoPanel)
            {
                if (GotoPanelObj == null)
                {
                    bRead = PanelUIController.GetUI().GoToPanelUI(GotoPanel, true);
                }
                else
                {
                    // With IsMemberUI set, GotoPanelObj only selects this branch and is never
                    // activated itself; if MembersMainUI.mMainUI is absent, nothing opens, yet
                    // bRead stays true.
                    if (IsMemberUI)
                    {
                        if (MembersMainUI.mMainUI)
                        {
                            MembersMainUI.mMainUI.Show();

                            if (MainUI.s_MainUI)
                            {
                                MainUI.s_MainUI.Hiden();
                            }
                        }
                    }
                    else
					{
						GotoPanelObj.SetActive(true);
					}
                }
            }

            if (ClosePanel != null && bRead)
            {
                ClosePanel.SetActive(false);
            }

            if (EnableObject != null && bRead)
            {
                SetObjectAlphe();

                if (IsHideEnableObject)
                {
                    EnableObject.SetActive(false);
                }

                if (IsHideEnableMainUI && MainUIObj != null)
                {
                    MainUIObj.SetActive(false);
                }
            }
        }

        void SetObjectAlphe()
        {
            // Each Find result is dereferenced directly, so all four paths must exist under
            // EnableObject, and EnableObject itself must carry a UIPanel.
            EnableLeftOffset = EnableObject.transform.Find("LeftAnchor/LeftOffset").gameObject;
            FunPopPanel = EnableObject.transform.Find("BottomRightAnchor/RightObject/FunPopPanel").gameObject;
            NewChat = EnableObject.transform.Find("LeftBottomAnchor/LeftBottomOffset/NewChat").gameObject;
            ZhanBaShaEffct = EnableObject.transform.Find("TopRightAnchor/RightOffset/TeamLeagueBtn/Background/tank_fx_jiemian_huodong").gameObject;

            EnableObject.GetComponent<UIPanel>().alpha = Alphe;
            if (EnableLeftOffset)
            {
                EnableLeftOffset.GetComponent<UIPanel>().alpha = Alphe;
            }

            if (FunPopPanel)
            {
                FunPopPanel.GetComponent<UIPanel>().alpha = Alphe;
            }

            if (NewChat)
            {
                NewChat.GetComponent<UIPanel>().alpha = Alphe;
            }

            if (ZhanBaShaEffct)
            {
                // The effect's active state follows mEnable, which starts true.
                ZhanBaShaEffct.SetActive(mEnable);
            }
        }
    }
}
