/*
 * Lets the player switch tanks by browsing owned tanks one country tab at a time, using pooled
 * list items. InitScene caches the panel and wires the three tab checkboxes, Use and Close. Show
 * fetches the pool, remembers the tab it opened on and builds the list. Each InitTankList call
 * returns all current items to the pool, then lays out one item per owned tank of the tab's
 * country, in rows by tank type. Picking an item stores SelectedTank and the tab it was picked on;
 * Use keeps that tab and fires the change callback, while Close restores the opening tab.
 */
using UnityEngine;
using System;
using PROTO_TANK;
using TankUnity;

/// <summary>
/// 更换战车面板
/// </summary>
public class InvitationFightChangeTankScene : InvitationFightSceneBase
{
    private Transform transformCache;
    private GameObject gameObjectCache;

    private Transform tankPanelTransCache;
    private GameObject tankPanelObject;
    private GameObjectPool m_TankItemPool;

    private Transform subBoxTransCache;
    private GameObject subBoxObjectCache;

    /// <summary>
    /// Show checks the box matching SelectedTabIndex.
    /// </summary>
    public UICheckbox dCheckBox;
    public UICheckbox mCheckBox;
    public UICheckbox sCheckBox;

    /// <summary>
    /// Enabled and sized to the widest row by InitTankList when a row holds more than three items.
    /// </summary>
    public BoxCollider subBoxBC;

    /// <summary>
    /// Column counters per tank type during layout; types must be 0, 1 or 2 or indexing throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int[] m_TankTypeIndex = new int[3];

    /// <summary>
    /// Compared with each tank's country in InitTankList.
    /// </summary>
    public int SelectedTabIndex;
    /// <summary>
    /// Tab at the time Show ran; Close restores it.
    /// </summary>
    public int openSceneSelectedTabIndex;
    /// <summary>
    /// Tab on which a tank was last picked, or the opening tab; Use keeps it.
    /// </summary>
    public int prevSelectedTabIndex;
    /// <summary>
    /// Chosen tank; passed to every item's Init and kept across closing and reopening.
    /// </summary>
    public DataResearchData SelectedTank = null;

    /// <summary>
    /// Layout steps: x starts at 10 and advances 210 per column, y starts at -20 and drops 100 per
    /// type row.
    /// </summary>
    public const int TNAK_OFFSET_Y = -20;
    public const int TNAK_OFFSET_H = -100;
    public const int TANK_OFFSET_X = 10;
    public const int TNAK_OFFSET_W = 210;

    /// <summary>
    /// Tab values as matched against country: M is 0, D is 1, S is 2.
    /// </summary>
    private const int TAB_INDEX_D = 1;
    private const int TAB_INDEX_M = 0;
    private const int TAB_INDEX_S = 2;

    public delegate void ChangeTankCallbackHandler();
    private ChangeTankCallbackHandler changeTankCallback;

