/*
 * Formats one team chat line. An empty name marks a system message, shown in a color chosen by
 * VLevel. Otherwise the VIP badge is placed after the name, and the text is built from the name
 * color and spacing that ChatMSGData gives, plus a message color picked by level band.
 */
using UnityEngine;
namespace TankUnity
{
	public class TeamChat : MonoBehaviour {
		public UILabel m_TextName;
		public UISprite m_VIP;
		public UISprite m_VIPBG;
		public UILabel m_MSG;

		/// <summary>
		/// Width factor that turns the name's relative size into a local x offset for the VIP
		/// badge.
		/// </summary>
		float cFontX = 18f;
		
		public void Init(string Name, uint VLevel, string msg)
		{
			if( string.IsNullOrEmpty(Name) == true ) //系统发言
			{
				m_VIPBG.gameObject.SetActive(false);			
				m_VIP.gameObject.SetActive(false);
				m_TextName.text = string.Empty;
				// A VLevel above 100 selects the first color tag; any other value selects the
				// second.
				if (VLevel > 100)
					m_MSG.text = "[FF0000]" + msg + "[-]";
				else
					m_MSG.text = "[880000]" + msg + "[-]";
			}
			else
			{
				m_TextName.text = Name;
				Vector3 pos = Vector3.zero;
				
				m_VIPBG.gameObject.SetActive(false);
				
				if( VLevel > 0 )
				{
					m_VIP.gameObject.SetActive(true);
					m_VIP.spriteName = "cV" + VLevel;
					m_VIP.MakePixelPerfect();
					pos = Vector3.zero;
					// Badge x is the name width times cFontX minus 5: a relative width of 4 gives
					// 67.
					pos.x = m_TextName.relativeSize.x * cFontX - 5;
					pos.y = 11;
					pos.z = -1;
					m_VIP.transform.localPosition = pos;			
				}
				else
				{
					m_VIP.gameObject.SetActive(false);
				}
				#region 聊天级别
				// Levels above 15 match no case and leave m_MSG with its previous text.
				switch (VLevel)
				{
					case 0:
					case 1:
					case 2:
						// Levels 0 to 2 keep the name color for the message; higher bands close it
						// with [-] and open their own color, in pairs up to the 13 to 15 band.
						m_MSG.text = ChatMSGData.GetRoleNameColor(VLevel) + Name + ChatMSGData.GetSapceNum(VLevel) + ":" + msg + "[-]";
						break;
					
					case 3:
					case 4:
						m_MSG.text = ChatMSGData.GetRoleNameColor(VLevel) + Name + ChatMSGData.GetSapceNum(VLevel) + ":" + "[-][AED95C]" + msg + "[-]";
						break;
					
					case 5:
					case 6:
						m_MSG.text = ChatMSGData.GetRoleNameColor(VLevel) + Name + ChatMSGData.GetSapceNum(VLevel) + ":" + "[-][9CCBD8]" + msg + "[-]";
						break;
					
					case 7:
					case 8:
						m_MSG.text =ChatMSGData.GetRoleNameColor(VLevel) + Name + ChatMSGData.GetSapceNum(VLevel) + ":" + "[-][B59BCB]" + msg + "[-]";
						break;
						
					case 9:
					case 10:
						m_MSG.text =ChatMSGData.GetRoleNameColor(VLevel) + Name + ChatMSGData.GetSapceNum(VLevel) + ":" + "[-][D2BC55]" + msg + "[-]";
						break;
						
					case 11:
					case 12:
						m_MSG.text =ChatMSGData.GetRoleNameColor(VLevel) + Name + ChatMSGData.GetSapceNum(VLevel) + ":" + "[-][C97272]" + msg + "[-]";
						break;
					
					case 13:
					case 14:
					case 15:
						m_MSG.text =ChatMSGData.GetRoleNameColor(VLevel) + Name + ChatMSGData.GetSapceNum(VLevel) + ":" + "[-][E1A875]" + msg + "[-]";
						break;
				}
				#endregion
			}
		}
		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}
	}
}
