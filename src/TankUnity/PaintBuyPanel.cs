/*
 * Confirms a paint purchase: Awake keeps the last child named "Des" as the label, hides the panel
 * and publishes it in sPaintBuyPanel. On each enable the label gets a localized prompt followed by
 * the selected item's current price; with no selected item, the panel closes at once.
 */
using UnityEngine;

namespace TankUnity
{
	public class PaintBuyPanel : MonoBehaviour 
	{
		public static PaintBuyPanel sPaintBuyPanel;
		public static  bool         sOpen    = false;
		private        UILabel      mDes;
		void Awake () 
		{
			Transform[] m_pTransforms  = base.GetComponentsInChildren<Transform>(); 
			for(int i = 0,length = m_pTransforms.Length; i < length; i++)
			{
				if(m_pTransforms[i].name.Equals("Des"))
				{
					mDes = m_pTransforms[i].GetComponent<UILabel>();
				}
			}
			base.gameObject.SetActive(false);
			sPaintBuyPanel           = this;
			sOpen                    = false;
		}
		
		void OnEnable()
		{
			if(null == OnPaintUpdateDate.sSelectItem)
			{
				Close();
				return;
			}
			string des               =string.Format("{0}{1}", Str.L("您是否确定花费"),OnPaintUpdateDate.sSelectItem.GetCurPrice());
			SetDesLable(des);
		}
		
		private void SetDesLable(string des)
		{
			mDes.text      = des;
		}
		public void Close()
		{
			 gameObject.SetActive(false);
			 sOpen   = false;
		}
	}
}