    public override void InitScene()
    {
        // Starts on the D tab with no tank chosen; tabs use onActivate, which passes the checked
        // state, while Use and Close use onPress.
        SelectedTabIndex = 1;
        SelectedTank = null;
        Transform transform = parentTransCache.FindChild("InvitationChangeTank");
        transformCache = transform;
        if (transformCache != null)
        {
            gameObjectCache = transform.gameObject;

            transform = transformCache.Find("ButtonTable/D");
            if (transform != null)
            {
                dCheckBox = transform.GetComponent<UICheckbox>();
                if (!FightTeamUtil.IsCreatePressedDelegate(transform))
                {
                    UIPressed pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(transform);
                    pressedDelegate.onActivate = btnSelectD;
                }
            }

            transform = transformCache.Find("ButtonTable/M");
            if (transform != null)
            {
                mCheckBox = transform.GetComponent<UICheckbox>();
                if (!FightTeamUtil.IsCreatePressedDelegate(transform))
                {
                    UIPressed pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(transform);
                    pressedDelegate.onActivate = btnSelectM;
                }
            }

            transform = transformCache.Find("ButtonTable/S");
            if (transform != null)
            {
                sCheckBox = transform.GetComponent<UICheckbox>();
                if (!FightTeamUtil.IsCreatePressedDelegate(transform))
                {
                    UIPressed pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(transform);
                    pressedDelegate.onActivate = btnSelectS;
                }
            }

            transform = transformCache.Find("UseTank");
            if (transform != null && !FightTeamUtil.IsCreatePressedDelegate(transform))
            {
                UIPressed pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(transform);
                pressedDelegate.onPress = btnOnUseTank;
            }

            transform = transformCache.Find("Close");
            if (transform != null && !FightTeamUtil.IsCreatePressedDelegate(transform))
            {
                UIPressed pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(transform);
                pressedDelegate.onPress = btnOnClose;
            }

            // SubBg sits under TankPanel; its collider is resized per list in InitTankList.
            tankPanelTransCache = transformCache.FindChild("TankPanel");
            if (tankPanelTransCache != null)
            {
                tankPanelObject = tankPanelTransCache.gameObject;
                subBoxTransCache = tankPanelTransCache.FindChild("SubBg");
                if (subBoxTransCache != null)
                {
                    subBoxObjectCache = subBoxTransCache.gameObject;
                    subBoxBC = subBoxTransCache.GetComponent<BoxCollider>();
                }
            }
        }
    }
    public override void Show()
    {
        if (gameObjectCache != null)
        {
            gameObjectCache.SetActive(true);
        }
        // The pool must be set before InitTankList, which puts and pops items; both saved tabs
        // start at the current tab.
        m_TankItemPool = PoolManager.Instance().GetPool(PoolIndex.InvitationFightTankItemPool);
        openSceneSelectedTabIndex = SelectedTabIndex;
		prevSelectedTabIndex = SelectedTabIndex;
        InitTankList(SelectedTabIndex);
        // A tab value other than the three constants leaves every checkbox as it was.
        if (SelectedTabIndex == TAB_INDEX_D)
        {
            dCheckBox.isChecked = true;
        }
        else if (SelectedTabIndex == TAB_INDEX_M)
        {
            mCheckBox.isChecked = true;
        }
        else if (SelectedTabIndex == TAB_INDEX_S)
        {
            sCheckBox.isChecked = true;
        }
    }
    public override void Hide()
    {
        if (gameObjectCache != null)
        {
            gameObjectCache.SetActive(false);
        }
    }
    public override void Update()
    {

    }
    public override void Awake()
    {

    }

    public override void UpdateScene(InvitationFightDataType dateType, object obj)
    {

    }

    public void SetChangeTankCallback(ChangeTankCallbackHandler changeTankCallback)
    {
        this.changeTankCallback = changeTankCallback;
    }

    private void btnSelectD(bool bChecked)
    {
        // Only the checked state rebuilds; an unchecked call does nothing.
        if (bChecked)
        {
            SelectedTabIndex = TAB_INDEX_D;
            InitTankList(SelectedTabIndex);
        }
    }
    private void btnSelectM(bool bChecked)
    {
        if (bChecked)
        {
            SelectedTabIndex = TAB_INDEX_M;
            InitTankList(SelectedTabIndex);
        }
    }
    private void btnSelectS(bool bChecked)
    {
        if (bChecked)
        {
            SelectedTabIndex = TAB_INDEX_S;
            InitTankList(SelectedTabIndex);
        }
    }

    private void btnOnUseTank()
    {
		
        // Both branches yield prevSelectedTabIndex, so the tab becomes the one a tank was last
        // picked on. The scene closes before the callback runs.
        SelectedTabIndex = prevSelectedTabIndex != SelectedTabIndex ? prevSelectedTabIndex : SelectedTabIndex;
        InvitationFightSceneManager.CloseScene(InvitationFightSceneType.ChangeTank, false);

        if (changeTankCallback != null)
        {
            changeTankCallback();
        }
    }

    private void btnOnClose()
    {
        // Restores the opening tab and skips the change callback.
        SelectedTabIndex = openSceneSelectedTabIndex;
        InvitationFightSceneManager.CloseScene(InvitationFightSceneType.ChangeTank, false);
    }

