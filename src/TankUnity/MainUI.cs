/*
 * Drives the main lobby screen. It shows or hides the base object and keeps the camera's
 * auto-rotate-only flag and a guide panel in line with it. It picks the visible start and team
 * buttons from the team state, and it swaps five button icons to a joystick atlas on wake when
 * joystick input is on. It also plays a two-phase black-shop entrance that Update steps through
 * with two flags: the background grows from zero, then shrinks back while the shop glides home.
 * Update also sends a single auto-buy request once the static gate opens.
 */
using UnityEngine;

namespace TankUnity
{

    public class MainUI : MonoBehaviour
    {
        /// <summary>
        /// Holds the first instance to wake and is cleared when an instance is destroyed.
        /// </summary>
        public static MainUI s_MainUI = null;

        public GameObject StartButton;
        public GameObject StartButton2;
        public GameObject TeamButton;
        public GameObject TeamButton2;
        public GameObject InvitFightButton;

        GameObject m_RotateObject = null;

        public GameObject Left;
        public GameObject Right;
        public GameObject mBlackShopObject;
        public UISprite mBlackShopObBg;
        public GameObject mTopRightAncherPos;
        public GameObject mCenterAncherPos;

        public GameObject mBase;
        /// <summary>
        /// Ensures the auto-buy request in Update goes out once per instance; Awake resets it.
        /// </summary>
        bool m_HasAutoBy = false;

        private bool _isMainUIVisible = false;
        /// <summary>
        /// Reports the base object's own active flag.
        /// </summary>
        public bool IsMainUIVisible { get { return mBase.activeSelf; } }
        /// <summary>
        /// 创角场景的中心UI，最底层UI。
        /// </summary>
        public GameObject m_CreateRoleCenter;

        ///<summary>
        /// 游戏内的资料界面，头像以及玩家名字和等级。
        /// </summary>
        public GameObject m_InfoPanel;

        /// <summary>
        /// 是否是只旋转模式。
        /// </summary>
        public bool mAutoRotateOnly = false;

        // Use this for initialization
        void Start()
        {
            // The shop's resting scale and position are captured here, before any effect changes
            // them, and serve as the targets the entrance returns to.
            InitShowBlackShopEffectData();
            m_RotateObject = Camera.main.gameObject;
        }

        /// <summary>
        /// flagA sets Left and flagB sets Right; an unassigned side is skipped.
        /// </summary>
        public void UpdateLeftAndRightB(bool flagA,bool flagB)
        {
            if (Left) Left.gameObject.SetActive(flagA);
            if (Right) Right.gameObject.SetActive(flagB);
        }

        public void ShowCreateRoleUI()
        {
            // Unlike Left and Right, the create-role and info panels are used without a null
            // check, so they must be assigned before these are called.
            m_CreateRoleCenter.gameObject.SetActive(true);
        }

        public void HidenCreateRoleUI()
        {
            m_CreateRoleCenter.gameObject.SetActive(false);
        }

        public void ShowInfoPanelUI()
        {
            m_InfoPanel.gameObject.SetActive(true);
        }

        public void HidenInfoPanelUI()
        {
            m_InfoPanel.gameObject.SetActive(false);
        }

        void UpdateMembers()
        {
        }

        /// <summary>
        /// Buttons are refreshed even when the base is already visible; only the activation steps
        /// are skipped. They are refreshed once the base shows, as the pad's row takes only shown
        /// buttons.
        /// </summary>
        public void Show()
        {
            _isMainUIVisible = true;

            if (mBase.gameObject.activeSelf)
            {
                RefreshButton();
                return;
            }

            if (mBase)
            {
                mBase.SetActive(true);
            }
            RefreshButton();
            // The controller's auto-rotate-only flag is cleared while the lobby is shown, and
            // Hiden sets it again.
            RotateAroundController controller = Camera.main.gameObject.GetComponent<RotateAroundController>();
            if (controller != null)
            {
                controller.m_AutoRotateOnly = false;
            }

            // The guide panel opens with the lobby only while the controller's close flag is
            // false; Hiden closes it under the same condition.
            if( !PanelUIController.GetUI().mCloseZhanBaoListFlag )
                PanelUIController.GetUI().GoToPanelUI( PanelUI.NewGuide_34, false );
        }

