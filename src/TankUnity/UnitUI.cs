/*
 * Switches the unit button between a grey background and a normal one, depending on whether data
 * for the current tank is found, and opens the unit panel when clicked. For the two room code
 * versions checked in Awake, it initializes once in the grey state and skips both observer
 * registration and the lookup in Start. Otherwise it registers for UI updates and re-initializes
 * on each matching message.
 */
namespace TankUnity
{
    using PROTO_TANK;
using System;
using UnityEngine;
    using MonoBehaviour = UnityEngine.MonoBehaviour;

    public class UnitUI : MonoBehaviour, IUIUpdate
    {
        public UnitsManager mUnitManager;

        public UISprite mGreyUI;
        public UISprite mBgUI;

        private void Awake()
        {
            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
            {
                Init(null);
                return;
            }
            GameManager.RegisterUIUpdateObserver(this);
        }

        void Start()
        {

            if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") || GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3"))
            {
                return;
            }
            TCltTankInfo tankInfo = TankNetDataHolder.GetCurTankInfo();
            if (tankInfo == null)
            {
                GameUtil.LogError("UpdateRepairBtn tankInfo=null", true);
                return;
            }
            // The tank list is keyed by StdID as a string; a missing entry, or one that is not
            // DataResearchData, gives null and therefore the grey state.
            DataResearchData sResearchData = DataManager.s_TankList[string.Empty + tankInfo.StdID] as DataResearchData;
            Init(sResearchData);
        }

        private void Init(object obj)
        {
            bool flag = false;
            if (obj != null)
            {
                flag = true;
            }
            if (mGreyUI)
            {
                mGreyUI.gameObject.SetActive(!flag);
            }
            if (mBgUI)
            {
                mBgUI.gameObject.SetActive(flag);
            }

            // With joystick support on, the depot UI is found once by its scene path and cached in
            // TankNetDataHolder.
            if (JoyStick.JSHub.sEnableJs)
            {
                if (TankNetDataHolder.sDepotUI == null)
                {
                    TankNetDataHolder.sDepotUI = GameObject.Find("UI Root (2D)/Camera/MainUI/MainUIPanel").GetComponent<JoyStick.Depot.DepotUI>();
                }
                TankNetDataHolder.sDepotUI.SetPeiJian();
            }
        }

        private void OnClick()
        {
            PanelUIController.GetUI().GoToPanelUI(PanelUI.UnitMainUI_3, true);
        }

        public void UpdateUI(MessageObject Msg)
        {
            int key = Msg.mType;
            // Only messages of type 1002 with command 0x83 re-initialize the button, using the
            // message's object as the data.
            if (key != 1002)
            {
                return;
            }
            if (Msg.mCmd == 0x83)
            {
                Init(Msg.mObj);
                return;
            }
        }

        /// <summary>
        /// Unregisters so the observer list keeps no reference to a destroyed object.
        /// </summary>
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }
    }
}
