/*
 * Makes a member slot draggable and clickable through NGUI's OnDrag, OnClick and OnPress
 * callbacks. Start resolves the TankMember from this object or up to three ancestors. The first
 * OnDrag of a gesture binds the shared MemberDragItem to this slot and opens the detail panel.
 * Releasing the press passes control to MemberDragItem.Action. Each time the panel changes member,
 * the code sends a CurOut message for the member it showed and a CurIn message for the new one.
 */
using UnityEngine;

namespace TankUnity
{
	public class MemberDragableItem : MonoBehaviour
	{
	    public TankMember			m_MemberItem;					// Prefab Item

		void Start()
		{
			if (m_MemberItem == null)
			{
				m_MemberItem = GetComponent<TankMember>();
			}

			if (m_MemberItem == null)
			{
				m_MemberItem = this.transform.parent.GetComponent<TankMember>();
			}

			if (m_MemberItem == null)
			{
				m_MemberItem = this.transform.parent.parent.GetComponent<TankMember>();
			}

			if (m_MemberItem == null)
			{
				m_MemberItem = this.transform.parent.parent.parent.GetComponent<TankMember>();
			}
		}

		void OnDrag(Vector2 delta)
		{
			// 没有初始化,或者是空位置 跳过
			if (m_MemberItem == null || m_MemberItem.GetData() == null || m_MemberItem.GetIcon().spriteName == "Member0")
			{
				return;
			}

			// The body runs only when no drag icon exists or another slot owns it. Later OnDrag
			// calls in the same drag do nothing, because MemberDragItem.Update moves the icon.
			if (MemberDragItem.s_curDragItem == null || MemberDragItem.s_curDragItem.m_DragStarter != this)
			{
				// 创建拖动对象, 将队员样式拷贝过去
				if (MemberDragItem.s_curDragItem)
				{
					// Reusing the icon only requires reactivating it and copying the slot's
					// current icon and quality sprite names.
					MemberDragItem.s_curDragItem.gameObject.SetActive(true);
					MemberDragItem.s_curDragItem.m_Icon.spriteName = m_MemberItem.GetIcon().spriteName;
					MemberDragItem.s_curDragItem.m_IconBg.spriteName = m_MemberItem.GetQulity().spriteName;
				}
				else
				{
					GameObject oriIconItem = m_MemberItem.GetIcon().gameObject;
					GameObject oriIconBgItem = m_MemberItem.GetQulity().gameObject;

					// 创建拖动对象，并保存
					GameObject newIcon = (GameObject)Instantiate(oriIconItem);
					GameObject newIconBg = (GameObject)Instantiate(oriIconBgItem);

					// 剔除不必要的内容
					Destroy(newIcon.GetComponent<BoxCollider>());
					Destroy(newIcon.GetComponent<MemberDragableItem>());
					Destroy(newIcon.GetComponent<MemberDragReleaseItem>());
					Destroy(newIconBg.GetComponent<MemberDragReleaseItem>());
					Destroy(newIconBg.GetComponent<MemberDragableItem>());
					Destroy(newIconBg.GetComponent<MemberDragReleaseItem>());

					Destroy(newIconBg.GetComponent<OnClickShowDetail>());
					Destroy(newIcon.GetComponent<OnClickShowDetail>());
					Destroy(newIconBg.GetComponent<BoxCollider>());


					// The holder shares the original icon's layer so the same UI camera draws it.
					// It is parented to the drag panel and scaled to 1.2.
					GameObject go = new GameObject();
					go.name = "DGMemberItem";
					go.layer = oriIconItem.layer;
					MemberDragItem.s_curDragItem = go.AddComponent<MemberDragItem>();
					MemberDragItem.s_curDragItem.m_Icon = newIcon.GetComponent<UISprite>();
					MemberDragItem.s_curDragItem.m_IconBg = newIconBg.GetComponent<UISprite>();

					go.transform.parent = OnMemberUpdate.s_MemberUpdateManager.m_DragPanel;
					go.transform.position = new Vector3(	oriIconItem.transform.position.x,
															oriIconItem.transform.position.y,
															oriIconItem.transform.position.z);
					go.transform.localScale = Vector3.one * 1.2f;

					newIcon.transform.parent = go.transform;
					newIcon.transform.position = oriIconItem.transform.position;
					newIcon.transform.localScale = oriIconItem.transform.localScale;

					newIconBg.transform.parent = go.transform;
					newIconBg.transform.position = oriIconBgItem.transform.position;
					newIconBg.transform.localScale = oriIconBgItem.transform.localScale;

					newIcon.transform.localPosition = new Vector3(newIcon.transform.localPosition.x, newIcon.transform.localPosition.y, -0.2f);
					go.transform.localPosition = new Vector3(go.transform.position.x, go.transform.position.y, -0.2f);
				}

				MemberDragItem.s_curDragItem.m_DragStarter	= this;
				MemberDragItem.s_curDragItem.m_MemberItem = m_MemberItem;
				// The starting container is this object's parent, and Action compares the drop
				// container against it.
				MemberDragItem.s_curDragItem.m_lastContainer = transform.parent.GetComponent<IMemberContainer>();
				// FixPos runs before m_InitPos is recorded, so the 20-unit check in Action
				// measures from the pointer-based start position.
				MemberDragItem.s_curDragItem.FixPos();

				MemberDragItem.s_curDragItem.m_InitPos = MemberDragItem.s_curDragItem.transform.localPosition;

				// 显示界面
				if (OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.gameObject.activeInHierarchy)
				{
					if (OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.m_Data != null)
					{
						MessageObject msg = new MessageObject((int)MSG.MSG_COMPONENT.MSG_COMPONENT_GAME, (int)MSG.TMsgGameCmd.TMsgGame_DepotMemberCurOut, OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.m_Data.m_ItemID);
						GameManager.SendMessage(SendType.Send_Game, (object)msg);
					}
				}

				// The panel is shown and refreshed with this member, and then CurIn announces it.
				OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.gameObject.SetActive(true);
				OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.Refresh(m_MemberItem.GetData());
				MessageObject msg2 = new MessageObject((int)MSG.MSG_COMPONENT.MSG_COMPONENT_GAME, (int)MSG.TMsgGameCmd.TMsgGame_DepotMemberCurIn, m_MemberItem.GetData().m_ItemID);
				GameManager.SendMessage(SendType.Send_Game, (object)msg2);
			}
		}

