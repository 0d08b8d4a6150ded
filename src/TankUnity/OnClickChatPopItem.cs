/*
 * Chat popup menu entry that, on click, posts the DepotMessage operation chosen by its
 * inspector-set type.
 */
using UnityEngine;
using TankUnity;

namespace TankUnity
{
public class OnClickChatPopItem : MonoBehaviour
{
	
		// 0 信息 1邀请 2设为免打	3取消免打 4私信 5密聊
		public int type = 0;
	
		void OnClick()
		{
				// Values 6 and 7 send JS_Type_JinYan and JS_Type_Jubao, which the list above
				// leaves out. Any other value does nothing.
				switch(type){
					case 0:
                   		DepotMessage.SendGameMessage(OperateType.JS_Type_XinXi);
					break;	
					case 1:
							// Before an invite, when JSHub.sEnableJs is set, the first GhatPanel
							// found in the scene gets OnDisable called directly. If none is found,
							// this step is skipped.
							if(JoyStick.JSHub.sEnableJs){
								JoyStick.Depot.GhatPanel panel = (JoyStick.Depot.GhatPanel)GameObject.FindObjectOfType(typeof(JoyStick.Depot.GhatPanel));
							if(null != panel){
									panel.OnDisable();
								}
							}
                            DepotMessage.SendGameMessage(OperateType.JS_Type_YaoQingLiaoTian);
					break;	
					case 2:
                            DepotMessage.SendGameMessage(OperateType.JS_Type_SheMianDa);
					break;	
					case 3:
                        	DepotMessage.SendGameMessage(OperateType.JS_Type_QuXiaoMianDa);
					break;	
					case 4:
							DepotMessage.SendGameMessage(OperateType.JS_Type_SiXin);
					break;	
					case 5:
							DepotMessage.SendGameMessage(OperateType.JS_Type_MibiLiaoTian);
					break;	
					case 6:
							DepotMessage.SendGameMessage(OperateType.JS_Type_JinYan);
					break;	
					case 7:
							DepotMessage.SendGameMessage(OperateType.JS_Type_Jubao);
					break;	
					default:
					break;	
				}
		}
}
}
