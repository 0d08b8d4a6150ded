/*
 * Fills a fixed pool of ranking rows from a list of CorpsRankingInfo entries. InitData runs once,
 * on the first Init call, and collects LeagueRankItem children by name: five "MyTeamItem100N" rows
 * when m_bIsMyRank is set, otherwise fifty "UIGril/N" rows stacked vertically. Init then shows one
 * row per list entry, hides the rest, highlights the row whose id matches
 * TeamPanelController.sData, and shows a cup sprite for ranks 1 to 3.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
	public class LeagueTeamRankingPanel : MonoBehaviour
	{
		public bool m_bIsMyRank;
		private LeagueRankItem[] m_Iteams;
		/// <summary>
		/// Gold highlight for the viewer's own team; COLOR_OTHER is neutral gray, about 0.643 per
		/// channel.
		/// </summary>
		private UnityEngine.Color COLOR_MY = new UnityEngine.Color(0.95f, 0.71f, 0.125f);
		private UnityEngine.Color COLOR_OTHER = new UnityEngine.Color(164f / 255f, 164f / 255f, 164f / 255f);
		private int mCount;

		private void InitData()
		{
			// Makes the child lookup happen only once, so m_bIsMyRank is read at the first call
			// only.
			if (this.m_Iteams != null)
			{
				return;
			}

			// Always 50 slots, so in the five-row mode slots 5 to 49 stay null.
			this.m_Iteams = new LeagueRankItem[50];
			if (this.m_bIsMyRank)
			{
				this.mCount = 5;
			}
			else
			{
				this.mCount = 50;
			}

			int num = 0;
			while (num < this.mCount)
			{
				string str;
				if (this.m_bIsMyRank)
				{
					// Gives MyTeamItem1001 through MyTeamItem1005.
					str = "MyTeamItem100" + (num + 1).ToString();
				}
				else
				{
					str = "UIGril/" + num.ToString();
				}

				if (base.transform.FindChild(str).GetComponent<LeagueRankItem>() != null)
				{
					this.m_Iteams[num] = base.transform.FindChild(str).GetComponent<LeagueRankItem>();
					if (!this.m_bIsMyRank)
					{
						// Row n sits at y = -36.5 * n, so row 2 is at -73.
						base.transform.FindChild(str).localPosition = new Vector3(0f, (float)num * -36.5f, -1f);
					}
				}
				else
				{
					Debug.Log(" ERROR   mCurItem =  " + str);
				}

				num++;
			}
		}

		public void Init(List<PROTO_CORPS_LEAGUE.CorpsRankingInfo> _InfoList)
		{
			this.InitData();
			int num = _InfoList.Count;
			// Walks all 50 slots, so list entries past the fiftieth are never shown.
			for (int i = 0; i < this.m_Iteams.Length; i++)
			{
				if (i >= num)
				{
					// Null check covers the unfilled slots of the five-row mode.
					if (this.m_Iteams[i] != null)
					{
						this.m_Iteams[i].gameObject.SetActive(false);
					}
				}
				else
				{
					this.m_Iteams[i].gameObject.SetActive(true);
					this.m_Iteams[i].m_Rank.text = _InfoList[i].rank.ToString();
					this.m_Iteams[i].SetId(_InfoList[i].id);
					this.m_Iteams[i].m_Score.text = _InfoList[i].point.ToString();
					this.m_Iteams[i].m_TeamName.text = _InfoList[i].name;
					this.m_Iteams[i].m_MemberCount.text = string.Concat(new object[]
					{
						_InfoList[i].number,
						"/",
						_InfoList[i].number_ceil
					});
					// Highlight needs a loaded sData whose id equals this entry's id.
					if (TeamPanelController.sData != null && TeamPanelController.sData.id == _InfoList[i].id)
					{
						this.m_Iteams[i].m_Rank.color = this.COLOR_MY;
						this.m_Iteams[i].m_Score.color = this.COLOR_MY;
						this.m_Iteams[i].m_TeamName.color = this.COLOR_MY;
						this.m_Iteams[i].m_MemberCount.color = this.COLOR_MY;
					}
					else
					{
						this.m_Iteams[i].m_Rank.color = this.COLOR_OTHER;
						this.m_Iteams[i].m_Score.color = this.COLOR_OTHER;
						this.m_Iteams[i].m_TeamName.color = this.COLOR_OTHER;
						this.m_Iteams[i].m_MemberCount.color = this.COLOR_OTHER;
					}

					if (_InfoList[i].rank == 1u)
					{
						this.m_Iteams[i].transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "FirstCup";
						this.m_Iteams[i].transform.FindChild("Sprite").gameObject.SetActive(true);
					}
					else if (_InfoList[i].rank == 2u)
					{
						this.m_Iteams[i].transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "SecondCup";
						this.m_Iteams[i].transform.FindChild("Sprite").gameObject.SetActive(true);
					}
					else if (_InfoList[i].rank == 3u)
					{
						this.m_Iteams[i].transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "ThirdCup";
						this.m_Iteams[i].transform.FindChild("Sprite").gameObject.SetActive(true);
					}
					else
					{
						// Rows are reused across calls, so a cup left from an earlier rank is
						// hidden here.
						this.m_Iteams[i].transform.FindChild("Sprite").gameObject.SetActive(false);
					}
				}
			}
		}
	}
}