        public void Hiden()
        {
            _isMainUIVisible = false;
            
            RotateAroundController controller = Camera.main.gameObject.GetComponent<RotateAroundController>();
            if (controller != null)
            {
                controller.m_AutoRotateOnly = true;
            }
            
            if (mBase)
            {
                mBase.SetActive(false);
            }

            if( !PanelUIController.GetUI().mCloseZhanBaoListFlag )
                PanelUIController.GetUI().ClosePanelUI( PanelUI.NewGuide_34, false );
        }

        /// <summary>
        /// Write-only. True hides the start and team buttons and shows the invite button; false
        /// does the reverse. TeamButton2 is not touched here.
        /// </summary>
        public bool InvitFightButtonVisible
        {
            set
            {
                if (StartButton)
                {
                    StartButton.SetActive(!value);
                    StartButton2.SetActive(!value);
                }
                if (TeamButton)
                {
                    TeamButton.SetActive(!value);
                }
                if (InvitFightButton)
                {
                    InvitFightButton.SetActive(value);
                }
            }

        }
        //更新战斗和组队按钮显示	
        public void RefreshButton()
        {
            // While the invite button is shown, the start and team buttons set by
            // InvitFightButtonVisible are left as they are.
            if (InvitFightButton.activeSelf)
            {
                return;
            }
            // For these two room code versions, both team buttons are hidden and the start buttons
            // are left unchanged.
            if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
            {
                TeamButton.SetActive(false);
                TeamButton2.SetActive(false);
                return;
            }
            // Records whether any button actually flipped, so the joystick depot UI is told to
            // re-read the layout only on a real change.
            bool needChange = false;

            // In a team, the start buttons and TeamButton are hidden and TeamButton2 is shown;
            // otherwise the reverse. For example, a member count of 2 with the start buttons
            // showing flips three objects and sets needChange.
            if (TeamUIPanel.s_TeamMemberCount > 0 || TeamUIPanel.IsTeam())
            {
                if (StartButton.gameObject.activeSelf)
                {
                    StartButton.SetActive(false);
                    StartButton2.SetActive(false);
                    needChange = true;
                }
                if (TeamButton.gameObject.activeSelf)
                {
                    TeamButton.SetActive(false);
                    needChange = true;
                }
                if (!TeamButton2.gameObject.activeSelf)
                {
                    TeamButton2.SetActive(true);
                    needChange = true;
                }
            }
            else
            {
                if (TeamButton2.gameObject.activeSelf)
                {
                    TeamButton2.SetActive(false);
                    needChange = true;
                }
                if (!StartButton.gameObject.activeSelf)
                {
                    StartButton.SetActive(true);
                    StartButton2.SetActive(true);
                    needChange = true;
                }
                if (!TeamButton.gameObject.activeSelf)
                {
                    TeamButton.SetActive(true);
                    needChange = true;
                }
            }

            if (JoyStick.JSHub.sEnableJs && needChange)
            {
                // Takes the first joystick depot UI under this object, including inactive ones, so
                // at least one must exist in the hierarchy.
                gameObject.GetComponentsInChildren<JoyStick.Depot.DepotUI>(true)[0].SetTeam();
            }
        }

        public void ShowRepair()
        {
            // Raises the static repair-click flag before the repair panel is opened.
            OnClickMyRepair.s_IsClickMyRePair = true;
            PanelUIController.GetUI().GoToPanelUI( PanelUI.RepariUI_5, false );
        }

        void Awake()
        {
            // The first instance to wake keeps the static slot, and a later one leaves it in
            // place.
            if( s_MainUI == null )
                s_MainUI = this;

            m_HasAutoBy = false;

            // When joystick input is on, five buttons take icons from the joystick atlas; each
            // path is resolved under this object.
            if ( JoyStick.JSHub.sEnableJs )
            {
                UIAtlas atlas = ( UIAtlas )Resources.Load( "ui/JoyStick/JoyStickAltas",typeof( UIAtlas ) );
                ChangeTVICon( atlas,"funtion","funtion","MainUIPanel/BottomRightAnchor/RightObject/BottomRightOffset/Function" );
                ChangeTVICon( atlas,"tankInfo","tankInfo","MainUIPanel/LeftAnchor/LeftOffset/Image Button" );
                ChangeTVICon( atlas,"LB_h","LB_h","MainUIPanel/CenterAnchor/CenterOffset/LeftB" )
                    .target.gameObject.transform.localRotation = new Quaternion( 0,0,0,0 );

                ChangeTVICon( atlas,"RB_h","RB_h","MainUIPanel/CenterAnchor/CenterOffset/RightB" );
                ChangeTVICon( atlas,"fight","fight_press","MainUIPanel/BottomAnchor/ButtomOffset/PanelPlay" );
            }
        }

