/*
 * Holds tab buttons in order with one current item, and JSPanel pages it through ChangeItem on LB
 * and RB. Changing the item both focuses and activates the new button. SetDefault picks the
 * starting item and must run first, since ChangeItem does nothing while no item is current.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace JoyStick
{
	public class JSTab : JSWidget
	{
		protected JSButton m_currItem;
		protected List<JSButton> m_items = new List<JSButton> ();
		private JSPanel parent;
		public JSTab (JSPanel par)
		{
			this.parent = par;
		}
		public JSButton getCurrItem ()
		{
			return this.m_currItem;
		}
		public int getCurrItemIndex ()
		{
			return this.m_items.IndexOf (this.m_currItem);
		}
		public int ItemCount
		{
			get
			{
				return this.m_items.Count;
			}
		}
		public void addItem (JSButton jb)
		{
			if (!this.m_items.Contains (jb)) {
				this.m_items.Add (jb);
			}
		}
		public void SetDefault (int idx = 0)
		{
			// An index outside 0..Count-1 is ignored and leaves the current item as it is.
			if (idx >= 0 && idx < this.m_items.Count) {
				if (this.m_currItem != null) {
					this.m_currItem.OnLostFocus ();
				}
				this.m_currItem = this.m_items [idx];
				if (this.m_currItem != null) {
					this.m_currItem.OnFocus ();
				}
			}
		}
		public void ChangeItem (int offset)
		{
			if (this.m_items.Count > 0 && this.m_currItem != null) {
				int currentIndex = this.m_items.IndexOf (this.m_currItem);
				int nextIndex = currentIndex + offset;
				if (nextIndex >= this.m_items.Count) {
					nextIndex = 0;
				} else if (nextIndex < 0) {
					nextIndex = this.m_items.Count - 1;
				}
				if (nextIndex >= 0 && nextIndex < this.m_items.Count) {
					this.m_currItem.OnLostFocus ();
					this.m_currItem = this.m_items [nextIndex];
					if (this.m_currItem != null) {
						this.m_currItem.OnFocus ();
						this.m_currItem.OnOK ();
					}
				}
			}
		}
	}
}
