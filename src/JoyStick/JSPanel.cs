/*
 * Base component for a screen that takes controller input. It holds an ordered list of JSLayer
 * groups, one of them active, plus optional widgets bound to the B, LB, RB, LT, RT, X and Y inputs
 * and an optional JSTab. OnButton, OnAxis and OnTrigger turn input into OnOK calls on bound
 * widgets, moves inside the active layer, or switches between layers. OnEnable and OnDisable
 * register the panel with the scene's JSHub through Push and Pop. While JSHub.sEnableJs is false,
 * the component destroys itself instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace JoyStick
{
    public abstract class JSPanel : MonoBehaviour
    {
        /// <summary>
        /// Found lazily with FindObjectOfType and cached by Push, Pop and GetCurrentPanel.
        /// </summary>
        private JSHub hub;
        protected JSLayer activedJSLayer;
        private JSWidget cancelWidget;
        private JSWidget LB_Widget;
        private JSWidget RB_Widget;
        private JSWidget X_Widget;
        private JSWidget Y_Widget;
        private JSWidget LT_Widget;
        private JSWidget RT_Widget;
        private JSTab Tab_Widget;
        /// <summary>
        /// Layers in navigation order. MoveToNextLayer walks this list with wrap-around, and index
        /// 0 is the default when no layer is active.
        /// </summary>
        protected List<JSLayer> widgets = new List<JSLayer>();
        /// <summary>
        /// Navigation mode read by OnAxis. In mode 0, horizontal input changes layers and vertical
        /// input moves within a layer; mode 1 swaps the two. Mode 2, the default, only moves inside
        /// the active layer, and any other value makes OnAxis ignore input.
        /// </summary>
        private int type = 2;
        protected JSPanel()
        {
        }

        public virtual void OnTrigger(Trigger trigger, float value)
        {
            if(trigger == Trigger.LEFT)
            {
                // The trigger must pass 0.8 in either sign: 0.85 or -0.9 fires the bound widget
                // while 0.5 does nothing, and every call with a value past the threshold fires
                // OnOK again.
                if (value >= 0.8f || value <= -0.8f)
                {
                    if (this.LT_Widget != null)
                    {
                        this.LT_Widget.OnOK();
                    }
                }
            }
            else if (trigger == Trigger.RIGHT)
            {
                if (value >= 0.8f || value <= -0.8f)
                {
                    if (this.RT_Widget != null)
                    {
                        this.RT_Widget.OnOK();
                    }
                }
            }
        }

        public void SetCancelWidget(JSWidget widget)
        {
            this.cancelWidget = widget;
        }
        /// <summary>
        /// 配置取消JSButton类型
        /// </summary>
        /// <param name="type"></param>
        public void SetCancelButton(Type type)
        {
            try
            {
                //得到组件实例
                GameObject go = this.gameObject.GetComponentInChildren(type).gameObject;
                // GetComponentInChildren searches this object and its active children and returns
                // null when nothing matches. The .gameObject access then throws, and the empty
                // catch leaves the earlier cancel widget unchanged.
                if (go != null)
                {
                    this.SetCancelWidget(new JSButton(go));
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 获得兼容JSButton实例
        /// </summary>
        /// <returns></returns>
        public JSButton GetCancelWidget()
        {
            // A null widget comes back as null; a stored widget of another JSWidget type makes the
            // cast throw InvalidCastException.
            return (JSButton)cancelWidget;
        }

        public void SetLBWidget(JSWidget widget)
        {
            this.LB_Widget = widget;
        }
        /// <summary>
        /// 配置LB JSButton
        /// </summary>
        /// <param name="type"></param>
        public void SetLBButton(Type type)
        {
            try
            {
                //得到组件实例
                GameObject go = this.gameObject.GetComponentInChildren(type).gameObject;
                if (go != null)
                {
                    this.SetLBWidget(new JSButton(go));
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetRBWidget(JSWidget widget)
        {
            this.RB_Widget = widget;
        }
        /// <summary>
        /// 配置RB JSButton
        /// </summary>
        /// <param name="type"></param>
        public void SetRBButton(Type type)
        {
            try
            {
                //得到组件实例
                GameObject go = this.gameObject.GetComponentInChildren(type).gameObject;
                if (go != null)
                {
                    this.SetRBWidget(new JSButton(go));
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetLTWidget(JSWidget widget)
        {
            this.LT_Widget = widget;
        }

        public void SetLTButton(Type type)
        {
            try
            {
                GameObject go = this.gameObject.GetComponentInChildren(type).gameObject;
                if (go != null)
                {
                    this.SetLTWidget(new JSButton(go));
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetRTWidget(JSWidget widget)
        {
            this.RT_Widget = widget;
        }
        /// <summary>
        /// 配置RT JSButton
        /// </summary>
        /// <param name="type"></param>
        public void SetRTButton(Type type)
        {
            try
            {
                GameObject go = this.gameObject.GetComponentInChildren(type).gameObject;
                if (go != null)
                {
                    this.SetRTWidget(new JSButton(go));
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetXWidget(JSWidget widget)
        {
            this.X_Widget = widget;
        }
        /// <summary>
        /// 配置X JSButton
        /// </summary>
        /// <param name="type"></param>
        public void SetXButton(Type type)
        {
            try
            {
                GameObject go = this.gameObject.GetComponentInChildren(type).gameObject;
                if (go != null)
                {
                    this.SetXWidget(new JSButton(go));
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetYWidget(JSWidget widget)
        {
            this.Y_Widget = widget;
        }
        /// <summary>
        /// 配置Y JSButton
        /// </summary>
        /// <param name="type"></param>
        public void SetYButton(Type type)
        {
            try
            {
                GameObject go = this.gameObject.GetComponentInChildren(type).gameObject;
                if (go != null)
                {
                    this.SetYWidget(new JSButton(go));
                }
            }
            catch (Exception)
            {
            }
        }

		public void setType (int type) {
			this.type = type;
		}

		public JSLayer AddLayer ()
		{
			JSLayer jSLayer = new JSLayer ();
			jSLayer.Obj = this.gameObject;
			// Layers are appended, so the first one added becomes the default active layer in
			// OnFocus.
			this.widgets.Add (jSLayer);
			return jSLayer;
		}

		public JSLayer AddLayerInsert (int index)
		{
			JSLayer jSLayer = new JSLayer ();
			jSLayer.Obj = this.gameObject;
			// Insert throws ArgumentOutOfRangeException for an index below 0 or above Count; an
			// index equal to Count appends.
			this.widgets.Insert (index, jSLayer);
			return jSLayer;
		}

		protected JSWidget AddTab ()
		{
			// Replaces any earlier tab; OnButton steps it by -1 on LB and +1 on RB.
			this.Tab_Widget = new JSTab (this);
			return this.Tab_Widget;
		}
        public virtual void OnButton(Button button)
        {
            // Button.A, X and Y act only while a layer is active. B, LB and RB also work with no
            // active layer, so a panel without layers can still be cancelled or page its tab.
            if (this.activedJSLayer != null)
            {
                switch (button)
                {
                    case Button.A:
                        this.activedJSLayer.OnButton(button);
                        break;
                    case Button.B:
                        if (this.cancelWidget != null)
                        {
                            this.cancelWidget.OnOK();
                        }
                        break;
                    // The bound widget fires first, then the tab moves one item back, and
                    // JSTab.ChangeItem also activates the new tab item.
                    case Button.LB:
                        {
                            if (this.LB_Widget != null)
                            {
                                this.LB_Widget.OnOK();
                            }
                            if (this.Tab_Widget != null)
                            {
                                this.Tab_Widget.ChangeItem(-1);
                            }
                        }
                        break;
                    case Button.RB:
                        {
                            if (this.RB_Widget != null)
                            {
                                this.RB_Widget.OnOK();
                            }
                            if (this.Tab_Widget != null)
                            {
                                this.Tab_Widget.ChangeItem(1);
                            }              
                        }
                        break;
                    case Button.X:
                        if (this.X_Widget != null)
                        {
                            this.X_Widget.OnOK();
                        }
                        break;
                    case Button.Y:
                        if (this.Y_Widget != null)
                        {
                            this.Y_Widget.OnOK();
                        }
                        break;
                }
            }
            else
            {
                switch (button)
                {
                    case Button.B:
                        if (this.cancelWidget != null)
                        {
                            this.cancelWidget.OnOK();
                        }
                        break;
                    case Button.LB:
                        {
                            if (this.LB_Widget != null)
                            {
                                this.LB_Widget.OnOK();
                            }
                            if (this.Tab_Widget != null)
                            {
                                this.Tab_Widget.ChangeItem(-1);
                            }
                        }
                        break;
                    case Button.RB:
                        {
                            if (this.RB_Widget != null)
                            {
                                this.RB_Widget.OnOK();
                            }
                            if (this.Tab_Widget != null)
                            {
                                this.Tab_Widget.ChangeItem(1);
                            }      
                        }
                        break;
                }
            }
        }

		public virtual void OnAxis (Axis axis, float horizontal, float vertical)
		{
			// Inputs are tested against 0.6 in order, so only the first match acts. With type 0
			// and input (0.7, 0.7), the horizontal branch wins and the vertical move is skipped.
			if (axis == Axis.DPAD) {	
				if (this.type == 0) {
					if (horizontal >= 0.6f) {
						// With exactly one layer this moves within the active layer, and does
						// nothing when no layer is active yet.
						if (this.widgets.Count == 1) {
							if (this.activedJSLayer != null) { this.activedJSLayer.MoveToNextWidget (1); }
						} else {
							this.MoveToNextLayer (1);
						}
					} else if (horizontal <= -0.6f) {
						if (this.widgets.Count == 1) {
							if (this.activedJSLayer != null) { this.activedJSLayer.MoveToNextWidget (-1); }
						} else {
							this.MoveToNextLayer (-1);
						}
					} else if (vertical <= -0.6f) {
						if (this.activedJSLayer != null) {
							this.activedJSLayer.MoveToNextWidget (-1);
						}
					} else if (vertical >= 0.6f && this.activedJSLayer != null) {
						this.activedJSLayer.MoveToNextWidget (1);
					}
				} else if (this.type == 1) {
					// Mirror of type 0 with the axes swapped: vertical switches layers, horizontal
					// moves within the active layer.
					if (vertical >= 0.6f) {
						if (this.widgets.Count == 1) {
							if (this.activedJSLayer != null) { this.activedJSLayer.MoveToNextWidget (1); }
						} else {
							this.MoveToNextLayer (1);
						}
					} else if (vertical <= -0.6f) {
						if (this.widgets.Count == 1) {
							if (this.activedJSLayer != null) { this.activedJSLayer.MoveToNextWidget (-1); }
						} else {
							this.MoveToNextLayer (-1);
						}
					} else if (horizontal <= -0.6f) {
						if (this.activedJSLayer != null) {
							this.activedJSLayer.MoveToNextWidget (-1);
						}
					} else if (horizontal >= 0.6f && this.activedJSLayer != null) {
						this.activedJSLayer.MoveToNextWidget (1);
					}
				} else if (this.type == 2 && this.activedJSLayer != null) {
					// Up and right both step forward, down and left both step back; this mode
					// never changes layer.
					if (vertical >= 0.6f || horizontal >= 0.6f) {
						this.activedJSLayer.MoveToNextWidget (1);
					} else if (vertical <= -0.6f || horizontal <= -0.6f) {
						this.activedJSLayer.MoveToNextWidget (-1);
					}
				}
			} else if (axis == Axis.LEFT) {
				// The left stick is rerouted through the DPAD branch, so both use the same
				// thresholds; any other axis is ignored.
				this.OnAxis (Axis.DPAD, horizontal, vertical);
			}
		}

		public virtual void OnFocus ()
		{
            if (!JSHub.sEnableJs)
            {
                return;
            }
			// The first focus picks layer 0 when none is active; a layer chosen earlier keeps its
			// place when the panel is focused again.
			if (this.activedJSLayer == null && this.widgets.Count > 0) {
				this.activedJSLayer = this.widgets [0];
			}
			if (this.activedJSLayer != null) {
				this.activedJSLayer.OnFocus ();
			}
		}

		public virtual void RemoveLayerByIndex (int index)
		{
			// Only indexes below Count are removed, and larger ones are ignored; a negative index
			// passes the check and RemoveAt throws.
			if (index + 1 <= this.widgets.Count) {
				this.widgets.RemoveAt (index);
			}
		}

		public virtual void RemoveAllWidget ()
		{
			// The active layer is told it lost focus before the reference is dropped and the list
			// emptied.
			if (this.activedJSLayer != null) {
				this.activedJSLayer.OnLostFocus ();
				this.activedJSLayer = null;
			}
			this.widgets.Clear ();
		}

		public virtual void OnLostFocus ()
		{
			if (this.activedJSLayer != null) {
				this.activedJSLayer.OnLostFocus ();
			}
		}

		public virtual void OnEnable ()
		{
            // With joystick mode off, the panel drops its layers and destroys this component, so
            // it never registers with the hub.
            if(!JSHub.sEnableJs)
            {
                this.RemoveAllWidget();
                UnityEngine.Object.Destroy(this);
                return;
            }
			this.Push ();
		}

		public virtual void OnDisable ()
		{
            if (!JSHub.sEnableJs)
            {
                UnityEngine.Object.Destroy(this);
                return;
            }
			this.Pop ();
		}

		protected void Push () {
			if (this.hub == null) {
				// FindObjectOfType finds only active objects. When no JSHub exists, the panel is
				// simply not pushed, and the next call searches again.
				this.hub = (JSHub)UnityEngine.Object.FindObjectOfType (typeof (JSHub));
			}
			if (this.hub != null) {
				this.hub.PushPanel (this);
			}
		}

		protected void Pop () {
			if (this.hub == null) {
				this.hub = (JSHub)UnityEngine.Object.FindObjectOfType (typeof (JSHub));
			}
			if (this.hub != null) {
				this.hub.PopPanel (this);
			}
		}

		public JSLayer GetCurrentLayer ()
		{
			return this.activedJSLayer;
		}

        /// <summary>
        /// Returns -1 when no layer is active or the active layer is no longer in the list.
        /// </summary>
        public int GetCurrentLayerIndex()
        {
            // list indexOf
            return this.widgets.IndexOf(this.activedJSLayer);
        }

		public int GetAllLayerCount () {
			return this.widgets.Count;
		}

		protected JSPanel GetCurrentPanel ()
		{
			if (this.hub == null) {
				this.hub = (JSHub)UnityEngine.Object.FindObjectOfType (typeof (JSHub));
			}
			// Needs a JSHub in the scene; with none found, hub stays null and this call throws.
			return this.hub.GetCurrentPanel ();
		}

		public JSLayer GetLayerByIndex (int index) {
			// Indexes at or past Count give null: with 2 layers, index 2 returns null.
			if (index + 1 > this.widgets.Count) {
				return null;
			}
			return this.widgets [index];
		}

		protected void SetActivedJSLayer (int index) {
            if (!JSHub.sEnableJs)
            {
                return;
            }
			// An out-of-range index, such as 5 with 2 layers, falls back to layer 0 only when
			// nothing is active, and then calls no OnFocus. An in-range index moves focus from the
			// old layer to the new one.
			if (this.widgets.Count < index + 1) {
				if (this.activedJSLayer == null && this.widgets.Count > 0) {
					this.activedJSLayer = this.widgets [0];
				}
			} else {
				if (this.activedJSLayer != null) {
					this.activedJSLayer.OnLostFocus ();
				}
				this.activedJSLayer = this.widgets [index];
				this.activedJSLayer.OnFocus ();
			}
		}

		protected void MoveToNextLayer (int offset) {
            if (!JSHub.sEnableJs)
            {
                return;
            }
            JSLayer currLayer = activedJSLayer;
            JSLayer nextLayer = null;
			if (this.widgets.Count > 0) {
                // When the active layer is null or not in the list, IndexOf gives -1, so +1 lands
                // on layer 0. currLayer is then null, and the new layer starts at its first widget.
                int index = this.widgets.IndexOf (currLayer);
				// Wraps at both ends. With 3 layers, active index 2 and offset 1, nextIndex 3
				// becomes 0; from index 0 with offset -1, -1 becomes 2.
				int nextIndex = index + offset;
				if (nextIndex >= this.widgets.Count) {
					nextIndex = 0;
				} else if (nextIndex < 0) {
					nextIndex = this.widgets.Count - 1;
				}
				if (nextIndex >= 0 && nextIndex < this.widgets.Count) {
                    nextLayer = this.widgets [nextIndex];
				}
			}
			// With one layer already active, the wrap lands back on it and nothing changes.
			if (nextLayer != null && nextLayer != currLayer) {
                // The widget position carries over between layers. Index 0 stays 0, and the last
                // widget of the old layer maps to the last of the new one. Any other index is
                // kept, clamped to the new layer's last widget. From index 2 of 5 into a 2-widget
                // layer, 2 <= 3 selects index 1; into a 6-widget layer it keeps index 2.
                int preWidgetIndex = currLayer != null ? currLayer.getCurrentWidgetIndex() : 0;
                int panelWidgetCount = currLayer != null ? currLayer.GetAllWidgetCount() : 0;
                if (currLayer != null) { currLayer.OnLostFocus(); }
                activedJSLayer = nextLayer;
				if (preWidgetIndex == 0) {
					activedJSLayer.SetActiveWidget (0);
				} else {
					if (preWidgetIndex == panelWidgetCount - 1) {
						activedJSLayer.SetActiveWidget (activedJSLayer.GetAllWidgetCount () - 1);
					} else {
						if (activedJSLayer.GetAllWidgetCount () <= preWidgetIndex + 1) {
							activedJSLayer.SetActiveWidget (activedJSLayer.GetAllWidgetCount () - 1);
						} else {
							activedJSLayer.SetActiveWidget (preWidgetIndex);
						}
					}
				}
				nextLayer.OnFocus ();
			}
		}
    }
}
