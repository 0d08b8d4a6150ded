/*
 * Implements the floating icon that follows the pointer while a member is dragged.
 * MemberDragableItem creates one shared instance in s_curDragItem and reuses it for later drags.
 * Update moves it every frame. Action runs on release: depending on where the drop landed, it may
 * send a member-select message to the depot, and it then hides the icon.
 */
using UnityEngine;

namespace TankUnity
{
	public class MemberDragItem : MonoBehaviour
	{
		/// <summary>
		/// This single instance is hidden, not destroyed, between drags, so each new drag
		/// reactivates and rebinds it.
		/// </summary>
		public static MemberDragItem	s_curDragItem = null;

		public MemberDragableItem m_DragStarter = null;
		public IMemberContainer	m_lastContainer = null;
		public TankMember		m_MemberItem = null;
		public UISprite			m_Icon;
		public UISprite			m_IconBg;

		/// <summary>
		/// MemberDragableItem records this local position when a drag starts, and Action measures
		/// the vertical movement from it.
		/// </summary>
		public Vector3			m_InitPos = Vector3.zero;

		void Update()
		{
			FixPos();
		}

		/// <summary>
		/// 根据拖动点移动拖动图标
		/// </summary>
		public void FixPos()
		{
			// Half of the local scale is added to the touch's screen coordinates, and the current
			// world z is kept.
			Vector3 pos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(UICamera.lastTouchPosition.x + transform.localScale.x / 2,
																				UICamera.lastTouchPosition.y + transform.localScale.y / 2,
																				gameObject.transform.position.z));

			transform.position = pos;
			// Local z is then forced to -2.
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -2.0f);
		}

		/// <summary>
		/// 销毁图标，让次图标不可见
		/// </summary>
		public void Destory()
		{
			// This only hides the shared icon and clears its starter, so the next OnDrag from any
			// slot rebinds it.
			s_curDragItem.gameObject.SetActive(false);
			m_DragStarter = null;
		}

		public void Action()
		{
			// For a current member, the only possible send is a deselect. For example, a start y
			// of 100 and a release y of 125 is a rise of 25, which meets 20 and sends
			// Select=false. The member sound plays either way, and the return skips the container
			// checks.
			if (m_MemberItem.m_bIsCurMember)
			{
				// 拖动下来，拖动执行下来操作的条件至少拖动20个相对坐标移动距离。
				if (transform.localPosition.y - m_InitPos.y >= 20.0f)
				{
					string memeID = m_MemberItem.GetData().m_ItemID;

					PROTO_MEMBER.TCM_MEMBER_SELECT info = new PROTO_MEMBER.TCM_MEMBER_SELECT();
					MessageObject msg = new MessageObject();
					msg.mCmd = (int)MSG.MSG_COMPONENT.MSG_COMPONENT_ACTION;
					msg.mType = (int)MSG.TCM_Depot.TCM_Depot_MEMBER_SELECT;
					msg.mObj = info;

					info.Id = memeID;
					info.Select = false;
					GameManager.SendMessage(SendType.Send_Depot, (object)msg);
				}
				AudioCommon.PlayMember(m_MemberItem.GetData().m_Sex);

				Destory();

				return;
			}

			// 检测释放区域是否适合放置队员
			Collider c = UICamera.lastHit.collider;
			// lastHit is whatever UICamera's raycast last struck. With no collider there, both
			// lookups stay null.
			IMemberContainer newContainer = (c != null) ? c.gameObject.GetComponent<IMemberContainer>() : null;
			MemberDragReleaseItem releaseItem = (c != null) ? c.gameObject.GetComponent<MemberDragReleaseItem>() : null;

			// 拖动放置后的后果只能是当前队员增加操作
			bool	add = false;
			// A drop counts only on a release panel or on a different container. Dropping back on
			// the starting container sends nothing.
			if (releaseItem != null)
			{
				// 拖动到特定的释放队员选择面板
				add = true;
			}
			else if (newContainer != null && newContainer != m_lastContainer)
			{
				// 拖动到别的容器上
				add = true;
			}
			if (add)
			{
				string memeID = m_MemberItem.GetData().m_ItemID;

				PROTO_MEMBER.TCM_MEMBER_SELECT info = new PROTO_MEMBER.TCM_MEMBER_SELECT();
				MessageObject msg = new MessageObject();
				msg.mCmd = (int)MSG.MSG_COMPONENT.MSG_COMPONENT_ACTION;
				msg.mType = (int)MSG.TCM_Depot.TCM_Depot_MEMBER_SELECT;
				msg.mObj = info;

				info.Id = memeID;
				info.Select = true;
				GameManager.SendMessage(SendType.Send_Depot, (object)msg);
			}

			Destory();
		}
	}
}
