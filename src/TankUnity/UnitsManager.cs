/*
 * Keeps the tank-parts icon strip and the units main panel in step with game updates. Awake
 * registers this as a UI update observer unless the room code version matches either listed
 * string. Start initialises the icon UI and wires its press to open the units main panel. It shows
 * the strip only when the current tank's research data has at least one default unit slot.
 * UpdateUI handles only type 1002 messages and dispatches each command to the main panel, when it
 * exists, or to the icon strip. isInit is shared by Start and UpdateUnitIconsMsg so that OnInit is
 * not repeated.
 */
using PROTO_ITEM_PACK;
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
  public class UnitsManager : MonoBehaviour, IUIUpdate
  {
    /// <summary>
    ///   * 界面对象
    /// </summary>
    public UnitsIconsUI mUnitsIconUI;

    /// <summary>
    ///   * 是否初始化
    /// </summary>
    private bool isInit;

    private void Awake()
    {
      // The first string is compared as is, the second after Trim. On a match Awake returns before
      // registering, so this instance gets no UpdateUI calls through the observer list.
      if (GlobalNetDataHolder.sRoomCodeVersion.Equals("v1.0.1") ||
          GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.3")) // 加入老版本
      {
        return;
      }

      GameManager.RegisterUIUpdateObserver(this);
    }

    private void Start()
    {
      if (mUnitsIconUI)
      {
        mUnitsIconUI.OnInit();
        mUnitsIconUI.onPressed = OnOpenMainUI;
      }
      // isInit is set before the tank lookup. A later UpdateUnitIconsMsg therefore skips OnInit
      // even if Start returns early because no current tank exists.
      isInit = true;
      TCltTankInfo tankInfo = TankNetDataHolder.GetCurTankInfo();
      if (tankInfo is null)
      {
        GameUtil.LogError("UpdateRepairBtn tankInfo=null", true);
        return;
      }

      if (mUnitsIconUI)
      {
        // Research data is keyed by StdID turned into a string. The strip's parent is activated
        // only when m_Default_Unit_Slot_59 is 1 or more; with 0 it keeps its current state.
        DataResearchData data = DataManager.s_TankList[string.Empty + tankInfo.StdID] as DataResearchData;

        if (data.m_Default_Unit_Slot_59 < 1) return;
        mUnitsIconUI.transform.parent.gameObject.SetActive(true);
        mUnitsIconUI.UpdateIConData(tankInfo);
      }
    }

    public void UpdateUI(MessageObject Msg)
    {
      // Each command branch returns after its work, so at most one branch runs per message.
      if (Msg.mType == 1002)
      {
        if (Msg.mCmd == 129)
        {
          // Main panel updates are skipped when its static instance is absent, using Unity's
          // object truth test.
          if (UnitsMainUI.mUnitMainUI)
          {
            UnitsMainUI.mUnitMainUI.UpdateBodyMsg();
          }
          return;
        }

        if (Msg.mCmd == 135)
        {
          if (UnitsMainUI.mUnitMainUI)
          {
            // Commands 135 and 127 both pass the payload as a TSM_TANK_PARTS_CHG. Only 135 also
            // plays the animation.
            UnitsMainUI.mUnitMainUI.UpdatePartMsg((TSM_TANK_PARTS_CHG)Msg.mObj);
            UnitsMainUI.mUnitMainUI.PlayerAnimation();
          }
          return;
        }

        if (Msg.mCmd == 127)
        {
          if (UnitsMainUI.mUnitMainUI)
          {
            UnitsMainUI.mUnitMainUI.UpdatePartMsg((TSM_TANK_PARTS_CHG)Msg.mObj);
          }
          return;
        }

        if (Msg.mCmd == 128)
        {
          if (UnitsMainUI.mUnitMainUI)
          {
            UnitsMainUI.mUnitMainUI.UpdateLevelUp((TSM_TANK_PARTS_CHG)Msg.mObj);
          }
          return;
        }

        // 换了当前坦克（DataManager.SetCurTank）：图标换成这辆坦克的部件
        if (Msg.mCmd == MessageConst.ROOM_ROLE_PACKE_PROPERTY_EVENT && TankNetDataHolder.GetCurTankInfo() != null)
        {
          UpdateUnitIconsMsg(TankNetDataHolder.GetCurTankInfo());
          return;
        }

        // 切换坦克
        if (Msg.mCmd == 131)
        {
          // A null payload clears the icons but leaves the strip's parent active.
          if (Msg.mObj is null) // 隐藏部件UI
          {
            mUnitsIconUI.UpdateIConData(null);
            if (JoyStick.JSHub.sEnableJs)
            {
              if (TankNetDataHolder.sDepotUI == null)
              {
                // DepotUI is found once by its scene path and cached in a static field, so later
                // messages reuse it.
                TankNetDataHolder.sDepotUI =
                  GameObject.Find("UI Root (2D)/Camera/MainUI/MainUIPanel").GetComponent<JoyStick.Depot.DepotUI>();
              }
              TankNetDataHolder.sDepotUI.SetPeiJian();
            }
            return;
          }

          // 初始化，加载部件UI
          mUnitsIconUI.transform.parent.gameObject.SetActive(true);
          mUnitsIconUI.OnInit();
          mUnitsIconUI.UpdateIConData((TCltTankInfo)Msg.mObj);

          if (JoyStick.JSHub.sEnableJs)
          {
            if (TankNetDataHolder.sDepotUI == null)
            {
              TankNetDataHolder.sDepotUI =
                GameObject.Find("UI Root (2D)/Camera/MainUI/MainUIPanel").GetComponent<JoyStick.Depot.DepotUI>();
            }
            TankNetDataHolder.sDepotUI.SetPeiJian();
          }
          return;
        }

        if (Msg.mCmd == 30)
        {
          if (UnitsMainUI.mUnitMainUI)
          {
            UnitsMainUI.mUnitMainUI.UpdateSliverMsg();
          }
          return;
        }

        if (Msg.mCmd == 134)
        {
          if (UnitsMainUI.mUnitMainUI)
          {
            UnitsMainUI.mUnitMainUI.UpdateMeritoriousMsg();
          }
          return;
        }
      }
    }

    public void UpdateUnitIconsMsg(TCltTankInfo tankInfo)
    {
      if (mUnitsIconUI)
      {
        // OnInit runs here only when Start has not yet run.
        if (!isInit)
        {
          mUnitsIconUI.OnInit();
        }
        DataResearchData data = DataManager.s_TankList[string.Empty + tankInfo.StdID] as DataResearchData;

        if (data.m_Default_Unit_Slot_59 < 1) return;
        mUnitsIconUI.transform.parent.gameObject.SetActive(true);
        mUnitsIconUI.UpdateIConData(tankInfo);
      }
    }

    public void OnOpenMainUI()
    {
      // Navigation happens only while the units main panel instance exists.
      if (UnitsMainUI.mUnitMainUI)
      {
        PanelUIController.GetUI().GoToPanelUI(PanelUI.UnitMainUI_3, true);
      }
    }

    private void OnDestroy()
    {
      // Runs even when Awake skipped registration.
      GameManager.UnRegisterUIUpdateObserver(this);
      mUnitsIconUI = null;
    }
  }
}
