/*
 * Drives the two-team room screen of an invitation fight. Server messages arrive through
 * UpdateScene and are merged by player id into _playerInfoList. They are then drawn into fixed red
 * and blue slot lists built once in InitScene, with slot 0 of each side kept for that team's
 * manager. The local player's record decides host rights, the start/ready button and who may kick
 * or invite. Most clicks only send requests, and stored state changes when the reply comes back.
 * Incoming invites wait in a static queue that Update shows one at a time while the main UI is
 * visible.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PROTO_TANK;
using TankUnity;
using PROTO_CHALLENGE_ROOM;

//主界面，组队信息
class InvitationFightMainScene: InvitationFightSceneBase
{

	private Transform transformRoomPanel;
	private GameObject gameObjectRoomPanel;			//主界面父节点
	private Transform tfStartGameButton;			//开始游戏
	private Transform tfEixtButton;					//退出房间
	private Transform tfChangeTankButton;			//更换坦克
	private Transform tfChangeMapButton;            //更换地图
	private Transform tfCloseButton;                //关闭邀请界面按钮
	private Transform tfLeftGrid;					//左边列表
	private Transform tfRightGrid;					//右边列表
	private UISprite spRoomMap;						//地图图片
	private Transform itemTempleteL;				//列表的左边参照物
	private UILabel mapNameLabel;					//地图名
	private Transform btnSprite;					//更换地图按钮图片
	private Transform itemTempleteR;				//列表右边参照物
	
	//子界面
	private InvitationFightChangeTankScene tankScene;
	private InvitationFightFriendScene friendScene;
	private InvitationFightChatScene chatScene;
	private InvitationFightChangeBattleMapScene mapScene;
	private List<RoomPlayerItem> redMemeberItems;	//红色队伍列表
	private List<RoomPlayerItem> blueMemeberItems;	//蓝色队伍列表
	/// <summary>
	/// Both teams' slots in build order (red 0, blue 0, red 1, blue 1 and so on), searched when a
	/// slot must be found by player id or by the clicked GameObject.
	/// </summary>
	private List<RoomPlayerItem> allMemberItems;
	/// <summary>
	/// Set when an empty blue slot is clicked while the blue team has no players; it makes the
	/// friend picker single-select and makes SelectFriendCallback send a one-to-one challenge
	/// instead of a room invite list.
	/// </summary>
	private bool isFightInvit = false;

	/*邀请信息*/
	private bool s_HasShowInvite = false;//当前是否有弹出如下消息框

	private InviteInfoData s_CurInVite = null; //当前弹出消息框 的数据

	private List<ROOM_PLAYER> _playerInfoList; //存放玩家信息列表
	
	public static Queue<InviteInfoData> s_InviteList = new Queue<InviteInfoData>(); //邀请信息队列，当返回房间，恢复服务器邀请消息时候，将消息保存，当返回房间界面，将信息取出，展示邀请界面

	/// <summary>
	/// Cleared when the local player quits or is kicked, and on Reset.
	/// </summary>
	private bool isRoomCreateSuccess = false;
	private bool initCompleted = false; //是否初始化
	
	/// <summary>
	/// Slot whose kick button is shown; OnGridItemClick hides it before handling the next click, so
	/// at most one kick button is visible.
	/// </summary>
	private RoomPlayerItem currentSelectItem = null;
	//地图属性	
	private uint _CurrentRoomMapId = 0;
	/// <summary>
	/// Starts as an empty record so MapName can be read before any map has been found.
	/// </summary>
	private RoomMapData _roomCurrentMapData = new RoomMapData();

	//玩家数量
	public int PlayerCount
	{
		// Returns 0 until InitScene creates the list, so the index loops below run zero times
		// instead of throwing.
		get
		{
			if (_playerInfoList != null)
			{
				return _playerInfoList.Count;
			}
			return 0;
		}
	}

	//服务器数据更新
	public override void UpdateScene(InvitationFightDataType dataType, object obj)
	{
		// Each payload is cast with as and dropped when the cast fails, except the invite, which
		// is queued as is. Room info merges players and sets the map. Add-player only merges
		// players. The map reply only moves the map.
		switch (dataType)
		{
		case InvitationFightDataType.UpdateRoomInfo:
			TSM_CHALLENGE_ROOM_INFO roomInfo = obj as TSM_CHALLENGE_ROOM_INFO;
			if (roomInfo != null)
			{
				UpdatePlayerListData(roomInfo.players);
				RoomCurrentMapId = roomInfo.map_id;
			}
			break;
		case InvitationFightDataType.AddPlayerInfo:
			TSM_CHALLENGE_ROOM_ADD_PLAYER addPlayer = obj as TSM_CHALLENGE_ROOM_ADD_PLAYER;
			if (addPlayer != null)
			{
				UpdatePlayerListData(addPlayer.players);
			}
			break;
		case InvitationFightDataType.InvitedFightState:
			s_InviteList.Enqueue(obj as InviteInfoData);
			break;
		case InvitationFightDataType.QuitRoom:
			TSM_CHALLENGE_ROOM_QUIT_REPLY quitReply = obj as TSM_CHALLENGE_ROOM_QUIT_REPLY;
			// Clearing this cancels a pending wipe of the invite queue left by an earlier accept,
			// so invites queued after leaving are still shown by Update.
			_removeAllNoticePanel = false;
			if (quitReply != null)
			{
				QuitRoomHandler(quitReply);
			}
			break;
		case InvitationFightDataType.UpdateMapInfo:
			TSM_CHALLENGE_CHANGE_MAP_REPLY mapReply = obj as TSM_CHALLENGE_CHANGE_MAP_REPLY;
			if (mapReply != null)
			{
				RoomCurrentMapId = mapReply.map_id;
			}
			break;
		case InvitationFightDataType.UpdateTankInfo:
			TSM_CHALLENGE_CHANGE_TANK_REPLY tankReply = obj as TSM_CHALLENGE_CHANGE_TANK_REPLY;
			if (tankReply != null)
			{
				UpdatePlayerTank(tankReply.player_id, tankReply.tank_id);
			}
			break;
		case InvitationFightDataType.RemovePlayerInfo:
			TSM_CHALLENGE_ROOM_KICK_REPLY kickReply = obj as TSM_CHALLENGE_ROOM_KICK_REPLY;
			if (kickReply != null)
			{
				RemovePlayerById(kickReply.player_id);
			}
			break;
		case InvitationFightDataType.UpdatePlayerInfo:
			TSM_CHALLENGE_ROOM_READY_REPLY readyReply = obj as TSM_CHALLENGE_ROOM_READY_REPLY;
			if (readyReply != null)
			{
				UpdatePlayerState(readyReply);
			}
			break;
		case InvitationFightDataType.GameStart:
			break;
		case InvitationFightDataType.ChangeRule:
			TSM_CHALLENGE_LEACHER_CHANGE leaderChange = obj as TSM_CHALLENGE_LEACHER_CHANGE;
			if (leaderChange != null)
			{
				ChangeManager(leaderChange.player_id);
			}
			break;
		}
	}
	
	public bool IsRoomCreateSuccess
	{
		get{
			return isRoomCreateSuccess;
		}
		set
		{
			isRoomCreateSuccess = value;
		}
	}
	
	
	public bool IsRoomHost
	{
		get{
			
			// Host means the local record has type 0, the type CreatManagerData gives the room
			// creator; a player absent from the list is never host.
			if (CurrentPlayerInfo != null && CurrentPlayerInfo.type == 0)
			{
				return true;
			}
			return false;
		}
	}
	
	protected ROOM_PLAYER CurrentPlayerInfo
	{
		get{
			// Looked up with a linear scan on every access, so it always reflects the current list
			// but is null before the local player is added.
			ROOM_PLAYER data = GetPlayerDataById(PlayerOneselfId);
			return data;
		}
	}

	#region 更新玩家信息
	/*获取玩家信息，更改划分方式，之前根据index不支持中途更改队伍类型，导致列表显示混乱，现根据type更新队伍信息，
	 * 在玩家列表数据中包含type，玩家列表中存放的data包含所有玩家，更新列表时候根据type重新排序
	*/

	private void UpdatePlayerListData(List<ROOM_PLAYER> players)
	{
		// Players are merged by id and never removed here. After the merge every stored record is
		// placed into a slot again, and the start/ready button is recomputed from the new team
		// sizes.
		ROOM_PLAYER singlePlayer = null;
		for (int i = 0; i < players.Count; i++)
		{
			singlePlayer = players[i];
			//将玩家数据保存到列表中
			AddPlayer(singlePlayer);
		}
		UpdatePlayerUI();

		UpdateButtonState();
	}

	//房间地图
	private uint RoomCurrentMapId
	{
		get
		{
			return _CurrentRoomMapId;
		}
		set
		{
			// Every assignment, even of the same id, redraws the map icon and name through
			// UpdateRoomMap.
			_CurrentRoomMapId = value;
			UpdateRoomMap();
		}
	}
	
	private string MapName
	{
		get{return _roomCurrentMapData.MapName;}
		set{_roomCurrentMapData.MapName = value;}
	}
	//换队长
	private void ChangeManager(string playerId)
	{
		// Promotes the player to the manager type of the team they are already in, empties their
		// old slot and redraws them in slot 0 of that team. Example: a blue member becomes
		// BLUE_MANAGER, their member slot is Reset, then blue slot 0 shows them.
		ROOM_PLAYER player = null;
		RoomPlayerItem item = null;
		TeamGroup oldGroup = TeamGroup.RED;
		
		player = GetPlayerDataById(playerId);
		
		if (player != null)
		{
			oldGroup = GetTeamGroup(player.type);
			if (oldGroup == TeamGroup.RED)
			{
				player.type = (uint)TeamType.RED_MANAGER;
			}
			else
			{
				player.type = (uint)TeamType.BLUE_MANAGER;
			}
			item = FindItemById(playerId);
			if (item !=null)
			{
				item.Reset();
			}
			
			item =  FindPlayerItemByIndex(0, (int)oldGroup);
			if (item != null)
			{
				item.UpdateData(player);
				// Only type 0 gets its slot forced to ready, matching the creator record that
				// starts in state 1.
				if (player.type == 0)
				{
					//队长默认准备
					item.UpdateStatus((uint)ReadyState.READY);
				}
				// The flag follows whether the local player is host, not whether the promoted
				// player is.
				item.ShowHostFlag(IsRoomHost);
				if (player.player_id == PlayerOneselfId)
				{
					item.ChangeNameColor();
				}
				UpdateButtonState();
			}
		}
	}
	#endregion
	
	#region 获得玩家信息
	
	protected ROOM_PLAYER GetPlayerDataByIndex(int index)
	{
		// Any out-of-range index, including every index while the list is empty, yields null
		// instead of throwing.
		if (index >=0 && index < PlayerCount)
		{
			return _playerInfoList[index];
		}
		return null;
	}
	//通过ID 获得玩家信息
	private ROOM_PLAYER GetPlayerDataById(string playerId)
	{
		ROOM_PLAYER player = null;
		for (int i = 0; i < PlayerCount; i++)
		{
			player = GetPlayerDataByIndex(i);
			if (player != null && player.player_id == playerId)
			{
				return player;
			}
		}
		return null;
	}
	
	//准备状态
	private void UpdatePlayerState(TSM_CHALLENGE_ROOM_READY_REPLY updateData)
	{
		// Updates the stored record and its slot independently; a missing one is skipped, and the
		// button is always recomputed because readiness feeds IsCanStartGame.
		RoomPlayerItem playerItem = FindItemById(updateData.player_id);
		ROOM_PLAYER data = GetPlayerDataById(updateData.player_id);
		if (data != null)
		{
			data.state = updateData.state;
		}
		if (playerItem != null)
		{
			playerItem.UpdateStatus(updateData.state );
		}
		
		UpdateButtonState();
	}
	//按钮
	private void UpdatePlayerButtonState(uint state)
	{
		// State 0 maps to button type 3 (prepare) and 1 to type 4 (cancel). Any other state gives
		// 0, which UpdateRoomButtonUI has no case for, so the button stays as it was.
		uint buttonType = 0;
		if (state == 0)
		{
			//未准备
			buttonType = 3;
		}else if (state == 1)
		{
			//已准备
			buttonType  = 4;
		}
		UpdateRoomButtonUI(buttonType);
	}
	//坦克信息
	private void UpdatePlayerTank(string playerID, uint tankID)
	{
		RoomPlayerItem playerItem = FindItemById(playerID);
		ROOM_PLAYER data = GetPlayerDataById(playerID);
		if (data != null)
		{
			data.tank_id = tankID;
		}
		if (playerItem != null)
		{
			playerItem.UpdateTank(tankID);
		}
	}
	#endregion
	
	#region 房间界面地图	
	//设置房间地图
	private void UpdateRoomMap()
	{
		// When the id is not in the map table nothing changes, so the old icon and name stay on
		// screen.
		string smallSpriteName = string.Empty;
		RoomMapData mapData = getMapDataById((int)RoomCurrentMapId);
		if (mapData != null)
		{
			// The table row itself is kept rather than a copy, which is why Reset swaps in a new
			// record instead of editing this one.
			_roomCurrentMapData = mapData;
			if (RoomCurrentMapId == 0)
			{
				//随机地图
				smallSpriteName = "icon_random_map";
			}else{
				//编号小于10时补两个0
				int mapThumbID = int.Parse(mapData.MapThumbID);
				// Thumb "7" gives icon_map_007 and "12" gives icon_map_012. MapThumbID must be
				// numeric text, or int.Parse throws.
				if (mapThumbID >= 10)
				{
					smallSpriteName = "icon_map_0" + mapData.MapThumbID;
				}else{
					smallSpriteName = "icon_map_00" + mapData.MapThumbID;
				}
			}
			if (spRoomMap != null)
			{
				spRoomMap.spriteName = smallSpriteName;
			}
			if (mapNameLabel != null)
			{
				mapNameLabel.text = MapName;
			}
		}
	}
	//通过id查找地图
	public RoomMapData getMapDataById(int mapId)
	{
		RoomMapData data = null;
		// Linear scan of the shared map table. It returns null when the table is missing or no row
		// has the id, and the first row wins if ids repeat.
		List<RoomMapData> maps = DataManager.s_MapDataList;
		if (maps == null)
		{
			return data;
		}
		for (int i = 0; i < maps.Count; i++)
		{
			data = maps[i];
			if (data != null && data.MapId == mapId)
			{
				return data;
			}
		}
		return null;
	}
	#endregion
	
	
	private int GetPreparedCount()
	{
		ROOM_PLAYER data = null;
		int count = 0;
		for (int i = 0; i < PlayerCount ; i++)
		{
			data = GetPlayerDataByIndex(i);
			// Counts ready players other than the red manager; IsCanStartGame compares the count
			// with PlayerCount - 1, so the red manager's own state never matters.
			if (data.state == (uint)ReadyState.READY && data.type != (uint)TeamType.RED_MANAGER)
			{
				/*队长已经默认准备，再增加普通队员时候，返回到的信息中，队长的state为0，由于我们手动设置state，所以不会产生影响*/
				count++;
			}
		}
		return count;
	}

	//退出房间
	private void QuitRoomHandler(TSM_CHALLENGE_ROOM_QUIT_REPLY quitResult)
	{
		// Only the local player's own quit closes the room; a reply about anyone else leaves lists
		// and slots untouched here.
		TSM_CHALLENGE_ROOM_QUIT_REPLY info = quitResult;
		if (info == null)
		{
			return;
		}
		if (PlayerOneselfId.Equals(info.player_id))
		{
			IsRoomCreateSuccess = false;
			CloseRoom();
		}
		_removeAllNoticePanel = false;
	}
	
	
	//清空玩家数据
	private void RemovePlayerDataById(string playerID)
	{
		ROOM_PLAYER data = null;
		for(int i = 0; i < PlayerCount ; i ++)
		{
			data = GetPlayerDataByIndex(i);
			if (playerID == data.player_id)
			{
				RemovePlayerDataByIndex(i);
			}
		}
	}
	
	protected void RemovePlayerDataByIndex(int index)
	{
		if (index>=0 && index < PlayerCount)
		{
			_playerInfoList.RemoveAt(index);
		}
	}
	
	private void RemovePlayerById(string playerID)
	{
		// A kick of the local player closes the whole room. Otherwise the record and its slot are
		// cleared and the button is recomputed, since team sizes have changed.
		if (PlayerOneselfId.Equals(playerID))
		{
			IsRoomCreateSuccess = false;
			_removeAllNoticePanel = false;
			CloseRoom();
		}
		else
		{
			RemovePlayerDataById(playerID);
			RoomPlayerItem playerItem = FindItemById(playerID);
			if (playerItem != null)
			{
				playerItem.Reset();
			}
			UpdateButtonState();
		}
	}
	
	
	//通过id查找玩家列表
	private RoomPlayerItem FindItemById(string playerID)
	{
		RoomPlayerItem item = null;
		// Empty slots have no dataSource and are skipped; the first slot showing this player is
		// returned.
		for (int i = 0; i < allMemberItems.Count; i++)
		{
			item = allMemberItems[i];
			if (item != null && item.dataSource != null && item.dataSource.player_id == playerID)
			{
				return item;
			}
		}
		return null;
	}
	
	//关闭房间
	private void CloseRoom()
	{
		//隐藏组队主界面按钮
		MainUI.s_MainUI.InvitFightButtonVisible = false;
		/*关闭充足的操作界面, 然后在启动这些界面*/
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.ChangeMap, false);
		// The change-map, change-tank, friend and main screens are all closed before Reset empties
		// slots and records and returns the map to id 0.
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.ChangeTank, false);
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Friend, false);
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Main, false);
		Reset();
	}
	#region 加载界面，初始化界面
	
	private void UpdatePlayerUI()
	{
		// Redraws each stored record in list order; slots of players no longer in the list are not
		// cleared here.
		ROOM_PLAYER player = null;
		for (int i = 0; i < PlayerCount; i++)
		{
			player = _playerInfoList[i]; 
			UpdatePlayerItem(player);
		}
	}	
	
	private TeamGroup GetTeamGroup(uint playerType)
	{
		// Any type outside the four team types falls back to RED.
		TeamGroup group = TeamGroup.RED;
		switch ((TeamType)playerType)
		{
		case TeamType.RED_MANAGER:
		case TeamType.RED:
			group = TeamGroup.RED;
			break;
		case TeamType.BLUE:
		case TeamType.BLUE_MANAGER:
			group = TeamGroup.BLUE;
			break;
		}
		return group;
	}
	
	private void UpdatePlayerItem(ROOM_PLAYER playerData)
	{
		// Managers always take slot 0 of their team. Members keep the slot already showing their
		// id, or take the first free slot from 1 up. A type outside the four values, or a full
		// team giving -1, leaves the record without a slot.
		int itemIndex = -1;
		int teamIndex = -1;
		switch (playerData.type)
		{	//管理员
		case (uint)TeamType.RED_MANAGER:
			itemIndex = 0;
			teamIndex = 0;
			break;
		case (uint)TeamType.BLUE_MANAGER:
			itemIndex = 0;
			teamIndex = 1;
			break;
			//队员
		case (uint)TeamType.RED:
			itemIndex = GetInsertIndex(playerData.player_id, TeamGroup.RED);
			teamIndex = 0;
			break;
		case (uint)TeamType.BLUE:
			itemIndex = GetInsertIndex(playerData.player_id, TeamGroup.BLUE);
			teamIndex = 1;
			break;
		}
		
		if (itemIndex != -1 && teamIndex != -1)
		{
			UpdatePlayerItem(teamIndex, itemIndex, playerData);
		}		
	}
	protected int GetInsertIndex(string playerId, TeamGroup group)
	{
		List<RoomPlayerItem> targetItems = null;
		if (group == TeamGroup.RED)
		{
			targetItems = redMemeberItems;
		}else if(group == TeamGroup.BLUE)
		{
			targetItems = blueMemeberItems;
		}
		ROOM_PLAYER rPlayer = null;
		RoomPlayerItem item = null;
		int findIndex = -1;
		// The search stops at the first slot already showing this id. Example: if blue slot 2
		// shows player P, P is redrawn into slot 2 even when slot 1 has since become free.
		for (int i = 0; i < targetItems.Count && findIndex == -1; i++)
		{
			item = targetItems[i];
			rPlayer = item.dataSource;
			if (rPlayer != null && rPlayer.player_id == playerId)
			{
				findIndex = i;
			}
		}
		if (findIndex == -1)
		{
			findIndex = getUpdateItemIndex(group);
		}
		return findIndex;
	}
	
	private int getUpdateItemIndex(TeamGroup group)
	{
		int findIndex = -1;
		RoomPlayerItem item = null;
		List<RoomPlayerItem> targetItems = null;
		if (group == TeamGroup.RED)
		{
			targetItems = redMemeberItems;
		}else if(group == TeamGroup.BLUE)
		{
			targetItems = blueMemeberItems;
		}
		// Starts at 1 because slot 0 is kept for the manager; with seven slots per team, -1 comes
		// back when slots 1 to 6 are all taken.
		for (int i = 1; i < targetItems.Count; i++)
		{
			item = targetItems[i];
			if (item.dataSource == null)
			{
				return i;
			}
		}
		return findIndex;
	}
	
	private void OnStartBtnClick()
	{
		if (!IsRoomHost)
		{
			//准备
			uint state = CurrentPlayerInfo.state == 0 ? (uint)ReadyState.READY:(uint)ReadyState.UNREADY;
			InvitationFightManager.SendPlayerStateReady(state);
		}else
		{
			// The host may start only with equal, non-empty teams and everyone but the red manager
			// ready. Starting also hides the chat record, fetching the chat screen first if it is
			// not cached.
			if (IsCanStartGame)
			{
				InvitationFightManager.SendGameStart();

				//隐藏世界聊天 开始游戏..
				if (chatScene==null)
				{
					chatScene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.Chat) as InvitationFightChatScene;
				}
				if (chatScene != null)
				{
					chatScene.IsShowChatRecord = false;
				}
			}else
			{
				string tip = Str.L("两边队伍人数相等才可以开始游戏");
				ShowTipText(tip);
			}
		}
	}


	private void ShowTipText(string msg) {
		TankUnity.DepotMessage.SendGameMessage(211, msg);
	}
	private void OnExitBtnClick()
	{
		InvitationFightManager.SendQuitRoom();
	}
	
	private void OnChangeTankBtnClick()
	{
		// Changing tank needs at least one other player in the room, and a ready member must
		// unready first; the host may change while ready.
		if (_playerInfoList.Count <= 1)
		{
			string tip = Str.L("请先邀请对手，再进行更换坦克");
			ShowTipText(tip);
			return;
		}
		if (CurrentPlayerInfo.state == (uint)ReadyState.READY)
		{
			if (!IsRoomHost)
			{
				string tip = Str.L("请取消准备，再进行更换坦克");
				ShowTipText(tip);
				return;
			}
		}
		// The callback and the tank in use are handed over before the tank screen is opened, so
		// the picker starts on the current tank.
		tankScene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.ChangeTank) as InvitationFightChangeTankScene;
		if (tankScene != null)
		{
			tankScene.SetChangeTankCallback(new InvitationFightChangeTankScene.ChangeTankCallbackHandler(ChangeTankCallback));
			TCltTankInfo tankInfo = TankNetDataHolder.GetCurTankInfo();
			if (tankInfo != null)
			{
				tankScene.CurrentTankID = tankInfo.StdID;
			}
		}
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Main, true);
		InvitationFightSceneManager.OpenScene(InvitationFightSceneType.ChangeTank);
	}
	
	private void ChangeTankCallback()
	{
		// Only sends the request; the slot shows the new tank once the change-tank reply reaches
		// UpdatePlayerTank.
		if (tankScene != null)
		{
			DataResearchData  data = tankScene.SelectedTank;
			//请求服务器，更换坦克
			if (data != null)
			{
				InvitationFightManager.SendTankChange(data.m_InsTankId);
			}
		}
	}
	
	private void OnChangeMapBtnClick()
	{
		// UpdateButtonState scales this button to zero for anyone but the host; the picker starts
		// on the current room map.
		mapScene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.ChangeMap) as InvitationFightChangeBattleMapScene;
		mapScene.OnMapSelected = new InvitationFightChangeBattleMapScene.MapSeletHandler(OnMapSelectAction);
		mapScene.CurrentSelectedMapID = RoomCurrentMapId;
		
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Main, true);
		InvitationFightSceneManager.OpenScene(InvitationFightSceneType.ChangeMap);
	}
	
	private void OnMapSelectAction(RoomMapData data)
	{  
		// With other players present the map is set locally and sent to the server. Alone, nothing
		// is sent and only the local display changes. Either way the picker is closed afterwards.
		if (PlayerCount > 1)
		{
			RoomCurrentMapId = data.MapId;
			// 设置地图
			InvitationFightManager.SendMapChange(data.MapId);
		}else{
			//防止当参与组队的人只有自己一个人的时候，会出现地图id存在但是地图不对应的问题
			_roomCurrentMapData = data;
			RoomCurrentMapId = data.MapId;
		}
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.ChangeMap, false);
	}
	
	private void OnCloseBtnClick()
	{
		// Only hides the room and shows the main-UI team button again; the player stays in the
		// room, unlike CloseRoom, which hides that button and resets everything.
		MainUI.s_MainUI.InvitFightButtonVisible = true;
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Main, false);
	}

	//显示界面..
	public override void Show()
	{
		// Showing also re-enables the tank and map buttons that Reset deactivates, shows chat with
		// its record, and closes all other panels.
		if (gameObjectRoomPanel != null)
		{
			gameObjectRoomPanel.SetActive(true);
		}
					if (tfChangeTankButton!=null)
					{
						tfChangeTankButton.gameObject.SetActive(true);
					}
					
					if (tfChangeMapButton!=null)
					{
						tfChangeMapButton.gameObject.SetActive(true);
					}

		if (chatScene == null)
		{
			chatScene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.Chat) as InvitationFightChatScene;
		}
		chatScene.Show();
		chatScene.IsShowChatRecord = true;
		PanelUIController.GetUI().CloseAllPanel();
	}
	
	//获取当前能否开始游戏
	private bool IsCanStartGame
	{
		get
		{
			// Example: red has a manager and one member and blue the same, so PlayerCount is 4,
			// and the game can start once the other three are ready. Two red against one blue
			// fails on team size however many are ready.
			int prepareCount = GetPreparedCount();
			bool allPrepared = prepareCount == PlayerCount - 1;
			
			if (IsEqualPerTeam && allPrepared)
			{
				return true;
			}
			return false;
		}
	}
	//是否每一方队伍人数相等
	private bool IsEqualPerTeam
	{
		get
		{
			int redGroup = GroupPlayerCount(TeamGroup.RED);
			int blueGroup = GroupPlayerCount(TeamGroup.BLUE);
			// Both teams must be non-empty and equal; zero against zero is rejected.
			if (redGroup > 0 && blueGroup == redGroup)
			{
				return true;
			}
			return false;
		}
	}
	
	//更新更换地图图片按钮
	private void UpdateButtonState()
	{
		// Hosts get type 2 (start) or 1 (start disabled) and a visible map button. Others get 4
		// (cancel) when in state 1 and 3 (prepare) otherwise. For them the map button is hidden by
		// scaling it to zero, not by deactivating it.
		uint buttonType = 0;
		GameObject changeMapButton = null;
		
		if (tfChangeMapButton != null)
		{
			changeMapButton = tfChangeMapButton.gameObject;
		}
		if (IsRoomHost)
		{
			if (changeMapButton != null)
			{
				changeMapButton.transform.localScale = Vector3.one;
			}
			if (IsCanStartGame)
			{
				//队长：可以开始游戏
				buttonType = 2;
			}else{
				//队长：准备状态为不可以开始游戏
				buttonType = 1;
			}
		}else{
			if (changeMapButton != null)
			{
				changeMapButton.transform.localScale = Vector3.zero;
			}	
			//队员：状态 已经准备
			switch (CurrentPlayerInfo.state)
			{
			case 1:
				buttonType = 4;
				break;
			case 0:
				buttonType = 3;
				break;
			default:
				buttonType = 3;
				break;
			}
		}
		UpdateRoomButtonUI(buttonType);
	}
	
	private void UpdateRoomButtonUI(uint buttonType)
	{
		//开始按钮
		UIImageButton uiButton = tfStartGameButton.GetComponent<UIImageButton>();
		// The start button needs a child named ButtonSprite, whose sprite is set alongside the
		// button's own sprite names.
		UISprite buttonSprite = tfStartGameButton.transform.FindChild("ButtonSprite").GetComponent<UISprite>();
		if (uiButton == null)
		{
			return;
		}
		// Types 3 and 4 leave disabledSprite as it was; any other type, including 0, changes
		// nothing.
		switch (buttonType)
		{
		case 2:			//队长：开始游戏
			uiButton.isEnabled = true;
			if (buttonSprite != null)
			{
				buttonSprite.spriteName = "button_start_game_normal";
			}
			uiButton.normalSprite = "button_start_game_normal";
			uiButton.hoverSprite = "button_start_game_down";
			uiButton.pressedSprite = "button_start_game_normal";
			uiButton.disabledSprite = "button_start_game_disable";
			break;
			//队长：开始游戏状态不可以
		case 1:
			uiButton.isEnabled = false;
			if (buttonSprite != null)
			{
				buttonSprite.spriteName = "button_start_game_disable";
			}
			uiButton.normalSprite = "button_start_game_disable";
			uiButton.hoverSprite = "button_start_game_disable";
			uiButton.pressedSprite = "button_start_game_disable";
			uiButton.disabledSprite = "button_start_game_disable";
			break;
			//队员：状态  已经准备
		case 4:
			uiButton.isEnabled = true;
			if (buttonSprite != null)
			{
				buttonSprite.spriteName = "button_cancel_normal";
			}
			uiButton.normalSprite = "button_cancel_normal";
			uiButton.hoverSprite = "button_cancel_down";
			uiButton.pressedSprite = "button_cancel_normal";
			break;
			//队长或者队员 未准备
		case 3:
			uiButton.isEnabled = true;
			if (buttonSprite != null)
			{
				buttonSprite.spriteName = "button_prepare_normal";
			}
			uiButton.normalSprite = "button_prepare_normal";
			uiButton.hoverSprite = "button_prepare_down";
			uiButton.pressedSprite = "button_prepare_normal";
			break;
		}
	}
	
	private void UpdatePlayerItem(int teamGroup, int index, ROOM_PLAYER player)
	{
		// Shows the host flag for type 0 and clears it otherwise, so a reused slot does not keep a
		// flag from its previous player.
		RoomPlayerItem item = FindPlayerItemByIndex(index, teamGroup);
		if (item != null)
		{
			item.UpdateData(player);
			if (player.player_id == PlayerOneselfId)
			{
				item.ChangeNameColor();
			}
			
			//两个队长
			if (player.type == 0)
			{
				item.ShowHostFlag(true);
			}else{
				item.ShowHostFlag(false);
			}
		}
	}
	
	private RoomPlayerItem FindPlayerItemByIndex(int index, int group)
	{
		List<RoomPlayerItem> targetItems = null;
		// Any group other than 0 is treated as blue; an index outside 0 to 6 gives null.
		if (group == 0)//红方队伍
		{
			targetItems = redMemeberItems;
		}else{
			targetItems = blueMemeberItems;
		}
		if (index >=0 && index < targetItems.Count)
		{
			return targetItems[index];
		}
		return null;
	}
	
	#endregion
	
	#region 初始化界面
	
	private void InitRoomMainUI()
	{
		InitPlayerListUI();
	}

	//创建队长数据
	public void CreatManagerData()
	{
		// Does nothing if the local player is already listed, so repeat calls keep one record.
		// Otherwise the local player is added as type 0 in red slot 0, already ready with state 1,
		// and with the current tank if there is one.
		if (CurrentPlayerInfo != null)
		{
			return;
		}
		//队长
		ROOM_PLAYER manager = new ROOM_PLAYER();
		manager.type = 0;
		manager.player_id = TankNetDataHolder.sPlayer.SummonerID;
		manager.player_name = TankNetDataHolder.sPlayer.Name ;
		manager.vip = TankNetDataHolder.sVipLv;
		manager.rd_level = uint.Parse(TankNetDataHolder.m_CurDevLevel.ToString());
		manager.player_level = TankNetDataHolder.sPlayer.Level;
		manager.state = 1;
		TCltTankInfo tankInfo = TankNetDataHolder.GetCurTankInfo();
		if (tankInfo != null)
		{
			manager.tank_id = tankInfo.StdID;
		}
		AddPlayer(manager);
		UpdatePlayerItem(0, 0, manager);
	}
	
	
	private string PlayerOneselfId
	{
		get{return TankNetDataHolder.sPlayer.SummonerID;}
	}
	
	private void CloseListItem(int startIndex, TeamGroup group)
	{
		// Disables the team's slots from startIndex to the end; an index at or past the end
		// disables nothing.
		List<RoomPlayerItem> targetItems = null;
		if (group == TeamGroup.BLUE)
		{
			targetItems = blueMemeberItems;
		}else if (group == TeamGroup.RED)
		{
			targetItems = redMemeberItems;
		}
		RoomPlayerItem item = null;
		for(int i = startIndex; i < targetItems.Count; i++)
		{
			item = targetItems[i];
			if (item != null)
			{
				item.Enable(false);
			}
		}
	}
	
	private void AddPlayer(ROOM_PLAYER playerData)
	{
		int playerIndex = -1;
		if (playerData == null)
		{
			return;
		}
		// A record with the same player_id is replaced in place and keeps its position; otherwise
		// the record is appended. Null is ignored, and a server list repeating an id keeps its
		// last entry.
		for (int i = 0; i < PlayerCount && playerIndex == -1; i++)
		{
			ROOM_PLAYER data = GetPlayerDataByIndex(i);
			if (data != null && data.player_id == playerData.player_id)
			{
				playerIndex = i;
			}
		}
		
		if (playerIndex == -1)
		{//不存在
			_playerInfoList.Add(playerData);
		}else{//存在
			_playerInfoList[playerIndex] = playerData;
		}
	}
	
	#region 房间
	/// <summary>
	/// Slots per team, slot 0 included: one manager and up to six members on each side.
	/// </summary>
	private uint groupMaxPlayerCount = 7;
	//初始化 参战者列表
	private void InitPlayerListUI()
	{
		Transform memberItem = null;
		RoomPlayerItem item = null;
		// Slot 0 of each side reuses the template object already in the grid, and slots 1 to 6 are
		// clones of it. Each slot gets the shared click handler and kick callback and goes into
		// its team list and into allMemberItems.
		for (int i = 0; i < groupMaxPlayerCount; i++)
		{
			//红色队伍
			if (i == 0)
			{
				memberItem = itemTempleteL;
			}else{
				memberItem = CreatPlayerInfoItem(tfLeftGrid, TeamGroup.RED);
			}
			item = new RoomPlayerItem();
			item.position = i;
			item.teamFlag = TeamGroup.RED;
			item.BindUI(memberItem.gameObject);
			// An existing press component on the slot is reused rather than adding a second one.
			UIPressed uiPress = memberItem.transform.GetPressed();
			if(uiPress == null)
				uiPress = memberItem.CreateObjecPressedDelegate();
			uiPress.onPressEx = OnGridItemClick;
			item.onKickCallback = new RoomPlayerItem.CallBackHandler(OnKickPlayer);
			redMemeberItems.Add(item);
			allMemberItems.Add(item);
			//蓝色队伍
			if (i == 0)
			{
				memberItem = itemTempleteR;
			}else{
				memberItem = CreatPlayerInfoItem(tfRightGrid, TeamGroup.BLUE);
			}
			item = new RoomPlayerItem();
			//当前位置
			item.position = i;
			item.teamFlag = TeamGroup.BLUE;
			item.BindUI(memberItem.gameObject);
			
			uiPress = memberItem.transform.GetPressed();
			if(uiPress == null)
				uiPress = memberItem.CreateObjecPressedDelegate();
			uiPress.onPressEx = OnGridItemClick;
			item.onKickCallback = new RoomPlayerItem.CallBackHandler(OnKickPlayer);
			blueMemeberItems.Add(item);
			allMemberItems.Add(item);
		}
	}
	
	private void OnKickPlayer(string playerId)
	{
		InvitationFightManager.SendKickPlayer(playerId);
	}
	
	private void OnGridItemClick(object obj)
	{
		RoomPlayerItem roomItem = null;
		Transform go = obj as Transform;
		string toolTip = string.Empty;
		if (go != null)
		{
			roomItem = GetPlayerItemByGameObject(go.gameObject);
		}
		if (roomItem == null)
		{
			return;
		}
		// The previous kick button is hidden on every click, even one that ends in a tip.
		if (currentSelectItem != null)
		{
			currentSelectItem.ShowCloseBtn(false);
		}
		// On an occupied slot the only action is showing a kick button, and only for a manager
		// clicking another player of their own team.
		if (roomItem.dataSource != null)
		{
			bool isSameGroup = IsSameGroup(roomItem.dataSource.type);
			uint roomType = CurrentPlayerInfo.type;
			
			string playerId = roomItem.dataSource.player_id;
			//权限判断
			if (isSameGroup && !playerId.Equals(PlayerOneselfId))
			{	//同队
				
				if (roomType == (uint)TeamType.RED_MANAGER ||roomType == (uint)TeamType.BLUE_MANAGER )
				{
					currentSelectItem = roomItem;
					currentSelectItem.ShowCloseBtn(true);
				}
			}
			return;
		}
		//以下操作时没有数据的情况
		TeamGroup teamFlag = roomItem.teamFlag;
		//请求好有队伍
		if (IsRoomHost)
		{
			//群方队伍如果没有人 提示
			if (teamFlag == TeamGroup.RED && GroupPlayerCount(TeamGroup.BLUE) == 0)
			{
				// The host may fill red slots only after blue has its first player, and on the
				// blue side only slot 0.
				toolTip = Str.L("请先邀请对方首位队员");
				ShowTipText(toolTip);
				return;
			}else if(teamFlag == TeamGroup.BLUE && roomItem.position != 0)
			{
				//对方队伍如果队长
				toolTip = Str.L("你只拥有邀请对方首位队员的权限");
				ShowTipText(toolTip);
				return;
			}
		}
		else
		{
			//队员
			if (CurrentPlayerInfo.type == (uint)TeamType.RED || CurrentPlayerInfo.type == (uint)TeamType.BLUE)
			{
				// Non-host members cannot invite at all; a non-host manager may fill only slots on
				// their own side.
				toolTip = Str.L("队员不拥有邀请权限");
				ShowTipText(toolTip);
				return;
			}else if (teamFlag == TeamGroup.BLUE && CurrentPlayerInfo.type == (uint)TeamType.RED_MANAGER )
			{
				//对方队长
				toolTip = Str.L("你只拥有邀请自己队伍成员的权限");
				ShowTipText(toolTip);
				return;
			}else if (teamFlag == TeamGroup.RED)
			{//自己队伍
				if (CurrentPlayerInfo.type == (uint)TeamType.BLUE_MANAGER || CurrentPlayerInfo.type == (uint)TeamType.BLUE)
				{
					toolTip = Str.L("你只拥有邀请自己队伍成员的权限");
					ShowTipText(toolTip);
					return;
				}
			}
		}
		//打开好友邀请对话框 is FightInvit-- 单邀--不可选择机器人..
		//创建邀请界面，弹出
		friendScene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.Friend) as InvitationFightFriendScene ;
		friendScene.SetInvitationCallback(new InvitationFightFriendScene.SendInvitationCallbackHandler(SelectFriendCallback));
		// Clicking the blue side while it is empty starts a one-to-one challenge with single
		// selection. Every other allowed empty slot sends room invites with multiple selection.
		if (teamFlag == TeamGroup.BLUE && GroupPlayerCount(TeamGroup.BLUE) == 0)
		{
			isFightInvit = true;
		}else{
			isFightInvit = false;
		}
		friendScene.MultipleSelectEnable = !isFightInvit;
		InvitationFightSceneManager.OpenScene(InvitationFightSceneType.Friend);
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Main, false);
	}
	
	private bool IsSameGroup(uint type)
	{
		if (CurrentPlayerInfo == null)
		{
			return false;
		}
		// Relies on the numeric TeamType codes: the two types are added and the sums 2 and 4 count
		// as the same team. No local record gives false.
		uint temp =  type + CurrentPlayerInfo.type;
		if (temp == 2 || temp == 4)
		{
			return true;
		}
		return false;
	}
	
	//通过游戏对象　获得相应　grid／ｉｔｅｍ
	public RoomPlayerItem GetPlayerItemByGameObject(GameObject go)
	{
		// Compares each slot with the GameObject through RoomPlayerItem.Equals; returns null when
		// no slot matches.
		for (int i = 0; i < allMemberItems.Count; i++)
		{
			if (allMemberItems[i].Equals(go))
			{
				return allMemberItems[i];
			}
		}
		return null;
	}
	
	//同意好友代表 然后关闭好友界面
	private void SelectFriendCallback()
	{
		string playerId = null;
		//打开邀请界面选择对手
		TCltTankInfo tankInfo = null;
		// A challenge goes to the first selected friend with the current tank and room map, and
		// nothing is sent without a current tank. Room invites go out as one list, only when it is
		// non-empty.
		List<string> seletedFriends = friendScene.GetSelectedList(null);
		if (isFightInvit)
		{   //单邀--好友邀请
			tankInfo = TankNetDataHolder.GetCurTankInfo();
			if (seletedFriends.Count > 0)
			{
				playerId = seletedFriends[0];//单邀一个人，多邀只有一个人
			}
			if (tankInfo != null)
			{
				InvitationFightManager.SendChallengeStart(playerId, tankInfo.Id.ToString(), RoomCurrentMapId);
			}
		}else
		{
			if (seletedFriends != null && seletedFriends.Count > 0)
			{
				InvitationFightManager.SendRoomInvitList(seletedFriends);
			}
		}
	}
	
	private Transform CreatPlayerInfoItem(Transform parent, TeamGroup group)
	{
		Transform item = null;
		
		if (group == TeamGroup.RED)
		{
			// Clones the team's template, parents it under the grid and sets local position to
			// zero and scale to one.
			item = (Transform)GameObject.Instantiate(itemTempleteL);
		}else{
			item = (Transform)GameObject.Instantiate(itemTempleteR);
		}
		
		item.transform.parent = parent;
		
		UIPanel tempPanel = item.GetComponent<UIPanel>();
		// A UIPanel copied from the template is destroyed so the clone does not keep a panel of
		// its own.
		if(tempPanel) GameObject.Destroy(tempPanel);
		
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = Vector3.one;
		return item;
	}
	
	private int GroupPlayerCount(TeamGroup group)
	{
		// Counts stored records with either type of the team; slots are not consulted.
		int count = 0;
		uint managerType=0,normalType=0;
		
		if (group == TeamGroup.BLUE)
		{
			managerType = (uint)TeamType.BLUE_MANAGER;
			normalType = (uint)TeamType.BLUE;
		}else
		{
			managerType = (uint)TeamType.RED_MANAGER;
			normalType = (uint)TeamType.RED;
		}
		ROOM_PLAYER player = null;
		for (int i = 0; i < PlayerCount; i++)
		{
			player = GetPlayerDataByIndex(i);
			if (player.type == managerType || player.type == normalType)
			{
				count++;
			}
		}
		return count;
	}
	#endregion
	
	#endregion
	
	/*开启，关闭场景*/
	public override void Hide()
	{
		if (gameObjectRoomPanel != null)
		{
			gameObjectRoomPanel.SetActive(false);
		}
		
		//聊天界面隐藏
		if (chatScene != null)
		{
			chatScene.Hide();
		}
	}

	/**新的邀请机制 结合系统主界面 **/
	private bool _removeAllNoticePanel = false;
	/// <summary>
	/// Set when the current invite must be shown or shown again: right after dequeuing one, or
	/// after hiding it because the main UI went away.
	/// </summary>
	private bool _isResumeInvite = false;
	public override void Update()
	{
		if (MainUI.s_MainUI.IsMainUIVisible)
		{
			// Set after accepting an invite; the next time the main UI is visible the queue and
			// the current invite are dropped.
			if (_removeAllNoticePanel)
			{
				s_InviteList.Clear();
				s_HasShowInvite = false;
				s_CurInVite = null;
				_isResumeInvite = false;
				_removeAllNoticePanel = false;
			}
			else
			{
				// Only one invite is on screen at a time; the next is dequeued once the current
				// one is refused or accepted.
				if (!s_HasShowInvite && s_InviteList.Count > 0)
				{
					s_CurInVite = s_InviteList.Dequeue();
					_isResumeInvite = true;
				}
				
				if (s_CurInVite != null && _isResumeInvite)
				{
					InvitationNotifyPanel scene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.NotifyPanel) as InvitationNotifyPanel;
					
					scene.ConfirmCallback(OnAgreeFightInvit);
					scene.ConcelCallback(OnRefuseFightInvit);
					
					InvitationFightSceneManager.UpdataScene(InvitationFightSceneType.NotifyPanel, InvitationFightDataType.InvitedFightState, s_CurInVite);
					scene.Show();
					
					s_HasShowInvite = true;
					_isResumeInvite = false;
				}
			}		
		}
		else
		{
			// While the main UI is hidden the invite is hidden but s_HasShowInvite stays true.
			// When the main UI returns, no new invite is dequeued and the same one is shown again.
			if (s_HasShowInvite)
			{
				InvitationNotifyPanel scene = InvitationFightSceneManager.GetScene(InvitationFightSceneType.NotifyPanel) as InvitationNotifyPanel;
				scene.Hide();
				_isResumeInvite = true;
			}
		}
	}

	//拒绝好友邀请
	private void OnRefuseFightInvit(InviteInfoData data)
	{
		// Challenge invites are refused by the inviter's id, room invites by inviter and room id.
		// All invite flags are then cleared so Update can show the next queued invite.
		if (data.isFightInvite)
		{
			InvitationFightManager.SendChallengeRefuse(data.invitFightData.player_id);
		}else
		{
			InvitationFightManager.SendInvitRefuse(data.invitData.player_id, data.invitData.room_id);
		}
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.NotifyPanel, true);
		s_HasShowInvite = false;
		_isResumeInvite = false;
		s_CurInVite = null;
	}
	//接收好友邀请
	private void OnAgreeFightInvit(InviteInfoData data)
	{
		// Accepting needs a current tank, whose id is sent. Without one, nothing is sent and the
		// queue is kept, but the panel still closes.
		TCltTankInfo tankInfo = TankNetDataHolder.GetCurTankInfo();
		if (tankInfo != null)
		{
			if (data.isFightInvite)
			{
				InvitationFightManager.SendChallengeAccept(data.invitFightData.player_id, tankInfo.Id.ToString()); 
			}else{
				InvitationFightManager.SendInvitAccept(data.invitData.player_id, data.invitData.room_id, tankInfo.Id.ToString());
			}
			_removeAllNoticePanel =true;
		}
		InvitationFightSceneManager.CloseScene(InvitationFightSceneType.NotifyPanel, true);
		s_HasShowInvite = false;
		_isResumeInvite = false;
		s_CurInVite = null;
	}
	
	private void Reset()
	{
		//移除每一格的数据
		int count = allMemberItems.Count;
		RoomPlayerItem item = null;
		// Only occupied slots are reset.
		for (int i = 0; i < count; i++)
		{
			item = allMemberItems[i];
			if (item != null && item.dataSource != null)
			{
				item.Reset();
			}
		}
		
		s_CurInVite = null;
		// Setting id 0 redraws the map through the setter, and UpdateRoomMap runs once more on the
		// next line; if the table has a row with id 0, the random-map icon is shown.
		RoomCurrentMapId = 0;
		UpdateRoomMap();
		isFightInvit = false;
		ClearPlayerData();
		s_HasShowInvite = false;
		//清除id对应的地图数据（它可能就是地图表里的那一行，换一个空的，不清表里的数据）
		_roomCurrentMapData = new RoomMapData();
		isRoomCreateSuccess = false;
		if (chatScene != null)
		{
			chatScene.Reset();
		}
				if (tfChangeTankButton!=null)
				{
					tfChangeTankButton.gameObject.SetActive(false);
				}
				
				if (tfChangeMapButton!=null)
				{
					tfChangeMapButton.gameObject.SetActive(false);
				}
	}
	
	protected void ClearPlayerData()
	{
		_playerInfoList.Clear();
	}


	public	override void InitScene()
	{
		// The lists are recreated on every call, while the slots are built only once, guarded by
		// initCompleted.
		redMemeberItems = new List<RoomPlayerItem>();
		blueMemeberItems = new List<RoomPlayerItem>();
		allMemberItems = new List<RoomPlayerItem>();
		_playerInfoList = new List<ROOM_PLAYER>();

		Transform roomPanel = parentTransCache.FindChild("RoomPanel");
		transformRoomPanel = roomPanel;
		if (transformRoomPanel != null)
		{
			gameObjectRoomPanel = transformRoomPanel.gameObject;
			tfCloseButton = transformRoomPanel.FindChild("CloseButton");
			// The grids, the templates inside them and the button and map objects must exist at
			// these paths under RoomPanel, or the lookups on them throw.
			tfLeftGrid = transformRoomPanel.FindChild("Child_Left/MemberListUI/ItemGrid");
			tfRightGrid = transformRoomPanel.FindChild("Child_Right/MemberListUI/ItemGrid");
			tfEixtButton = transformRoomPanel.FindChild("Child_Middle/Child_Top/Buttons/Button_ExitRoom");
			tfStartGameButton = transformRoomPanel.FindChild("Child_Middle/Child_Top/Buttons/Button_StartGame");
			tfChangeTankButton = transformRoomPanel.FindChild("Child_Middle/Child_Top/Buttons/Button_ChangeTank");
			tfChangeMapButton = transformRoomPanel.FindChild("Child_Middle/Child_Top/MapPanel/ButtonChangeMap");
			spRoomMap = transformRoomPanel.FindChild("Child_Middle/Child_Top/MapPanel/MapIcon").GetComponent<UISprite>();
			mapNameLabel = transformRoomPanel.FindChild("Child_Middle/Child_Top/MapPanel/LabelMapName").GetComponent<UILabel>();
			//列表参照物
			itemTempleteL = tfLeftGrid.FindChild("MemberListItemL");
			itemTempleteR = tfRightGrid.FindChild("MemberListItemR");
			
			btnSprite = tfChangeMapButton.FindChild("ButtonSprite");
			
			//设置点击事件

			bool result = false;
			UIPressed udp;
			// A press handler is added only when the button has none yet, so calling InitScene
			// again does not bind a click twice.
			result = tfStartGameButton.IsCreatePressedDelegate();

			if (!result )
			{
				udp = tfStartGameButton.CreateObjecPressedDelegate();
				udp.onPress = OnStartBtnClick;
			}
			result = tfEixtButton.IsCreatePressedDelegate();
			if (!result)
			{
				udp = tfEixtButton.CreateObjecPressedDelegate();
				udp.onPress = OnExitBtnClick;
			}
			result = tfChangeTankButton.IsCreatePressedDelegate();
			if (!result)
			{
				udp = tfChangeTankButton.CreateObjecPressedDelegate();
				udp.onPress = OnChangeTankBtnClick;
			}
			result = tfChangeMapButton.IsCreatePressedDelegate();
			if (!result)
			{
				udp = tfChangeMapButton.CreateObjecPressedDelegate();
				udp.onPress = OnChangeMapBtnClick;
			}
			result = tfCloseButton.IsCreatePressedDelegate();
			if (!result)
			{
				udp = tfCloseButton.CreateObjecPressedDelegate();
				udp.onPress = OnCloseBtnClick;
			}

			if (!initCompleted)
			{
				InitRoomMainUI();
				initCompleted = true;
			}
		}
	}

	public override void Awake()
	{
	}
}