    public void InitTankList(int _Index)
    {
        // Resets counters and scroll: panel back to its start position and clip range (centre
        // 325,-175, size 630 x 350, three 210-wide columns), and every existing item goes back to
        // the pool.
        m_TankTypeIndex[2] = m_TankTypeIndex[1] = m_TankTypeIndex[0] = 0;
        tankPanelTransCache.localPosition = new Vector3(-205, 150, -0.5f);
        tankPanelTransCache.GetComponent<UIPanel>().clipRange = new Vector4(325, -175, 630, 350);
        TankSelectItem[] array = tankPanelTransCache.GetComponentsInChildren<TankSelectItem>();
        if (array != null && array.Length > 0)
        {
            for (int j = 0; j < array.Length; j++)
            {
                m_TankItemPool.Put(array[j].gameObject);
            }
        }
        int temp_S = 0, temp_M = 0, temp_D = 0;
        float tempX, tempY;
        if (TankNetDataHolder.sTanks.Count > 0)
        {
            for (int i = 0; i < TankNetDataHolder.sTanks.Count; i++)
            {
                // Each owned tank is matched to research entries by StdID, and only entries whose
                // country equals the tab index get an item.
                TCltTankInfo info = TankNetDataHolder.sTanks[i];
                uint id_ = info.StdID;
                for (int j = 0; j < DatasResearch.m_NetTankList.Count; j++)
                {
                    if ((int)id_ == DatasResearch.m_NetTankList[j].m_TankId)
                    {
                        int _level = DatasResearch.m_NetTankList[j].m_TankLevel;
                        int _contry = DatasResearch.m_NetTankList[j].m_TankContry;

                        if (_contry == _Index)
                        {
                            GameObject item = m_TankItemPool.Pop("ui/TeamUI/TankSelectItem");
                            // A null Pop skips the tank, and the column counter only advances for
                            // placed items.
                            if (item)
                            {
                                int _type = DatasResearch.m_NetTankList[j].m_TankType;

                                item.transform.parent = tankPanelTransCache;
                                TankSelectItem itemScript = item.GetComponent<TankSelectItem>();
                                // Position from type and column: the second type-1 tank gets x =
                                // 10 + 1 * 210 = 220 and y = -20 + 1 * -100 = -120.
                                tempX = TANK_OFFSET_X + m_TankTypeIndex[_type] * TNAK_OFFSET_W;
                                ++m_TankTypeIndex[_type];
                                tempY = TNAK_OFFSET_Y + _type * TNAK_OFFSET_H;
                                item.transform.localPosition = new Vector3(tempX, tempY, 0);
                                item.transform.localScale = Vector3.one;
                                // Names are 10000, 20000 or 30000 plus a per-type count, so the
                                // first type-2 tank is named 30000.
                                switch (_type)
                                {
                                    case 0:
                                        item.transform.name = (10000 + temp_S) + string.Empty;
                                        ++temp_S;
                                        break;
                                    case 1:
                                        item.transform.name = (20000 + temp_M) + string.Empty;
                                        ++temp_M;
                                        break;
                                    case 2:
                                        item.transform.name = (30000 + temp_D) + string.Empty;
                                        ++temp_D;
                                        break;
                                }

                                // InitRepaier receives the tank's index in
                                // TankNetDataHolder.sTanks; Init receives the current SelectedTank
                                // and the click callback.
                                itemScript.InitRepaier((int)info.Durable, info.DurableExpense, i);
                                itemScript.Init(info.Id, DatasResearch.m_NetTankList[j], SelectedTank, selectedItemCallback);
                            }
                        }
                    }
                }
            }

            // The widest row sets the collider: 5 items give size 1050 x 350 with centre x 525.
            // With no owned tanks this block is skipped and the collider keeps its previous state.
            int maxNum = Mathf.Max(m_TankTypeIndex[0], m_TankTypeIndex[1], m_TankTypeIndex[2]);
            if (maxNum > 3 && subBoxBC != null)
            {
                subBoxBC.enabled = true;
                subBoxBC.center = new Vector3((maxNum * TNAK_OFFSET_W) / 2, -175, -3);
                subBoxBC.size = new Vector3(maxNum * TNAK_OFFSET_W, 350, 1);
            }
            else if (subBoxBC != null)
            {
                subBoxBC.enabled = false;
            }
        }
    }

    private void selectedItemCallback(DataResearchData item)
    {
        // Remembers the tab of this pick so Use can return to it.
        prevSelectedTabIndex = SelectedTabIndex;
        SelectedTank = item;
        UpdateSelectedState(item);
    }

    private void UpdateSelectedState(DataResearchData selectedItem)
    {
        // Each item's Equals is tested against the chosen instance id; matches are selected, all
        // others deselected. selectedItem must be non-null.
        TankSelectItem[] itemArray = tankPanelTransCache.GetComponentsInChildren<TankSelectItem>();
        if (itemArray != null)
        {
            for (int i = 0; i < itemArray.Length; i++)
            {
                if (itemArray[i].Equals(selectedItem.m_InsTankId))
                {
                    itemArray[i].SetSelectedState(true);
                }
                else
                {
                    itemArray[i].SetSelectedState(false);
                }
            }
        }
    }

    /// <summary>
    /// Plain storage for callers; nothing else in this class reads it.
    /// </summary>
    public uint CurrentTankID
    {
        get { return currentTankID; }
        set { currentTankID = value; }
    }

    private uint currentTankID = 0;

}
