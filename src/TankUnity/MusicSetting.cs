/*
 * Keeps the sound and invite settings as static fields that any code can read directly; Init
 * replaces the defaults with the saved values.
 */
namespace TankUnity
{
    /// <summary>
    /// The sound settings in memory; Init reads them from the saved options (GlobalConfig), the
    /// settings screen writes both.
    /// </summary>
    public static class MusicSetting
    {
        /// <summary>
        /// These defaults hold only until Init runs: everything on, full volume, invites accepted.
        /// </summary>
        public static bool mIsBackGroundMusic = true;
        public static bool mIsGameMusic = true;
        public static bool mIsRealMusic = true;
        public static float mBackGroundVolume = 1.0f;
        public static float mGameMusicVolume = 1.0f;
        public static float mRealVolume = 1.0f;
        public static bool mIsRefuseTeamInvite = false;
        public static bool mIsRefuseInviteFight = false;

        public static void Init()
        {
            // Any positive stored value counts as on; 0 or a negative value turns that sound off.
            mIsBackGroundMusic = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Bg_Music_Check) > 0;
            mIsGameMusic = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Sound_Check) > 0;
            mIsRealMusic = GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Real_Sound_Check) > 0;
            // Volumes are taken as stored, with no clamping here.
            mBackGroundVolume = GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Bg_Music_Volume);
            mGameMusicVolume = GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Game_Sound_Voloume);
            mRealVolume = GlobalConfig.GetConfigFloat(GlobalConfig.Setting_Game_Real_Sound_Voloume);
            mIsRefuseTeamInvite = GlobalConfig.IsSettingBool(1);
            mIsRefuseInviteFight = GlobalConfig.IsSettingBool(3);
        }
    }
}
