/*
 * Fills the player's record screen from the lobby's DepotUIDataUpdate instance. OnEnable refreshes
 * every label group each time the screen is shown, and the public methods let other code refresh
 * one group at a time. Labels are found by child name, and any missing child or missing data is
 * skipped, leaving the old text in place.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 玩家信息: the player's record screen. Each Config/Update method writes one group of
    /// labels from the values the lobby keeps (DepotUIDataUpdate.mIns); labels are found by
    /// child name under this object.
    /// </summary>
    public class GameInfoUI : MonoBehaviour
    {
        public static GameInfoUI mIns = null;

        void Awake()
        {
            mIns = this;
        }

        void OnDestroy()
        {
            // Clears mIns only when it still points to this instance, so destroying an older
            // screen never removes a newer one's reference.
            if (mIns == this)
            {
                mIns = null;
            }
        }

        void OnEnable()
        {
            // Without lobby data nothing is written, so the labels keep whatever they showed last
            // time.
            if (DepotUIDataUpdate.mIns == null)
            {
                return;
            }
            UpdateMingChengLable(DepotUIDataUpdate.mIns.m_FunctionName);
            // Passing false shows the rank name instead of blanking it.
            ConfigRankName(false);
            UpdateDepotUI_Exp();
            ConfigUpgrade_ResExp();
            UpdateDepotUI_YanFaDengJi();
            UpdateDepotUI_LastFightTime(DepotUIDataUpdate.mIns.m_LastFightTime);
            ConfigSummerInfo();
            ConfigKillCount();
            ConfigDamage();
            ConfigDepotUI_AtkCount();
            ConfigDepotUI_DieCount();
        }

        /// <summary>
        /// Looks only among direct children by name and writes the UILabel text; a missing child or
        /// label is silently ignored.
        /// </summary>
        private void SetLabel(string Name, string Text)
        {
            Transform lChild = transform.FindChild(Name);
            if (lChild == null)
            {
                return;
            }
            UILabel lLabel = lChild.GetComponent<UILabel>();
            if (lLabel != null)
            {
                lLabel.text = Text;
            }
        }

        /// <summary>
        /// Read afresh on every access, so each method checks it for null itself instead of relying
        /// on OnEnable's check.
        /// </summary>
        private static DepotUIDataUpdate Data
        {
            get { return DepotUIDataUpdate.mIns; }
        }

        public void UpdateMingChengLable(string Name)
        {
            SetLabel("Name", Name);
        }

        public void ConfigRankName(bool Clear)
        {
            SetLabel("RankName", Clear || Data == null ? string.Empty : Data.m_Rank_Name);
        }

        public void UpdateDepotUI_Exp()
        {
            if (Data != null)
            {
                SetLabel("Exp", Data.m_Exp + "/" + Data.m_Upgrade_Exp);
            }
        }

        /// <summary>
        /// 军衔经验: the rank progress as a fraction of the next rank's experience.
        /// </summary>
        public void ConfigUpgrade_ResExp()
        {
            if (Data == null)
            {
                return;
            }
            Transform lBar = transform.FindChild("ResExp");
            UISlider lSlider = lBar != null ? lBar.GetComponent<UISlider>() : null;
            if (lSlider != null)
            {
                // The fraction is clamped to 0..1, and a non-positive m_Upgrade_Exp shows an empty
                // bar instead of dividing by zero.
                lSlider.sliderValue = Data.m_Upgrade_Exp > 0 ? Mathf.Clamp01(Data.m_FunctionRedSprite / Data.m_Upgrade_Exp) : 0.0f;
            }
        }

        //研发等级
        public void UpdateDepotUI_YanFaDengJi()
        {
            if (Data != null)
            {
                SetLabel("YanFaDengJi", "LV." + Data.m_AllTankMaxLevel);
            }
        }

        /// <summary>
        /// The time text is shown as given, with no formatting here.
        /// </summary>
        public void UpdateDepotUI_LastFightTime(string LastFightTime)
        {
            SetLabel("LastFightTime", LastFightTime);
        }

        /// <summary>
        /// 战绩: battles, wins, the win rate in percent and MVPs.
        /// </summary>
        public void ConfigSummerInfo()
        {
            if (Data == null)
            {
                return;
            }
            SetLabel("SumFightCount", Data.m_SumFightCount.ToString());
            SetLabel("WinningCount", Data.m_WinningCount.ToString());
            // The rate guards against zero battles; for example 7 wins in 10 battles gives 7 * 100
            // / 10 = 70%.
            SetLabel("WinningRate", (Data.m_SumFightCount > 0 ? Data.m_WinningCount * 100 / Data.m_SumFightCount : 0) + "%");
            SetLabel("MVPCount", Data.m_MVPCount.ToString());
        }

        public void ConfigKillCount()
        {
            if (Data != null)
            {
                SetLabel("KillCount", Data.m_KillCount.ToString());
                SetLabel("OneKillCount", Data.m_OneKillCount.ToString());
            }
        }

        public void ConfigDamage()
        {
            if (Data != null)
            {
                SetLabel("CountDamage", Data.m_CountDamage.ToString());
                SetLabel("OneDamage", Data.m_OneDamage.ToString());
            }
        }

        public void ConfigDepotUI_AtkCount()
        {
            if (Data != null)
            {
                SetLabel("AtkCount", Data.m_AtkCount.ToString());
            }
        }

        public void ConfigDepotUI_DieCount()
        {
            if (Data != null)
            {
                SetLabel("DieCount", Data.m_DieCount.ToString());
            }
        }
    }
}
