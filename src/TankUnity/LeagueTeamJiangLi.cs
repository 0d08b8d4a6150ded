/*
 * Rebuilds the team reward list. Init clears the UIGril child and creates one row per ranked
 * entry, showing its rank and up to three reward items with icons and counts.
 */
using UnityEngine;
using System;
using PROTO_CORPS_LEAGUE;
using PROTO_ITEM_ENTITY;

namespace TankUnity
{
	public class LeagueTeamJiangLi : MonoBehaviour
	{
		private Transform m_Girf = null;
		
		private void Start()
		{
		}

        private void Update()
		{
		}

		public void Init(TSM_CORPS_RANKING_CORPS_GIFT_LIST obj)
		{
			m_Girf=   transform.FindChild ("UIGril");
			
			foreach (Transform mailT in m_Girf)
			{
				// Destroy is deferred to the end of the frame, so the old rows remain children
				// until then.
				UnityEngine.Object.Destroy(mailT.gameObject);
			}

			for (int i = 0; i < obj.item_list.Count; i++)
			{
				GameObject item = ResourceManager.LoadResource<GameObject>("ui/ZhanBao/LeagueTeamJiangLi");
				// Entries with rank -1 get no row, but positions still use i, which leaves a gap.
				// For example, if entry 1 is skipped, entry 2 still sits at y = -54.
				if (item && obj.item_list [i].rank != -1)
				{
					item = (GameObject)GameObject.Instantiate(item);
					item.transform.parent = m_Girf;
					item.name = "LeagueTeamJiangLi";
					item.transform.localPosition = new Vector3(0, -i*27, -1);
					item.transform.localScale = new Vector3(1,1,1);
					item.layer = 13;

					item.transform.FindChild("Number").GetComponent<UILabel>().text = "No." + obj.item_list [i].rank;

					for (int y = 0; y < obj.item_list [i].item.Count; y++)
					{
						// Icon sprite names come from entry 8 of the item's data, looked up by id
						// as a string.
						string[] keyList = (string[])DataManager.s_ItemData[  obj.item_list [i].item[y].id + string.Empty];
				
						// Items 0, 1 and 2 fill the first, second and third logo and label pairs,
						// and any further items are looked up but not shown.
						if (y == 0)
						{
                            Transform tmpLogo = item.transform.FindChild("JiangBeiLogo");
                            tmpLogo.GetComponent<UISprite>().spriteName = keyList[8];
                            Transform tmpLabel = item.transform.FindChild("JiangBeiLabel");
							tmpLabel.GetComponent<UILabel>().text = "x" + obj.item_list [i].item[y].number;
							tmpLabel.gameObject.SetActive(true);
							tmpLogo.gameObject.SetActive(true);
						}
						else if (y == 1)
						{
                            Transform tmpLogo = item.transform.FindChild("JiangBeiLogo2");
                            tmpLogo.GetComponent<UISprite>().spriteName = keyList[8];
							Transform tmpLabel = item.transform.FindChild("JiangBeiLabel2");
							tmpLabel.GetComponent<UILabel>().text = "x" + obj.item_list [i].item[y].number;
							tmpLabel.gameObject.SetActive(true);
							tmpLogo.gameObject.SetActive(true);
						}
						else if (y == 2)
						{
                            Transform tmpLogo = item.transform.FindChild("JiangBeiLogo3");
							tmpLogo.GetComponent<UISprite>().spriteName = keyList[8];
							Transform tmpLabel = item.transform.FindChild("JiangBeiLabel3");
							tmpLabel.GetComponent<UILabel>().text = "x" + obj.item_list [i].item[y].number;
							tmpLabel.gameObject.SetActive(true);
							tmpLogo.gameObject.SetActive(true);
						}
					}
				}
			}
		}
	}
}
