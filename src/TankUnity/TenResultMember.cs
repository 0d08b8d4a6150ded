/*
 * 抽奖界面结果
 */

using UnityEngine;
using System;


namespace TankUnity
{
	/// <summary>
	/// Fills one result card for the draw screen: the icon, the name coloured by quality, and a
	/// quality sprite named by the number. When assigned, it also sets a career icon and a Q flag.
	/// The Q flag is hidden for quality 0 and otherwise shows sprite "Q" plus the quality at native
	/// size; unlike TankUpdateMember, there is no deployed check.
	/// </summary>
	[Serializable]
	public class TenResultMember : MonoBehaviour
	{
        public UISprite m_Icon;
        public UILabel m_IName;
        public UISprite m_Quality;
        public UISprite m_Carrer;
        public UISprite m_QFlag;

		public void Init(string IconName, string Name, uint Quality, uint Carrer)
		{
			m_Icon.spriteName = IconName;
			m_IName.color = TankMemberUntil.GetColorForQuality(Quality);
			m_IName.text = Name;
			m_Quality.spriteName = string.Empty + Quality;
			if (m_Carrer)
			{
                m_Carrer.spriteName = TankMemberUntil.GetCareerIcon(Carrer);
			}

            if (this.m_QFlag)
            {
                if (Quality == 0)
                {
                    this.m_QFlag.gameObject.SetActive(false);
                }
                else
                {
                    this.m_QFlag.gameObject.SetActive(true);
                    this.m_QFlag.spriteName = "Q" + Quality;
                    this.m_QFlag.MakePixelPerfect();
                }
            }
        }
	}
}