        public UIImageButton ChangeTVICon( UIAtlas atlas,string spriteName,string spritePressName,string path )
        {
            // Walks the slash-separated path from this transform, then sets the target sprite to
            // the given atlas as a simple, pixel-perfect sprite and sets all four state sprites to
            // spriteName. The button is returned so the caller can adjust it further.
            UIImageButton imgBtn = gameObject.transform.FindChild( path ).gameObject.GetComponent<UIImageButton>();

            UISprite sprite = imgBtn.target.gameObject.GetComponent<UISprite>();
            sprite.atlas = atlas;
            sprite.type = UISprite.Type.Simple;
            sprite.MakePixelPerfect();

            imgBtn.normalSprite = spriteName;
            imgBtn.disabledSprite = spriteName;
            imgBtn.hoverSprite = spriteName;
            imgBtn.pressedSprite = spriteName;
            return imgBtn;
        }

        void InitShowBlackShopEffectData()
        {
            bBlackShopEffectsBegin = false;
            bBlackShopMove = false;
            BlackShopEffectOri = mBlackShopObBg.transform.localScale;
            // The compare points sit 0.1 below the resting scale and position in x and y; the move
            // phase ends once both exceed them. For example, a resting scale of (1,1,1) gives
            // (0.9,0.9,1).
            BlackShopEffectOriCompare = new Vector3(BlackShopEffectOri.x - 0.1f, BlackShopEffectOri.y - 0.1f, BlackShopEffectOri.z);

            // The peak is twice the resting x and y, and growth stops once the scale passes
            // twice-minus-one. With a resting scale of 1 the peak is 2 and the threshold 1, so the
            // scale snaps to 2 once it passes 1.
            BlackShopEffectMax = new Vector3(BlackShopEffectOri.x * 2.0f, BlackShopEffectOri.y * 2.0f, 1);
            BlackShopEffectCompare = new Vector3(BlackShopEffectOri.x * 2.0f - 1.0f, BlackShopEffectOri.y * 2.0f - 1.0f, 1);

            BlackShopPos = mBlackShopObject.transform.localPosition;
            BlackShopMoveToPos = BlackShopPos;
            // The glide target keeps the resting x and y with z set to −604, the same z the
            // entrance starts at; the final snap restores the resting z.
            BlackShopMoveToPos.z = -604;
            BlackShopPosCompare = new Vector3(BlackShopPos.x - 0.1f, BlackShopPos.y - 0.1f, BlackShopPos.z);

            BlackShopCollider = mBlackShopObject.GetComponent<BoxCollider>();
        }

        public void ShowBlackShop()
        {
            // Makes the shop visible only when the server data exists and says it appears; no
            // entrance is played.
            if( TankNetDataHolder.sBlackShopAppear == null )
                return;

            if( TankNetDataHolder.sBlackShopAppear.szAppear == false )
                return;

            if( mBlackShopObject == null )
                return;

            mBlackShopObject.SetActive( true );
        }
        public void ShowBlackShopEffect()
        {
            if( TankNetDataHolder.sBlackShopAppear == null )
                return;

            if( TankNetDataHolder.sBlackShopAppear.szAppear == false )
                return;

            // Types 0 and 2 skip the entrance. Any other type plays it once, because the type is
            // reset to 0 below.
            if( TankNetDataHolder.sBlackShopAppear.szType == 2 || TankNetDataHolder.sBlackShopAppear.szType == 0 )
                return;

            if( mBlackShopObject == null || mBlackShopObBg == null )
                return;

            TankNetDataHolder.sBlackShopAppear.szType = 0;
            // The collider is off while the shop animates; the move phase turns it back on when it
            // settles.
            BlackShopCollider.enabled = false;
            bBlackShopEffectsBegin = false;
            bBlackShopMove = false;

            // The shop starts at the negated top-right anchor position with a zero-scale
            // background, so the background grows from nothing.
            mBlackShopObject.transform.localPosition = new Vector3(-mTopRightAncherPos.transform.localPosition.x, -mTopRightAncherPos.transform.localPosition.y, -604);
            mBlackShopObBg.transform.localScale = new Vector3(0, 0, 1);

            mBlackShopObject.SetActive(true);
            bBlackShopEffectsBegin = true;
        }

