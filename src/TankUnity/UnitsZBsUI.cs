/*
 * Keeps a row of equipment slot icons in line with TankNetDataHolder.sUseItems. Start collects the
 * UnitIconUI components under the parent, resets each to an empty "+" slot, then fills them.
 * OnEnable and Update repeat the same reset-then-fill. UpdateData puts each item into the slot
 * whose list index equals the item's Position. Clearing isFirst at the end of UpdateData stops the
 * per-frame refresh.
 */
using System.Collections.Generic;
using PROTO_ITEM_PACK;
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
  public class UnitsZBsUI : MonoBehaviour
  {
    public delegate void OnPressed();

    public OnPressed onPressed;


    private bool isInit;

    private bool isFirst;
    private readonly List<UnitIconUI> sUnitsList = new List<UnitIconUI>(5);


    private void Awake()
    {
    }

    private void Start()
    {
      // The search starts at the parent, so icons in sibling branches are also collected. By
      // default, inactive icons are left out.
      UnitIconUI[] units = transform.parent.GetComponentsInChildren<UnitIconUI>();
      if (units is null) return;
      sUnitsList.Clear();
      int size = units.Length;
      for (int i = 0; i < size; i++)
      {
        units[i].gameObject.SetActive(true);
        units[i].mBgIcon.gameObject.SetActive(true);
        units[i].mLockIcon.gameObject.SetActive(false);
        units[i].mUnitIcon.gameObject.SetActive(true);
        // This is the empty-slot look; OnClear restores it the same way.
        units[i].mUnitIcon.spriteName = "2_+";
        units[i].mLevel.text = string.Empty;
        units[i].mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(0);
        sUnitsList.Add(units[i]);
      }

      isInit = true;
      // isFirst makes Update refresh every frame until one UpdateData pass completes.
      isFirst = true;


      UpdateData();
    }

    private void OnClear()
    {
      int size = sUnitsList.Count;
      for (int i = 0; i < size; i++)
      {
        sUnitsList[i].gameObject.SetActive(true);
        sUnitsList[i].mBgIcon.gameObject.SetActive(true);
        sUnitsList[i].mLockIcon.gameObject.SetActive(false);
        sUnitsList[i].mUnitIcon.gameObject.SetActive(true);
        sUnitsList[i].mUnitIcon.spriteName = "2_+";
        sUnitsList[i].mLevel.text = string.Empty;
        sUnitsList[i].mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(0);
      }
    }

    private void OnEnable()
    {
      if (isInit)
      {
        // OnEnable runs before Start on first enable, so it refreshes only on later re-enables,
        // after slots exist.
        OnClear();
        UpdateData();
      }
    }

    private void Update()
    {
      if (isFirst && isInit)
      {
        OnClear();
        UpdateData();
      }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    private void UpdateData()
    {
      List<TCltItemInfo> list = TankNetDataHolder.sUseItems;
      // Returning here leaves isFirst set, so Update retries every frame until the list exists.
      if (list is null) return;

      int totalSize = list.Count;
      int mListSize = sUnitsList.Count;
      int pos = 0;
      for (int i = 0; i < totalSize; i++)
      {
        TCltItemInfo itemInfo = list[i];
        if (itemInfo is null) continue;
        // Position is the slot index. Items past the last slot are skipped; for example, with 5
        // slots, Position 5 is ignored.
        pos = (int)itemInfo.Position;
        if (mListSize <= pos) continue;

        // Items with no data row keep this background and the reset "+" icon.
        sUnitsList[pos].mBgIcon.spriteName = TankEnums.PartUnitColorBg(0);

        // The data row is keyed by StdItemId as a string. Element 8 is parsed as an int for the
        // sprite name, so "7" gives "s_7". Count is shown as the level text.
        string[] srt = DataManager.s_ItemData[string.Empty + itemInfo.StdItemId] as string[];
        if (srt != null && srt.Length > 0)
        {
          sUnitsList[pos].mUnitIcon.gameObject.SetActive(true);
          sUnitsList[pos].mUnitIcon.spriteName = "s_" + int.Parse(srt[8]);
          sUnitsList[pos].mLevel.text = string.Empty + itemInfo.Count;
          sUnitsList[pos].mBgIcon.spriteName = TankEnums.PartUnitColorBgNew(0);
        }
      }
      isFirst = false;
    }

    private void OnClick()
    {
      PanelUIController.GetUI().GoToPanelUI(PanelUI.PackageUI_30, true);
    }


    private void OnDestroy()
    {
      // Releases the references to the collected slot icons.
      sUnitsList.Clear();
    }
  }
}
