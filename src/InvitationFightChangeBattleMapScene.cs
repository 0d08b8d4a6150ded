/*
 * Lets the player pick a battle map from a horizontally scrolling grid and hands the chosen entry
 * to a callback. InitScene must run first to cache the panel, buttons, item template and scroll
 * limits. The first Show or UpdateScene then takes the shared map list and builds one grid item
 * per entry. Items and map entries are paired purely by index, so mapItemsList[i] shows
 * mapDataList[i]. The selection is kept as the highlighted Transform, set from
 * CurrentSelectedMapID or by clicking an item, and the Use button turns it back into map data
 * before closing the scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using TankUnity;

/// <summary>
/// 更换战斗地点面板
/// </summary>
class InvitationFightChangeBattleMapScene : InvitationFightSceneBase
{
    public delegate void MapSeletHandler(RoomMapData data);

    /// <summary>
    /// Shared list taken from DataManager.s_MapDataList; it stays null until the first Show or
    /// UpdateScene, and that null check is what keeps the grid from being built twice.
    /// </summary>
    private List<RoomMapData> mapDataList;
    /// <summary>
    /// Filled in the same order as mapDataList, so an index found in one list is valid in the
    /// other.
    /// </summary>
    private List<Transform> mapItemsList = new List<Transform>();

    private MapSeletHandler OnMapSelectedCallback;

    public InvitationFightChangeBattleMapScene()
    {

    }

    Transform transformMapPanel;
    GameObject gameobjectMapPanel;

    Transform leftButton;
    Transform rightButton;
    Transform useMapButton;

    Transform mapGrid;
    Transform mapGridItem;

    /// <summary>
    /// Cached from the grid parent's UIPanel; only its w component is used, in the right-scroll
    /// limit.
    /// </summary>
    Vector4 mapPanelRange;
    Vector3 oldPosition;
    /// <summary>
    /// Cell width of the UIGrid, and the distance each arrow press scrolls.
    /// </summary>
    float OFFSET_X;

    /// <summary>
    /// Starts at 0, the id that InitMapItem gives the random-map icon, so that entry is preselected
    /// when it exists.
    /// </summary>
    private uint currentSelectedMapID = 0;
    private Transform currentSelectedMpaItem = null;
    /// <summary>
    /// The old highlight is cleared, then the item for CurrentSelectedMapID is looked up; if no
    /// entry has that id the selection becomes null, and Use does nothing until an item is clicked.
    /// </summary>
    public override void Show()
    {
        if (mapDataList == null)
		{
			InitMapData();
			InitMapList();
		}
        if (gameobjectMapPanel)
        {
            gameobjectMapPanel.SetActive(true);
        }
        if (currentSelectedMpaItem != null)
        {
            setItemSelect(false);
        }

        currentSelectedMpaItem = GetItemById(currentSelectedMapID);
        setItemSelect(true);
    }

    private Transform GetItemById(uint mapId)
    {

        // Returns the grid item at the index of the first entry with this id, skipping null
        // entries; gives null before the lists are built or when nothing matches.
        if (mapDataList == null)
        {
            return null;
        }

        Transform ret = null;
        RoomMapData data = null;
        int pos = -1;
        for (int i = 0; i < mapDataList.Count && pos == -1; i++)
        {
            data = mapDataList[i];
            if (data != null && data.MapId == mapId)
            {
                pos = i;
            }
        }

        if (pos >= 0 && pos < mapItemsList.Count)
        {
            ret = mapItemsList[pos];
        }
        return ret;
    }

    public override void Hide()
    {
        if (gameobjectMapPanel)
        {
            gameobjectMapPanel.SetActive(false);
        }

    }
    public override void InitScene()
    {
        // If ChangeMapPanel is missing, nothing is cached and no button is wired.
        Transform root = parentTransCache.FindChild("ChangeMapPanel");
        if (root != null)
        {
            transformMapPanel = root;
            gameobjectMapPanel = root.gameObject;
            UIPressed pressedDelegate = null;

            leftButton = transformMapPanel.FindChild("Content/ButtonLeft");
            pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(leftButton);
            pressedDelegate.onPress = onLeftBtnClick;

            rightButton = transformMapPanel.FindChild("Content/ButtonRight");
            pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(rightButton);
            pressedDelegate.onPress = onRightBtnClick;

            useMapButton = transformMapPanel.FindChild("Content/ButtonUse");
            pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(useMapButton);
            pressedDelegate.onPress = OnuseMapBtnClick;

            mapGrid = transformMapPanel.FindChild("Content/Map/MapGrid");
            // The first grid child is the item template; InitMapList reuses it as item 0 and
            // clones it for the rest.
            mapGridItem = mapGrid.FindChild("MapGridItem001");

            OFFSET_X = mapGrid.GetComponent<UIGrid>().cellWidth;
            UIPanel panel = mapGrid.parent.GetComponent<UIPanel>();
            mapPanelRange = panel.clipRange;
            oldPosition = mapGrid.parent.transform.localPosition;
        }
    }

    void OnuseMapBtnClick()
    {
        RoomMapData mapData = null;
        // The selected Transform is mapped back to its entry through its index in mapItemsList;
        // the callback runs before the scene closes, and nothing happens without a selection.
        if (currentSelectedMpaItem)
        {
            setItemSelect(true);
            int posMapId = mapItemsList.IndexOf(currentSelectedMpaItem);
            if (posMapId >= 0 && posMapId < mapDataList.Count)
            {
                mapData = mapDataList[posMapId];
            }
            if (mapData != null)
            {
                OnMapSelectedCallback(mapData);
                InvitationFightSceneManager.CloseScene(InvitationFightSceneType.ChangeMap, false);
            }
        }
    }
    void onRightBtnClick()
    {
        // Scrolls left by one cell, clamped: with 6 children, cell width 200, clip w 300 and
        // starting x 0 the limit is 1200 - 600 + 0 + 8 = 608, so presses give -200, -400, -600,
        // then -608 instead of -800.
        Vector3 transPostion = mapGrid.parent.localPosition;
        transPostion.x -= OFFSET_X;
        float range = mapGrid.childCount * OFFSET_X;
        //oldPosition.x == localPosition.x at start
        float maxRange = range - mapPanelRange.w * 2 + oldPosition.x + 8;
        if (Mathf.Abs(transPostion.x) > maxRange)
        {
            transPostion.x = -maxRange;
        }
        SpringPanel.Begin(mapGrid.parent.gameObject, transPostion, 8.0f);
    }

    void onLeftBtnClick()
    {


        // Scrolls right by one cell but never past the starting x, the leftmost scroll position.
        Vector3 transPostion = mapGrid.parent.localPosition;
        transPostion.x += OFFSET_X;
        if (transPostion.x > oldPosition.x)
        {
            transPostion.x = oldPosition.x;
        }
        SpringPanel.Begin(mapGrid.parent.gameObject, transPostion, 8.0f);

    }

    public override void UpdateScene(InvitationFightDataType dateType, object obj)
    {
        // Ignores both arguments; it only ensures the list and grid exist.
        if (mapDataList == null)
        {
            InitMapData();
            InitMapList();
        }
    }

    /// <summary>
    /// Index variant: position of the first entry with the id, or -1; it needs mapDataList and its
    /// entries to be non-null.
    /// </summary>
    private int GetItemById(int mapId)
    {
        int ret = -1;
        RoomMapData mapData = null;
        for (int i = 0; i < mapDataList.Count && ret == -1; i++)
        {
            mapData = mapDataList[i];
            if (mapData.MapId == mapId)
            {
                ret = i;
            }
        }
        return ret;
    }

    private void InitMapList()
    {

        Transform itemObj = null;
        RoomMapData mapData = null;
        // Item i is built for entry i and appended, keeping both lists aligned; clones get the
        // grid as parent, unit scale and no UIPanel of their own.
        for (int i = 0, size = mapDataList.Count; i < size; i++)
        {

            mapData = mapDataList[i];
            if (i == 0)
            {
                itemObj = mapGridItem;
            }
            else
            {

                itemObj = GameObject.Instantiate(mapGridItem) as Transform;

                itemObj.transform.parent = mapGrid;
                itemObj.transform.localScale = Vector3.one;

                UIPanel panel = itemObj.GetComponent<UIPanel>();
                if (panel)
                {
                    GameObject.Destroy(panel);
                }
            }
            InitMapItem(itemObj, mapData);
            mapItemsList.Add(itemObj);
        }
        // Falls back to the first item when no entry matched CurrentSelectedMapID; a later Show
        // replaces this with its own lookup.
        if (currentSelectedMpaItem == null && mapItemsList.Count > 0)
        {
            Transform ct = this.mapItemsList[0];
            if (ct)
            {
                currentSelectedMpaItem = ct;
                this.setItemSelect(true); 
            }
        }

    }

    private void InitMapItem(Transform mapItem, RoomMapData mapData)
    {
        mapItem.gameObject.SetActive(true);

        UISprite imageSprite = mapItem.FindChild("MapImage").GetComponent<UISprite>();
        UILabel nameLable = mapItem.FindChild("MapNameLabel").GetComponent<UILabel>();
        UISprite selectSprite = mapItem.FindChild("SelectState").GetComponent<UISprite>();
        UISprite selectLine = mapItem.FindChild("SelectStateLine").GetComponent<UISprite>();

        nameLable.text = mapData.MapName;

        // Id 0 uses the random-map icon; otherwise the thumb id is zero-padded, e.g. "7" gives
        // icon_map_007 and "12" gives icon_map_012, and int.Parse throws on a non-numeric id.
        if (mapData.MapId == 0)
        {
            imageSprite.spriteName = "icon_random_map";
        }
        else
        {

            int mapIndex = int.Parse(mapData.MapThumbID);
            if (mapIndex >= 10)
            {
                imageSprite.spriteName = "icon_map_0" + mapData.MapThumbID;
            }
            else
            {
                imageSprite.spriteName = "icon_map_00" + mapData.MapThumbID;
            }
        }


        // Every non-matching item has both markers hidden, which also clears marker state a clone
        // carried over from the template.
        if (currentSelectedMapID == mapData.MapId)
        {
            currentSelectedMpaItem = mapItem;
            setItemSelect(true);
        }
        else
        {
            selectSprite.gameObject.SetActive(false);
            selectLine.gameObject.SetActive(false);
        }

        // An existing UIPressed is reused so rebuilding does not add a second one.
        UIPressed pressedDelegate = FightTeamUtil.GetPressed(mapItem);
        if (pressedDelegate == null)
        {
            pressedDelegate = FightTeamUtil.CreateObjecPressedDelegate(mapItem);
        }
        pressedDelegate.onPressEx = OnGridItemClick;

    }
    void OnGridItemClick(object obj)
    {
        // If the argument is not a Transform, the old highlight is cleared and nothing stays
        // selected.
        if (currentSelectedMpaItem != null)
            setItemSelect(false);
        currentSelectedMpaItem = obj as Transform;
        if (currentSelectedMpaItem != null)
        {
            setItemSelect(true);
        }
    }

    /// <summary>
    /// OnuseMapBtnClick invokes this directly, so it must be set before a map can be confirmed.
    /// </summary>
    public MapSeletHandler OnMapSelected
    {
        set { OnMapSelectedCallback = value; }
    }

    private void setItemSelect(bool select)
    {
        if (currentSelectedMpaItem)
        {
            UISprite selectSprite = currentSelectedMpaItem.FindChild("SelectState").GetComponent<UISprite>();
            UISprite selectLineSprite = currentSelectedMpaItem.FindChild("SelectStateLine").GetComponent<UISprite>();
            selectSprite.gameObject.SetActive(select);
            selectLineSprite.gameObject.SetActive(select);
        }

    }

    /// <summary>
    /// Only set by callers; clicking does not change it, and Show and InitMapItem read it to
    /// preselect.
    /// </summary>
    public uint CurrentSelectedMapID
    {
        get { return currentSelectedMapID; }
        set { currentSelectedMapID = value; }
    }

    private void InitMapData()
    {
        mapDataList = DataManager.s_MapDataList;
		UnityEngine.Debug.Log("mapDataList"+mapDataList.Count);
    }

    public override void Update()
    {

    }

    public override void Awake()
    {

    }


}
