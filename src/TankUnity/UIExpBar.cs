/*
 * Draws an experience bar as two clipped panels side by side: current exp, then the pending gain.
 * Each clip width is a share of m_BarLen. The label shows the raw numbers, while both bars use
 * values clamped to MaxExp.
 */
using UnityEngine;

namespace TankUnity
{
	public class UIExpBar : MonoBehaviour
	{
		public float m_BarLen = 208;
		public float m_BarStart = 6;
		public float m_BarHeight = 15;

		public UISprite m_CurExp;
		public UISprite m_AddExp;

		public UILabel m_Label;

		public UIPanel m_curPanel;
		public UIPanel m_addPanel;


		Vector4 m_curClip;
		Vector4 m_AddClip;

		float m_curX;
		float m_AddX;


		// Use this for initialization
		void Start()
		{
			this.m_curClip = m_curPanel.clipRange;
			this.m_AddClip = m_addPanel.clipRange;
		}

		public void Init(uint curExp, uint AddExp, uint MaxExp)
		{
			this.m_Label.text = curExp + "/+" + AddExp + "/" + MaxExp;

			if (curExp > MaxExp)
			{
				curExp = MaxExp;
			}

			// Example with the default length 208 and start 6: current 50, gain 100 and max 120
			// clamp the gain to 70. The current clip is 86.67 wide and centred at 49.33. The gain
			// clip starts at 92.67, is 121.33 wide and is centred at 153.33. A MaxExp of 0 clamps
			// both values to 0, so both bars hide.
			if (curExp + AddExp > MaxExp)
			{
				AddExp = MaxExp - curExp;
			}


			float Len = m_BarLen * curExp / MaxExp;
			if (curExp == 0)
			{
				Len = 0;
				this.m_CurExp.gameObject.SetActive(false);
			}
			else
			{
				this.m_CurExp.gameObject.SetActive(true);
			}
			// The clip rectangle is centre x, centre y, width and height, so each centre is the
			// bar's start plus half its width.
			this.m_curPanel.clipRange = new Vector4(this.m_BarStart + Len / 2, 0f, Len, (float)this.m_BarHeight);

			//加上当前填充条长度
			float _Width = this.m_BarStart + Len;
			Len = this.m_BarLen * (float)AddExp / (float)MaxExp;
			if (AddExp == 0)
			{
				Len = 0;
				this.m_AddExp.gameObject.SetActive(false);
			}
			else
			{
				this.m_AddExp.gameObject.SetActive(true);
			}
			this.m_addPanel.clipRange = new Vector4(_Width + Len / 2, 0f, Len, (float)this.m_BarHeight);
		}
	}
}
