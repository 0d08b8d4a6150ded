/*
 * Maps controller input onto the settings panel. OnFocus finds the three volume sliders and sets
 * the cancel action on the first focus. InitPanel builds the navigation rows once: three
 * single-checkbox volume rows, then a row of two option checkboxes, then two checkboxes plus the
 * ClearCache button, then a row of account and navigation buttons. OnAxis depends on that row
 * order. A strong horizontal push on rows 0 to 2 is sent as an arrow key to the matching slider;
 * other rows and weaker pushes go to normal navigation.
 */
using UnityEngine;
using System;

namespace JoyStick.Depot
{
	public class Setting : JSPanel
	{
		UISlider sliderGameBackgroundMusic = null;
		UISlider sliderGameEffect = null;
		UISlider sliderGameVoice = null;
		
		string WidgetRoot = "UI Root (2D)/Camera/UI_Setting/Anchor/";
		
		public Setting()
		{
		}
		
		void Awake()
		{
			if(!JSHub.sEnableJs)
			{
				Destroy(this);
				return ;
			}
		}
		
		public void InitPanel()
		{
			// A non-null active layer means the rows already exist, so a repeat call does not
			// duplicate them.
			if(activedJSLayer != null)
			{
				return ;
			}
			// Each AddLayer starts a new row. OnAxis keys on the row index, so the first three
			// layers must stay Checkbox_1, Checkbox_2 and Checkbox_3 in that order.
			JSLayer layerPos1 = AddLayer();
			JSCheckBox jsCheck = null;
			string panelPath = WidgetRoot + name;
						
			GameObject go = gameObject.transform.FindChild("_Setting_Volume/Checkbox_1").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsCheck = new JSCheckBox(go);
				jsCheck.InitHoverSprite("BTN_Hover1", new Vector3(540f, 70f, 0f), new Vector3(230, 0, -1.0f));
				layerPos1.AddWidget(jsCheck);
			}
			
			layerPos1 = AddLayer();
			go = gameObject.transform.FindChild("_Setting_Volume/Checkbox_2").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsCheck = new JSCheckBox(go);
				jsCheck.InitHoverSprite("BTN_Hover1", new Vector3(540f, 70f, 0f), new Vector3(230, 0, -1.0f));
				layerPos1.AddWidget(jsCheck);
			}
			
