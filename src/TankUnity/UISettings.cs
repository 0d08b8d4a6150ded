/*
 * Drives the settings panel. Awake publishes the instance in the static mSettingUI, and Show
 * activates mContext: it wires the controls on the first call and, on later calls, only refreshes
 * the auto-repair box. The first pass adds UIPressed to the button children, shows and places them
 * per PlatformManager flag, then loads check and volume state from GlobalConfig into the
 * checkboxes, the sliders and the MusicSetting statics. Each handler writes its value back to
 * GlobalConfig and MusicSetting, then applies it to AudioCommon or the quality settings, or sends
 * a Depot message.
 */
namespace TankUnity
{
    using PROTO_SETTING;
    using UnityEngine;

    public class UISettings : MonoBehaviour
    {
        private UICheckbox mCheckBgMusic;
        private UISlider mBgMusicSlider;
        private UICheckbox mCheckGameMusic;
        private UISlider mGameMusicSlider;
        private UICheckbox mCheckRefuseTeamInvite;
        private UIPressed mBtnSave;
        private UIPressed mBtnBindAccount;
        private UIPressed mBtnBackLogin;
        private UIPressed mBtnQuitGame;
        private UICheckbox mCheckGameRealMusic;
        private UISlider mGameRealMusicSlider;
        private UICheckbox mBtnAutoRepairBox;
        private UICheckbox mOptimizeCheckBox;
        private UICheckbox mDarkModeCheckBox;
        private UIPressed mBtnGuide;
        /// <summary>
        /// Count of buttons for the current platform, chosen in OnInitFirst; 3 and 4 pick a one-row
        /// layout, while 5 (DUOWAN) keeps the two-row positions set in its own branch.
        /// </summary>
        private int mBtn_Nums;
        /// <summary>
        /// Only checked for being assigned: when it is unset, the guide button does nothing.
        /// </summary>
        public Transform mGuidePanel;
        private Transform mBBS_Btn;
        private UIPressed mUser_Btn;
        private UIPressed mUser_Out;
        private UIPressed mUser_Replace;
        /// <summary>
        /// Optional inspector reference; the clear-cache handler is attached only when this is set.
        /// </summary>
        public UIPressed mClearCache;
        public UICheckbox mRefuseTeambox;
        /// <summary>
        /// Reassigned from the "RefuseFight" child during the first init, so any inspector value is
        /// replaced.
        /// </summary>
        public UICheckbox mRefuseInviteFightbox;
        /// <summary>
        /// Root of the panel that Show and Hiden toggle; Show returns false and does nothing while
        /// this is unassigned.
        /// </summary>
        public Transform mContext;
        /// <summary>
        /// Set in Awake and cleared in OnDestroy; with several instances, the last one to run Awake
        /// holds it, and destroying any instance clears it.
        /// </summary>
        public static UISettings mSettingUI;
        public UISprite mBg;
        private Transform mUiBinding;
        /// <summary>
        /// Makes OnInitFirst run once per instance; Hiden leaves it unchanged, so every later Show
        /// takes the OnInitSecond path.
        /// </summary>
        private bool isFirst = true;

        private void Awake()
        {
            mSettingUI = this;
        }

        /// <summary>
        /// Returns false only when mContext is missing; otherwise the panel is activated before it
        /// is initialized or refreshed, and true is returned.
        /// </summary>
        public bool Show()
        {
            if (mContext == null)
            {
                return false;
            }
            mContext.gameObject.SetActive(true);
            if (isFirst)
            {
                OnInitFirst();
            }
            else
            {
                OnInitSecond();
            }
            return true;
        }

        /// <summary>
        /// Rereads only the auto-repair state; the other controls keep what the first pass and
        /// their own handlers gave them. Setting 0 is inverted, so a stored true leaves the box
        /// unchecked.
        /// </summary>
        private void OnInitSecond()
        {
            if (mBtnAutoRepairBox != null)
            {
                bool flag = GlobalConfig.IsSettingBool(0);
                mBtnAutoRepairBox.isChecked = !flag;
            }
        }