        /// <summary>
        /// Calls Show first, so the lobby comes back as the shop closes.
        /// </summary>
        public void HidenBlackShop()
        {
            Show();
            BlackShopUI.sBlackShopUI.Hiden();
            mBlackShopObject.gameObject.SetActive( false );
        }

        void BlackShopEffects()
        {
            Vector3 pos = mBlackShopObBg.transform.localScale;
            // The lerp factor is 3 × delta, which is 0.05 with a delta of 1/60. The scale only
            // approaches the peak and never reaches it, so the threshold snap is needed to end the
            // phase.
            pos = Vector3.Lerp(pos, BlackShopEffectMax, 3 * GameManager.GetDeltaTime());
            mBlackShopObBg.transform.localScale = pos;
            if( pos.x > BlackShopEffectCompare.x && pos.y > BlackShopEffectCompare.y )
            {
                mBlackShopObBg.transform.localScale = BlackShopEffectMax;
                bBlackShopEffectsBegin = false;
                bBlackShopMove = true;
            }
        }

        void BlackShopEffectMove()
        {
            Vector3 pos = mBlackShopObBg.transform.localScale;
            // Scale and position lerp together. The phase ends on the first frame where both pass
            // their compare points in x and y; then both snap to rest and the collider is
            // re-enabled.
            pos = Vector3.Lerp(pos, BlackShopEffectOri, 3 * GameManager.GetDeltaTime());
            mBlackShopObBg.transform.localScale = pos;

            Vector3 pos1 = mBlackShopObject.transform.localPosition;
            pos1 = Vector3.Lerp(pos1, BlackShopMoveToPos, 3 * GameManager.GetDeltaTime());
            mBlackShopObject.transform.localPosition = pos1;

            if( pos.x > BlackShopEffectOriCompare.x && pos.y > BlackShopEffectOriCompare.y &&
                pos1.x > BlackShopPosCompare.x && pos1.y > BlackShopPosCompare.y )
            {
                bBlackShopMove = false;
                mBlackShopObBg.transform.localScale = BlackShopEffectOri;
                mBlackShopObject.transform.localPosition = BlackShopPos;
                BlackShopCollider.enabled = true;
            }
        }
        private bool bBlackShopEffectsBegin;
        private bool bBlackShopMove;
        private Vector3 BlackShopEffectMax;
        private Vector3 BlackShopEffectCompare;
        private Vector3 BlackShopEffectOri;
        private Vector3 BlackShopEffectOriCompare;
        private Vector3 BlackShopPos;
        private Vector3 BlackShopMoveToPos;
        private Vector3 BlackShopPosCompare;
        private BoxCollider BlackShopCollider;

        void OnDestroy()
        {
            // The static panel controller teardown runs along with this instance, and then the
            // static handle is cleared.
            PanelUIController.OnDestroy();
            s_MainUI = null;
        }

        void Update()
        {
            // BlackShopEffects clears its own flag and sets the move flag, so the move phase can
            // start in the same frame the growth ends.
            if( bBlackShopEffectsBegin )
            {
                BlackShopEffects();
            }

            if( bBlackShopMove )
            {
                BlackShopEffectMove();
            }

            // Nothing past here runs until the gate is open. After that, DepotMessage.AutoBuy runs
            // on the first Update only.
            if( !s_CanAutoBuy)return;

            if (!m_HasAutoBy)
            {
                m_HasAutoBy = true;
                DepotMessage.AutoBuy();
            }
        }

        /// <summary>
        /// Static gate for the single auto-buy in Update; false by default.
        /// </summary>
        public static bool s_CanAutoBuy = false;
    }
}
