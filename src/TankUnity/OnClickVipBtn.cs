/*
 * Routes clicks on this object to actions chosen by the clicked object's name. Opening the VIP
 * view records where it was opened from in the static mCloseType, then sends a game message. Close
 * and award-paging clicks send their own message codes. The buy button toggles the buy panel, and
 * "Close" hides the award detail.
 */
using UnityEngine;
using System.Collections.Generic;
using PROTO_ACTIVITY;

namespace TankUnity
{
  public class OnClickVipBtn : MonoBehaviour
  {
    #region Data

    /// <summary>
    /// 打开界面来源类型
    /// 1  打开VIP界面后关闭是 转回主界面
    /// 2  主界面打开VIP界面后关闭是 转回主界面
    /// </summary>
    public static int mCloseType = 0;

    private static Dictionary<string, int> eg;

    #endregion

    private void Awake()
    {
      // Assigning with = replaces any onClick delegate already set for this object, so BtnClick
      // becomes its only click handler.
      UIEventListener.Get(gameObject).onClick = BtnClick;
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    private void BtnClick(GameObject obj)
    {
      if (null == obj)
      {
        Debug.LogError(" --------------------------- >>>  Click VIP Button Error ! obj Is NULL ----------------------------- ");
        return;
      }

      // Dispatch uses the GameObject's name, so renaming a button in the scene disconnects it.
      // Names not listed here do nothing.
      switch (obj.name)
      {
        // 点击 界面中的 Vip图片  
        case "VIPSprite":
          // Both VIP sprites record source 1 before sending the open message. MainVIPBtn records 2
          // instead. The value is static and shared by every instance.
          mCloseType = 1;
          OnOpenBtn();
          break;

        // 点击 界面中的 Vip图片  
        case "NotVIPSprite":
          mCloseType = 1;
          OnOpenBtn();
          break;

        case "CloseBtn":
          OnCloseBtn();
          break;

        case "BuyBtn":
          OnBuyBtn();
          break;

        case "LeftBtn":
          OnAwardLeftBtn();
          break;

        case "RightBtn":
          OnAwardRightBtn();
          break;

        case "MainVIPBtn":
          mCloseType = 2;
          OnOpenBtn();
          break;

        case "Close":
          // The detail panel is hidden only if it is currently active; otherwise the click has no
          // effect.
          if (VIPUIPanel.mActivityAwardDetail.gameObject.activeSelf)
          {
            VIPUIPanel.mActivityAwardDetail.gameObject.SetActive(false);
          }
          break;
      }
    }

    private void OnOpenBtn()
    {
      DepotMessage.SendGameMessage(335);
    }

    private void OnCloseBtn()
    {
      DepotMessage.SendGameMessage(332);
    }

    private void OnBuyBtn()
    {
      // Toggles on the shared open flag. When the panel is open it is closed, and if the research
      // UI index is 0 or more, Show(-1) is also called. Otherwise the panel is opened.
      if (BuyPanelController.sBuyPanelOpen)
      {
        BuyPanelTotalController.sBuyPanelTotalController.CloseBuyPanel();
        if (ResearchUI.sResearchUI.mUIIndex >= 0)
        {
          ResearchUI.sResearchUI.Show(-1);
        }
      }
      else
      {
        BuyPanelTotalController.sBuyPanelTotalController.OpenBuyPanel();
      }
    }

    private void OnAwardLeftBtn()
    {
      DepotMessage.SendGameMessage(333);
    }

    private void OnAwardRightBtn()
    {
      DepotMessage.SendGameMessage(334);
    }
  }
}