		void OnClick()
		{
			// 没有初始化,或者是空位置败跳过
			if (m_MemberItem == null || m_MemberItem.GetData() == null || m_MemberItem.GetIcon().spriteName == "Member0")
			{
				return;
			}
			// Unlike OnDrag, this sends CurOut whenever the panel holds data, even if the panel is
			// inactive.
			if (OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.m_Data != null)
			{
				MessageObject msg = new MessageObject((int)MSG.MSG_COMPONENT.MSG_COMPONENT_GAME, (int)MSG.TMsgGameCmd.TMsgGame_DepotMemberCurOut, OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.m_Data.m_ItemID);
				GameManager.SendMessage(SendType.Send_Game, (object)msg);
			}

			// 显示界面
			OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.gameObject.SetActive(true);
			OnMemberUpdate.s_MemberUpdateManager.m_MemberDetail.Refresh(m_MemberItem.GetData());
			MessageObject msg2 = new MessageObject((int)MSG.MSG_COMPONENT.MSG_COMPONENT_GAME, (int)MSG.TMsgGameCmd.TMsgGame_DepotMemberCurIn, m_MemberItem.GetData().m_ItemID);
			GameManager.SendMessage(SendType.Send_Game, (object)msg2);
		}

		void OnPress(bool isPressed)
		{
			// 没有初始化,或者是空位置败跳过
			if (m_MemberItem == null || m_MemberItem.GetData() == null || m_MemberItem.GetIcon().spriteName == "Member0")
			{
				return;
			}

			// A release triggers the drop only when this slot started the current drag. SetPressed
			// below runs on every press and release that passes the guard.
			if (!isPressed && MemberDragItem.s_curDragItem != null && MemberDragItem.s_curDragItem.m_DragStarter == this)
			{
				MemberDragItem.s_curDragItem.Action();
			}

			m_MemberItem.SetPressed(isPressed);
		}
	}
}