        private void OnInitFirst()
        {
            // Cleared first, so even if a later FindChild throws, the next Show goes to
            // OnInitSecond and does not retry this setup.
            isFirst = false;
            mContext.localPosition = new Vector3(0f, 0f, -50f);
            bool flag = false;
            Transform context = mContext;
            // FindChild returns null for a missing group, and the calls that follow then throw, so
            // the prefab must contain "_Setting_Btns", "_Setting_Volume" and "_Setting_Other".
            Transform parent = context.FindChild("_Setting_Btns");
            mBtnBackLogin = this.Init(parent, "Btn_Back_Login");
            mBtnBackLogin.onPress = new UIPressed.Pressed(this.OnBackLogin);
            if (PlatformManager.ANDROID_SOGOU || PlatformManager.ANDROID_NIUX)
            {
                mBtnBackLogin.gameObject.SetActive(false);
            }
            mBtnQuitGame = this.Init(parent, "Btn_Quit_Game");
            mBtnQuitGame.onPress = new UIPressed.Pressed(this.OnQuitGame);
            mBtnBindAccount = this.Init(parent, "Btn_Save_Account");
            mBtnBindAccount.onPress = new UIPressed.Pressed(this.OnBindingAccount);
            // Hidden by default; the SAMSUNG branch below shows it again.
            mBtnBindAccount.gameObject.SetActive(false);
            mBtnGuide = this.Init(parent, "Btn_Guide");
            mBtnGuide.onPress = new UIPressed.Pressed(this.OnPressGuide);
            mBtnGuide.gameObject.SetActive(true);
            mBBS_Btn = parent.FindChild("Btn_BBS");
            mBBS_Btn.gameObject.SetActive(false);
            mUser_Btn = this.Init(parent, "Btn_UserCenter");
            mUser_Btn.gameObject.SetActive(false);
            mUser_Btn.onPress = new UIPressed.Pressed(this.OnPressUser);
            mUser_Out = this.Init(parent, "Btn_lout");
            mUser_Out.gameObject.SetActive(false);
            mUser_Out.onPress = new UIPressed.Pressed(this.OnPressLogOut);
            mUser_Replace = this.Init(parent, "Btn_Replace");
            mUser_Replace.gameObject.SetActive(false);
            mUser_Replace.onPress = new UIPressed.Pressed(this.OnPressReplace);
            // Base layout of three buttons: guide, back-to-login and quit. The platform checks
            // below raise the count, and a later match overwrites an earlier one.
            this.mBtn_Nums = 3;
            if (PlatformManager.ANDROID_SAMSUNG)
            {
                mBtnBindAccount.gameObject.SetActive(true);
                this.mBtn_Nums = 4;
            }
            if ((((PlatformManager.ANDROID_KUWO || PlatformManager.ANDROID_GuanWang3) || (PlatformManager.ANDROID_GuanWang3_ShenHe || PlatformManager.ANDROID_MSCC)) || PlatformManager.ANDROID_PAOJIAO))
            {
                this.mBtn_Nums = 4;
                mUser_Btn.gameObject.SetActive(true);
            }
            // DUOWAN gets five buttons in two rows: the background is enlarged, BBS sits top left,
            // and the user center, back-to-login and guide buttons move to y = -68.
            if (PlatformManager.ANDROID_DUOWAN)
            {
                this.mBtn_Nums = 5;
                mUser_Btn.gameObject.SetActive(true);
                if (this.mBg != null)
                {
                    mBg.transform.localScale = new Vector3(740f, 600f, 1f);
                }
                mBBS_Btn.gameObject.SetActive(true);
                mBBS_Btn.transform.localPosition = new Vector3(-260f, 0f, 0f);
                mUser_Btn.transform.localPosition = new Vector3(-260f, -68f, 0f);
                mBtnGuide.transform.localPosition = new Vector3(85f, -68f, 0f);
                mBtnBackLogin.transform.localPosition = new Vector3(-85f, -68f, 0f);
            }
            // These platforms show the logout button, which takes the fourth slot.
            if ((((PlatformManager.ANDROID_JIFENG || PlatformManager.ANDROID_YOUKU) || (PlatformManager.ANDROID_GUANGSU || PlatformManager.ANDROID_SY37)) || (PlatformManager.ANDROID_WDJ || PlatformManager.ANDROID_YYB)))
            {
                this.mBtn_Nums = 4;
                mUser_Out.gameObject.SetActive(true);
            }
            if (PlatformManager.ANDROID_DUOWAN)
            {
                mBtnQuitGame.transform.localPosition = new Vector3(260f, -68f, 0f);
            }
            else
            {
                mBtnQuitGame.transform.localPosition = new Vector3(260f, 0f, 0f);
            }
            mBtnQuitGame.transform.localPosition = new Vector3(260f, 0f, 0f);
            // Four slots run across x = -260, -85, 85 and 260: whichever extra button the platform
            // shows takes -260. Bind account and BBS are also moved there even when hidden, so
            // only the visible one occupies it.
            if (this.mBtn_Nums == 4)
            {
                if ((((PlatformManager.ANDROID_LENOVO || PlatformManager.ANDROID_KUWO) || (PlatformManager.ANDROID_GuanWang3 || PlatformManager.ANDROID_GuanWang3_ShenHe)) || (PlatformManager.ANDROID_PAOJIAO || PlatformManager.ANDROID_MSCC)))
                {
                    mUser_Btn.transform.localPosition = new Vector3(-260f, 0f, 0f);
                }
                if ((((PlatformManager.ANDROID_JIFENG || PlatformManager.ANDROID_YOUKU) || (PlatformManager.ANDROID_GUANGSU || PlatformManager.ANDROID_SY37)) || (PlatformManager.ANDROID_WDJ || PlatformManager.ANDROID_YYB)))
                {
                    mUser_Out.transform.localPosition = new Vector3(-260f, 0f, 0f);
                }
                mBtnBindAccount.transform.localPosition = new Vector3(-260f, 0f, 0f);
                mBBS_Btn.transform.localPosition = new Vector3(-260f, 0f, 0f);
                mBtnGuide.transform.localPosition = new Vector3(85f, 0f, 0f);
                mBtnBackLogin.transform.localPosition = new Vector3(-85f, 0f, 0f);
            }
            else if (this.mBtn_Nums == 3)
            {
                mBtnGuide.transform.localPosition = new Vector3(-260f, 0f, 0f);
                mBtnBackLogin.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
            // SY37 reaches here with four buttons (logout at -260), then hides back-to-login and
            // moves guide to 0, leaving logout, guide and quit at -260, 0 and 260.
            if (PlatformManager.ANDROID_SY37)
            {
                mBtnBackLogin.gameObject.SetActive(false);
                mBtnQuitGame.transform.localPosition = new Vector3(260f, 0f, 0f);
                mBtnGuide.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
            context = mContext;
            parent = context.FindChild("_Setting_Volume");
            // A stored int above 0 means on. isChecked is set before onStateChange is attached, so
            // the handler cannot run for the loaded value, and MusicSetting is mirrored by hand
            // instead.
            flag = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Bg_Music_Check) > 0;
            mCheckBgMusic = parent.FindChild("Checkbox_1").GetComponent<UICheckbox>();
            mCheckBgMusic.isChecked = flag;
            mCheckBgMusic.onStateChange = new UICheckbox.OnStateChange(this.OnCheckBgMusic);
            MusicSetting.mIsBackGroundMusic = flag;
            flag = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Sound_Check) > 0;
            mCheckGameMusic = parent.FindChild("Checkbox_2").GetComponent<UICheckbox>();
            mCheckGameMusic.isChecked = flag;
            mCheckGameMusic.onStateChange = new UICheckbox.OnStateChange(this.OnCheckGameSound);
            MusicSetting.mIsGameMusic = flag;
            flag = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Real_Sound_Check) > 0;
            mCheckGameRealMusic = parent.FindChild("Checkbox_3").GetComponent<UICheckbox>();
            mCheckGameRealMusic.isChecked = flag;
            mCheckGameRealMusic.onStateChange = new UICheckbox.OnStateChange(this.OnCheckGameRealSound);
            MusicSetting.mIsRealMusic = flag;
            // Each slider gets its handler, then takes its saved volume, which is also copied into
            // MusicSetting so audio code reads the same value.
            mBgMusicSlider = parent.FindChild("Slider_1").GetComponent<UISlider>();
            mBgMusicSlider.onValueChange = new UISlider.OnValueChange(this.OnSliderBgMusic);
            float configFloat = GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Bg_Music_Volume);
            MusicSetting.mBackGroundVolume = configFloat * 1f;
            mBgMusicSlider.GetComponent<UISlider>().sliderValue = MusicSetting.mBackGroundVolume;
            mGameMusicSlider = parent.FindChild("Slider_2").GetComponent<UISlider>();
            mGameMusicSlider.onValueChange = new UISlider.OnValueChange(this.OnSliderGameSound);
            configFloat = GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Game_Sound_Voloume);
            MusicSetting.mGameMusicVolume = configFloat * 1f;
            mGameMusicSlider.GetComponent<UISlider>().sliderValue = MusicSetting.mGameMusicVolume;
            mGameRealMusicSlider = parent.FindChild("Slider_3").GetComponent<UISlider>();
            mGameRealMusicSlider.onValueChange = new UISlider.OnValueChange(this.OnSliderGameRealSound);
            configFloat = GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Game_Real_Sound_Voloume);
            MusicSetting.mRealVolume = configFloat * 1f;
            mGameRealMusicSlider.GetComponent<UISlider>().sliderValue = MusicSetting.mRealVolume;
            context = mContext;
            parent = context.FindChild("_Setting_Other");
            // Boolean setting indices used here: 0 auto-repair (stored inverted), 1 the
            // team-invite checkbox, 2 mRefuseTeambox and 3 refuse-fight invites.
            flag = GlobalConfig.IsSettingBool(1);
            mCheckRefuseTeamInvite = parent.FindChild("Checkbox").GetComponent<UICheckbox>();
            mCheckRefuseTeamInvite.isChecked = flag;
            mCheckRefuseTeamInvite.onStateChange = new UICheckbox.OnStateChange(this.OnCheckRefuseTeam);
            MusicSetting.mIsRefuseTeamInvite = flag;
            context = mContext;
            parent = context.FindChild("_Setting_Other");
            flag = GlobalConfig.IsSettingBool(3);
            mRefuseInviteFightbox = parent.FindChild("RefuseFight").GetComponent<UICheckbox>();
            mRefuseInviteFightbox.isChecked = flag;
            mRefuseInviteFightbox.onStateChange = new UICheckbox.OnStateChange(this.OnRefuseInviteFightBox);
            MusicSetting.mIsRefuseInviteFight = flag;
            // Inverted mapping: a stored false checks the box, and a stored true leaves it
            // unchecked.
            mBtnAutoRepairBox = parent.FindChild("Repairbox").GetComponent<UICheckbox>();
            flag = GlobalConfig.IsSettingBool(0);
            mBtnAutoRepairBox.isChecked = !flag;
            mBtnAutoRepairBox.onStateChange = new UICheckbox.OnStateChange(this.AutoRepairCheckBox);
            // The optimize and dark-mode boxes are optional children; when one is absent, its
            // field stays null and no handler is attached.
            Transform transform = parent.FindChild("Optimizebox");
            if (transform != null)
            {
                mOptimizeCheckBox = transform.GetComponent<UICheckbox>();
                flag = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Optimize_Game) > 0;
                mOptimizeCheckBox.isChecked = flag;
                mOptimizeCheckBox.onStateChange = new UICheckbox.OnStateChange(this.OptimizeCheckBox);
            }
            Transform transform2 = parent.FindChild("DarkMode");
            if (transform2 != null)
            {
                mDarkModeCheckBox = transform2.GetComponent<UICheckbox>();
                flag = GlobalConfig.GetConfigInt(GlobalConfig.Setting_DarkMode_Game) > 0;
                mDarkModeCheckBox.isChecked = flag;
                mDarkModeCheckBox.onStateChange = new UICheckbox.OnStateChange(this.DarkModeCheckBox);
            }
            if (mClearCache)
            {
                this.mClearCache.onPress = new UIPressed.Pressed(this.OnClearCache);
            }
            if (mRefuseTeambox)
            {
                mRefuseTeambox.isChecked = GlobalConfig.IsSettingBool(2);
                mRefuseTeambox.onStateChange = new UICheckbox.OnStateChange(this.OnRefuseTeamInviteBox);
            }
            // With the joystick hub enabled, a JoyStick.Depot.Setting component must exist under
            // this object, or GetComponentInChildren returns null and this call throws.
            if (JoyStick.JSHub.sEnableJs)
            {
                base.gameObject.GetComponentInChildren<JoyStick.Depot.Setting>().InitPanel();
            }
        }

        /// <summary>
        /// Stores the choice as setting 2, then reports it as a TCM_SETTING that holds one
        /// TCltSetting (Id 2, Value 1 or 0) in a Depot message of type 0x29 and command 0, unlike
        /// the plain int payload used by OnCheckRefuseTeam.
        /// </summary>
        private void OnRefuseTeamInviteBox(bool isPress)
        {
            mRefuseTeambox.isChecked = isPress;
            GlobalConfig.SettingBool(2, isPress);
            TCltSetting item = new TCltSetting();
            item.Id = 2;
            item.Value = mRefuseTeambox.isChecked ? 1 : 0;
            TCM_SETTING tcm_setting = new TCM_SETTING();
            tcm_setting.Settings.Add(item);
            MessageObject packet = new MessageObject();
            packet.mType = 0x29;
            packet.mCmd = 0;
            packet.mObj = tcm_setting;
            GameManager.SendMessage(SendType.Send_Depot, packet);
        }

        private void OnClearCache()
        {
            DataManager.DelAllConfigFile();
        }

        /// <summary>
        /// Saves the choice as 1 or 0, then reapplies the global quality so the change takes effect
        /// at once.
        /// </summary>
        private void OptimizeCheckBox(bool isPress)
        {
            this.mOptimizeCheckBox.isChecked = isPress;
            GlobalConfig.SetConfig(GlobalConfig.Setting_Optimize_Game, isPress ? 1 : 0);
            QualitySetter.SetGlobalQuality();
        }

        private void DarkModeCheckBox(bool isPress)
        {
            this.mDarkModeCheckBox.isChecked = isPress;
            GlobalConfig.SetConfig(GlobalConfig.Setting_DarkMode_Game, isPress ? 1 : 0);
        }

        /// <summary>
        /// Adds a new UIPressed to the named child and returns it; it runs only from OnInitFirst,
        /// so each button gets one component, and a missing child throws here.
        /// </summary>
        private UIPressed Init(Transform parent, string childName)
        {
            Transform transform = parent.FindChild(childName);
            return transform.gameObject.AddComponent<UIPressed>();
        }

        private void OnBackLogin()
        {
            GameManager.Instance().GobackToLoginScene();
        }

        private void OnQuitGame()
        {
            PlatformManager.Exit();
        }

        /// <summary>
        /// Navigates to the binding panel, then hides this panel's content.
        /// </summary>
        private void OnBindingAccount()
        {
            PanelUIController.GetUI().GoToPanelUI(PanelUI.BindingUI_7, true);
            this.Hiden();
        }

        /// <summary>
        /// Saves the on/off flag and applies it together with the current background volume.
        /// </summary>
        private void OnCheckBgMusic(bool isPress)
        {
            MusicSetting.mIsBackGroundMusic = isPress;
            GlobalConfig.SetConfig(GlobalConfig.Setting_Bg_Music_Check, MusicSetting.mIsBackGroundMusic ? 1 : 0);
            AudioCommon.SetBgAudio(MusicSetting.mIsBackGroundMusic, MusicSetting.mBackGroundVolume);
        }

        /// <summary>
        /// Only the flag is saved and pushed to AudioCommon; the game sound volume is left as it
        /// is.
        /// </summary>
        private void OnCheckGameSound(bool isPress)
        {
            MusicSetting.mIsGameMusic = isPress;
            GlobalConfig.SetConfig(GlobalConfig.Setting_Game_Sound_Check, MusicSetting.mIsGameMusic ? 1 : 0);
            AudioCommon.mGameAudioEffect = MusicSetting.mIsGameMusic;
        }

        /// <summary>
        /// The volume is saved and applied even while background music is off, because SetBgAudio
        /// also gets the current flag.
        /// </summary>
        private void OnSliderBgMusic(float val)
        {
            MusicSetting.mBackGroundVolume = val;
            GlobalConfig.SetConfig(GlobalConfig.Setting_Bg_Music_Volume, MusicSetting.mBackGroundVolume);
            AudioCommon.SetBgAudio(MusicSetting.mIsBackGroundMusic, val);
        }

        private void OnCheckGameRealSound(bool isPress)
        {
            MusicSetting.mIsRealMusic = isPress;
            GlobalConfig.SetConfig(GlobalConfig.Setting_Game_Real_Sound_Check, MusicSetting.mIsRealMusic ? 1 : 0);
            AudioCommon.mGameAudioReal = MusicSetting.mIsRealMusic;
        }

        private void OnSliderGameRealSound(float val)
        {
            MusicSetting.mRealVolume = val;
            GlobalConfig.SetConfig(GlobalConfig.Setting_Game_Real_Sound_Voloume, MusicSetting.mRealVolume);
            AudioCommon.mGameRealVolume = MusicSetting.mRealVolume;
        }

        /// <summary>
        /// Also sets UIButtonSound.sVolume, so button clicks follow the game sound volume.
        /// </summary>
        private void OnSliderGameSound(float val)
        {
            MusicSetting.mGameMusicVolume = val;
            GlobalConfig.SetConfig(GlobalConfig.Setting_Game_Sound_Voloume, MusicSetting.mGameMusicVolume);
            AudioCommon.mGameMusicVolume = MusicSetting.mGameMusicVolume;
            UIButtonSound.sVolume = MusicSetting.mGameMusicVolume;
        }

        /// <summary>
        /// Stores setting 1 and sends a Depot message of type 0x3ea, command 0x75, with an int
        /// payload of 1 when refusing and 0 otherwise.
        /// </summary>
        private void OnCheckRefuseTeam(bool isPress)
        {
            MusicSetting.mIsRefuseTeamInvite = isPress;
            GlobalConfig.SettingBool(1, isPress);
            MessageObject packet = new MessageObject();
            packet.mType = 0x3ea;
            packet.mCmd = 0x75;
            packet.mObj = isPress ? 1 : 0;
            GameManager.SendMessage(SendType.Send_Depot, packet);
        }

        /// <summary>
        /// Same pattern as the team invite handler, with setting 3 and command 0x76.
        /// </summary>
        private void OnRefuseInviteFightBox(bool isPress)
        {
            MusicSetting.mIsRefuseInviteFight = isPress;
            GlobalConfig.SettingBool(3, isPress);
            MessageObject packet = new MessageObject();
            packet.mType = 0x3ea;
            packet.mCmd = 0x76;
            packet.mObj = isPress ? 1 : 0;
            GameManager.SendMessage(SendType.Send_Depot, packet);
        }

        /// <summary>
        /// Stored and sent inverted: checking the box saves false at index 0 and sends 0, while
        /// unchecking saves true and sends 1; the message has type 0x3ea and command 102.
        /// </summary>
        private void AutoRepairCheckBox(bool isPress)
        {
            mBtnAutoRepairBox.isChecked = isPress;
            GlobalConfig.SettingBool(0, !isPress);
            MessageObject packet = new MessageObject();
            packet.mType = 0x3ea;
            packet.mCmd = 102;
            packet.mObj = isPress ? 0 : 1;
            GameManager.SendMessage(SendType.Send_Depot, packet);
        }

        /// <summary>
        /// Hides the settings content, initializes the guide panel, then switches to the main UI
        /// panel with false as the second argument.
        /// </summary>
        private void OnPressGuide()
        {
            if (this.mGuidePanel)
            {
                if (this.mContext)
                {
                    this.mContext.gameObject.SetActive(false);
                }
                GuidePanelController.sGuidePanel.InitGuidePanel();
                PanelUIController.GetUI().GoToPanelUI(PanelUI.MainUI_6, false);
            }
        }

        /// <summary>
        /// Opens the platform user center only for the listed platforms; on any other platform, a
        /// press does nothing.
        /// </summary>
        private void OnPressUser()
        {
            if (((((PlatformManager.ANDROID_KUWO || PlatformManager.ANDROID_DUOWAN) || (PlatformManager.ANDROID_GuanWang3 || PlatformManager.ANDROID_GuanWang3_ShenHe)) || PlatformManager.ANDROID_MSCC) || PlatformManager.ANDROID_PAOJIAO))
            {
                PlatformManager.UserCenter();
            }
        }

        private void OnPressLogOut()
        {
            PlatformManager.LogOut();
        }

        private void OnPressReplace()
        {
        }

        private void OnDestroy()
        {
            mSettingUI = null;
        }

        /// <summary>
        /// Only deactivates mContext; isFirst stays false, so the next Show refreshes instead of
        /// re-wiring.
        /// </summary>
        public void Hiden()
        {
            if (this.mContext)
            {
                mContext.gameObject.SetActive(false);
            }
        }
    }
}