			layerPos1 = AddLayer();
			go = gameObject.transform.FindChild("_Setting_Volume/Checkbox_3").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsCheck = new JSCheckBox(go);
				jsCheck.InitHoverSprite("BTN_Hover1", new Vector3(540f, 70f, 0f), new Vector3(230, 0, -1.0f));
				layerPos1.AddWidget(jsCheck);
			}	
	
			// Row 3 holds two checkboxes that are reached by moving left and right within the row.
			layerPos1 = AddLayer();
			go = gameObject.transform.FindChild("_Setting_Other/Checkbox").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsCheck = new JSCheckBox(go);
				jsCheck.InitHoverSprite("BTN_Hover1", new Vector3(70f, 70f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsCheck);
			}
			
			go = gameObject.transform.FindChild("_Setting_Other/Refuse-Av").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsCheck = new JSCheckBox(go);
				jsCheck.InitHoverSprite("BTN_Hover1", new Vector3(70f, 70f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsCheck);
			}
		
			// Row 4 holds two checkboxes and the ClearCache button.
			layerPos1 = AddLayer();
			go = gameObject.transform.FindChild("_Setting_Other/Repairbox").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsCheck = new JSCheckBox(go);
				jsCheck.InitHoverSprite("BTN_Hover1", new Vector3(70f, 70f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsCheck);
			}		
		
			go = gameObject.transform.FindChild("_Setting_Other/Optimizebox").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsCheck = new JSCheckBox(go);
				jsCheck.InitHoverSprite("BTN_Hover1", new Vector3(70f, 70f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsCheck);
			}					
			go = gameObject.transform.FindChild("_Setting_Other/ClearCache").gameObject; 
			JSButton jsButton = null;
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(170f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}	
			
			// Row 5 holds up to seven buttons. Each is added only if active, so hidden buttons are
			// skipped and the row shrinks.
			layerPos1 = AddLayer();
			go = gameObject.transform.FindChild("_Setting_Btns/Btn_lout").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(184f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}		
			
			go = gameObject.transform.FindChild("_Setting_Btns/Btn_BBS").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(184f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}					
			
			go = gameObject.transform.FindChild("_Setting_Btns/Btn_Replace").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(184f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}					
			
			go = gameObject.transform.FindChild("_Setting_Btns/Btn_Save_Account").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(184f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}	
			
			go = gameObject.transform.FindChild("_Setting_Btns/Btn_UserCenter").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(184f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}		
			
			go = gameObject.transform.FindChild("_Setting_Btns/Btn_Guide").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(184f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}		

			go = gameObject.transform.FindChild("_Setting_Btns/Btn_Back_Login").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(184f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}		

			go = gameObject.transform.FindChild("_Setting_Btns/Btn_Quit_Game").gameObject; 
			if(go != null && go.activeInHierarchy == true)
			{
				jsButton = new JSButton(go);
				jsButton.InitHoverSprite("BTN_Hover1", new Vector3(180f, 74f, 0f), new Vector3(0, 0, -1.0f));
				layerPos1.AddWidget(jsButton);
			}		
			
			setType(1);
			base.OnFocus();
		}
		
		/// <summary>
		/// A null music slider marks the first focus. Slider_2 is stored as the effect slider and
		/// Slider_3 as voice, which matches OnAxis's row order: music, effect, voice.
		/// </summary>
		public override void OnFocus ()
		{
			if(sliderGameBackgroundMusic == null)
			{
				sliderGameBackgroundMusic = gameObject.transform.FindChild("_Setting_Volume/Slider_1").gameObject.GetComponent<UISlider>();
				sliderGameVoice = gameObject.transform.FindChild("_Setting_Volume/Slider_3").gameObject.GetComponent<UISlider>();
				sliderGameEffect = gameObject.transform.FindChild("_Setting_Volume/Slider_2").gameObject.GetComponent<UISlider>();
				
				SetCancelButton(typeof(TankUnity.OnOpenNewPanel));
			}
			
			base.OnFocus ();
		}
		
		public override void OnAxis (Axis axis, float horizontal, float vertical)
		{
			// The 0.5 threshold is checked before the axis type, so it applies to every axis.
			// Example: horizontal 0.8 on row 1 sends RightArrow to the effect slider, and -0.8
			// sends LeftArrow. A value of 0.3 falls through to the DPAD and LEFT branches.
			if(Math.Abs(horizontal) > 0.5f)
			{
				int left = GetCurrentLayerIndex();
				
				if(left == 0)
				{
					// DontRequireReceiver avoids an error if nothing on the slider handles OnKey.
					sliderGameBackgroundMusic.gameObject.SendMessage("OnKey", horizontal > 0 ? KeyCode.RightArrow : KeyCode.LeftArrow, SendMessageOptions.DontRequireReceiver);					
				}
				else if(left == 1)
				{
					sliderGameEffect.gameObject.SendMessage("OnKey", horizontal > 0 ? KeyCode.RightArrow : KeyCode.LeftArrow, SendMessageOptions.DontRequireReceiver);					
				}
				else if(left == 2)
				{
					sliderGameVoice.gameObject.SendMessage("OnKey", horizontal > 0 ? KeyCode.RightArrow : KeyCode.LeftArrow, SendMessageOptions.DontRequireReceiver);					
				}
				else
				{
					// On rows 3 and up, a strong horizontal push goes to base navigation with its
					// original axis.
					base.OnAxis(axis, horizontal, vertical);
				}
			}
			else if(axis == Axis.DPAD)
			{
				base.OnAxis(axis, horizontal, vertical);
			}
			else if(axis == Axis.LEFT)
			{
				// A weak left stick push is passed on as DPAD. Weak pushes on any other axis are
				// ignored.
				base.OnAxis(Axis.DPAD, horizontal, vertical);
			}
		}
	}
}
