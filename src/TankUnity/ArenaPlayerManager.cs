/*
 * Tracks every arena participant by server index, from the load-screen roster through in-match
 * events to teardown. AddPlayer registers a RemotePlayer and updates the shared ArenaPlayerInfo
 * panel. OnAppear later builds the tank object and attaches a controller. Movement, damage, HP,
 * buff and fire messages are routed to that controller by index. The local player's index, camp
 * and ID are static and set by SetSelfIndex, which must run before the local tank appears so it
 * gets the local controller type. GameEnd tears everything down and, by default, schedules the
 * return to the depot scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PROTO_ARENA_LOAD;
using PROTO_ARENA_LOGIC;
using PROTO_ARENA_FIGHTPROP;

namespace TankUnity
{
    public class ArenaPlayerManager
    {
        /// <summary>
        /// Last property and flag lists received for the local player. They are kept so that
        /// CreateRemotePlayer can apply them if they arrive before the local tank exists.
        /// </summary>
        List<TFightProp> mPlayerProp;
        List<TFightFlag> mPlayerFlag;
        /// <summary>
        /// 远程玩家
        /// </summary>
        public class RemotePlayer
        {
                /// <summary>
                /// mData is filled by AddPlayer, while mAppearData and mController stay null until
                /// CreateRemotePlayer runs for this index.
                /// </summary>
                public TSM_ARENA_APPEAR mAppearData;
                public TArenaLoadHero mData;
                public PlayerController mController;
        }

        /// <summary>
        /// 初始化地图参数信息
        /// </summary>
        public static int sMapID = -1;
        /// <summary>
        /// IsArenaMap compares a loaded scene name against sMapName, so changing this default
        /// changes which scene counts as the arena.
        /// </summary>
        public static string sMapName = "scene052";
        public static string sMapDescription = String.Empty;
        /// <summary>
        /// Set by AddPlayers to half the roster size using integer division.
        /// </summary>
        public static int sTeamPlayerCout =0;
        public static int sMapMode = 0;
        public static int sMapFightType = 0;
        public static int sSkyType = 0;
        public static bool IsArenaMap(string LoadMapName)
        {
            return sMapName == LoadMapName;
        }

        /// <summary>
        /// True only when sMapMode is 4 or 5, and false for every other mode value.
        /// </summary>
        public static bool IsMultiCampMode
        {
            get
            {
                return sMapMode == 4 || sMapMode == 5;
            }
        }

        /// <summary>
        /// Any ArenaPlayerInfo left from an earlier manager is destroyed and nulled first, so the
        /// GetArenaPlayerInfo call below creates a fresh "_PlayerInfos_" object for this manager.
        /// The static Instance then points at the newest manager.
        /// </summary>
        public ArenaPlayerManager()
        {
            if (mInfos != null)
            {
	            mInfos.DestorySelf();
            	mInfos = null;
            }
            GetArenaPlayerInfo();
            Instance = this;
        }

        /**
         * 获取玩家信息
         */
        private static ArenaPlayerInfo mInfos = null;

        /// <summary>
        /// Lazily creates the info holder, so any static caller (AddPlayer, PlayerReady and others)
        /// gets a valid component even before a manager is constructed.
        /// </summary>
        public static ArenaPlayerInfo GetArenaPlayerInfo()
        {
            if (mInfos == null)
            {
                GameObject info = new GameObject("_PlayerInfos_");
                mInfos = info.AddComponent<ArenaPlayerInfo>();
            }
            
            return mInfos;
        }

        /// <summary>
        /// Index taken from the most recent view property change. OnPlayerViewPropChange overwrites
        /// it on each call.
        /// </summary>
        private static int mRemotHidePlayerIndex = -1;

        /// <summary>
        /// 激活、关闭Buff粒子效果
        /// </summary>
        /// <param name="BufferID"></param>
        /// <param name="TankIndex"></param>
        /// <param name="PartcileTemplate"></param>
        public void EnableBufferParticle(string BufferID, int TankIndex, string PartcileTemplate,int Std)
        {
            // When OptimizePlatform returns true, nothing is registered. A later
            // DisableBufferParticle then also does nothing for that ID, because it is behind the
            // same check.
            if (!QualitySetter.OptimizePlatform())   //超低配不开粒子
            {

                // Duplicate buffer IDs, unknown tank indexes and tanks that have not appeared yet
                // (null controller) are ignored. The first registration of an ID wins.
                if (mBuffers.ContainsKey(BufferID) == false && mAllPlayers.ContainsKey(TankIndex) && mAllPlayers[TankIndex].mController != null)
                {
                    BufferIndexer lPair = new BufferIndexer();
                    lPair.mBufferId = BufferID;
                    lPair.mPartileTemplate = PartcileTemplate;
                    lPair.mTankIndex = TankIndex;
                    lPair.mController = mAllPlayers[TankIndex].mController;
                    lPair.mController.ShowBufferParticles(PartcileTemplate,true,true, BufferID);
                    lPair.mBuffStd = Std;
                    // Registration happens before the Std check, so buffs with any Std still get
                    // their particles and can later be removed by ID.
                    mBuffers.Add(BufferID, lPair);

                    //新甘蓝
                    int _ganranLevel = 0;
                    // Only Std values 2689, 2690 and 2691 take part, mapping to levels 0, 1 and 2.
                    // For example, Std 2690 calls UpdateGanRanBuffer(1), and any other Std returns
                    // here.
                    if (lPair.mBuffStd == 2689)
                    {
                        _ganranLevel = 0;
                    }
                    else if (lPair.mBuffStd == 2690)
                    {
                        _ganranLevel = 1;
                    }
                    else if (lPair.mBuffStd == 2691)
                    {
                        _ganranLevel = 2;
                    }
                    else
                    {
                        return;
                    }

                    RemotePlayer controlRemotePlayer = mAllPlayers[TankIndex];
                    if (controlRemotePlayer != null)
                    {
                        controlRemotePlayer.mController.UpdateGanRanBuffer(_ganranLevel);
                    }


                }
            }
        }

        /// <summary>
        /// Looks up the stored BufferIndexer by ID, turns its particle template off on the same
        /// controller that enabled it, and drops the entry. Unknown IDs are ignored.
        /// </summary>
        public void DisableBufferParticle(string BufferID)
        {
            if (!QualitySetter.OptimizePlatform())   //超低配不开粒子
            {

                if (mBuffers.ContainsKey(BufferID))
                {
                    BufferIndexer lPair = mBuffers[BufferID];
                    lPair.mController.ShowBufferParticles(lPair.mPartileTemplate, false, true, BufferID);
                    mBuffers.Remove(BufferID);

                    //新甘蓝
                    int _ganranLevel = 0;
                    // Same Std filter as EnableBufferParticle. Only buffs that raised a level
                    // there hide it here.
                    if (lPair.mBuffStd == 2689)
                    {
                        _ganranLevel = 0;
                    }
                    else if (lPair.mBuffStd == 2690)
                    {
                        _ganranLevel = 1;
                    }
                    else if (lPair.mBuffStd == 2691)
                    {
                        _ganranLevel = 2;
                    }
                    else
                    {
                        // Any other Std has no infection effect to hide.
                        return;
                    }

                    if (lPair.mController != null)
                    {
                        lPair.mController.HiddenGanRanBuffer();
                    }


                }
            }
        }

        /// <summary>
        /// 添加一个玩家
        /// </summary>
        /// <param name="Player"></param>
        public void AddPlayer(TArenaLoadHero Player)
        {
            // A repeated index is skipped entirely, including the UI and message updates below, so
            // roster data from the first call stays in place.
            if (!mAllPlayers.ContainsKey((int)Player.Index))
            {
                RemotePlayer lRemoteTank = new RemotePlayer();
                lRemoteTank.mData = Player;
                mAllPlayers.Add((int) Player.Index, lRemoteTank);

                #region UI 信息添加
                // 添加到玩家信息列表
                DataResearchData  mTankResearData = TankPlayerInfo.GetDataResearch((int)Player.StdTankID);
                // The tank type and name shown on the panel come from the research data looked up
                // by the player's StdTankID, not from the hero record itself.
                GetArenaPlayerInfo().SetPlayer((int)Player.Index, Player.Name, (int)Player.Camp, mTankResearData.m_TankType, mTankResearData.m_TankName, Player.EvolutionLevel);
                GetArenaPlayerInfo().SetState((int)Player.Index, (Player.LoadReady) ? 1 : 0);
                GetArenaPlayerInfo().SetProgress((int)Player.Index, Player.Progress);
                GetArenaPlayerInfo().SetLevel((int)Player.Index, Player.Level);
                // Message 177 is also sent by PlayerReady, so both a new player and a ready change
                // reach the same listeners.
                DepotMessage.SendGameMessage(177, Player.Index);  // 玩家人数变化 事件通知
                #endregion
            }
        }

        /// <summary>
        /// 一次新增多个玩家的信息
        /// </summary>
        /// <param name="Players"></param>
        public void AddPlayers(List<TArenaLoadHero> Players)
        {
            // Example: a roster of 10 sets sTeamPlayerCout to 5, and a roster of 7 gives 3.
            sTeamPlayerCout = Players.Count / 2;
            for (int i=0;i<Players.Count;i++)
            {
                AddPlayer(Players[i]);
            }
        }

        /// <summary>
        /// 空投飞机
        /// </summary>
        /// <param name="AirFly"></param>
        public void AirFly(TSM_ARENA_AIRRESUPPLY AirFly)
        {
            // When no AirPlane instance exists, the resupply message is dropped and no notice is
            // shown.
            if (AirPlane.Instance() != null)
            {
                // Server positions are reordered as (X, Z, Y) to fit Unity, where the server's Z
                // is height. For example, server (10, 20, 3) becomes Vector3(10, 3, 20). The
                // flight time is divided by 1000, so 2500 becomes 2.5f.
                AirPlane.Instance().StartFly(new Vector3(AirFly.spos.pos_X, AirFly.spos.pos_Z, AirFly.spos.pos_Y),
                                                                    new Vector3(AirFly.dpos.pos_X, AirFly.dpos.pos_Z, AirFly.dpos.pos_Y),
                                                                    (float)AirFly.flytime/1000.0f, (int)AirFly.camp);
                UIInformation mUI = PlayerController.GetUIInformation();
                if (mUI != null)
                {
                    mUI.ShowMsg(Str.L("空中补给即将到达..."), 5);
                }
            }
        }

        /// <summary>
        /// 投下道具、水晶
        /// </summary>
        /// <param name="Item"></param>
        public void DropItems(TSM_ARENA_APPEAR_OBJ Item)
        {
            // The same axis reorder applies, plus 0.5 added to the height. DelayShow is divided by
            // 1000, so 1500 becomes 1.5f.
            AirPlane.DropItem((int)Item.Index, (int)Item.StdID, new Vector3(Item.Position.pos_X, Item.Position.pos_Z + 0.5f, Item.Position.pos_Y), (float)Item.DelayShow / 1000.0f, (int)Item.ObjType, (int)Item.Camp);
        }

        /// <summary>
        /// 说话 拿到文件进行播放
        /// </summary>
        /// <param name="Voice"></param>
        public void OnVoice(TSM_ARENA_VOICE Voice)
        {
            #region V2
            //收到了同阵营的说话
	        int lIndex = (int)Voice.Index;
	        // Voice from an index not in the roster, or arriving while USpeeker has no instance,
	        // is discarded.
	        if(USpeeker.Instance() != null && mAllPlayers.ContainsKey(lIndex))
	        {
	        	string lSpeekerName = mAllPlayers[lIndex].mController.GetCachedPlayer().mName;
	        	byte[] lVoiceData = null;
	        	try
	        	{
					// If the string cannot be decoded, the error is logged and lVoiceData stays
					// null, so that clip is skipped without stopping later ones.
					lVoiceData = USpeeker.StringToBytes(Voice.voice);
				} catch (Exception e) {
		    		GameUtil.LogError(e.Message, true);
		    	}
		    	
		    	if(lVoiceData != null)
				{//播放
					USpeeker.Instance().PushVoiceData(lSpeekerName, Voice.flag, lVoiceData);
				}
	        }
            #endregion
        }

        public void OnOpenVoice(TSM_ARENA_VOICE_SWITCH Voice)
        {
            // Any non-zero open value enables the speak UI, and only zero disables it.
            if(Voice.open != 0)
            {
                SpeekUI.bEnable = true;
            }
            else
            {
                SpeekUI.bEnable = false;
            }
        }
        public void OnPlayCommanderSound(int playerIndex, string filePath)
        {
            // The index must already be registered, because the dictionary indexer throws
            // KeyNotFoundException otherwise. A player whose tank has not appeared has a null
            // controller.
            RemotePlayer rp = mAllPlayers[playerIndex];
            rp.mController.PlaysCommanderSound(filePath);
        }

        ///  道具被拾取
        public void OnDisappear(TSM_ARENA_DISAPPEAR data)
        {
            // Only the item's index is forwarded. AirPlane decides what removing it means.
            AirPlane.DisappearItem((int)data.Index);
        }

        /// <summary>
        /// Returns the roster record from AddPlayer, or null for an unknown index. It works before
        /// the tank has appeared.
        /// </summary>
        public TArenaLoadHero GetPlayer(int Index)
        {
            if (mAllPlayers.ContainsKey(Index))
            {
                return mAllPlayers[Index].mData;
            }
            return null;
        }

        public void PlayerReady(int Index,bool Ready)
        {
            // Unlike GetPlayer, this indexes directly, so the player must have been added first or
            // the indexer throws.
            mAllPlayers[Index].mData.LoadReady = Ready;
            GameUtil.Log("----> Remote Tank Ready : " + Index, true);

            GetArenaPlayerInfo().SetState(Index, (Ready)?1:0);
            DepotMessage.SendGameMessage(177, Index);  // 玩家信息发生变化
        }

        public void PlayerProgress(TSM_ARENA_LOAD_PROGRESS data)
        {
            // Requires a registered index, like PlayerReady. Message 178 carries the whole
            // progress message rather than just the index.
            mAllPlayers[(int)data.Index].mData.Progress = data.Progress;

            GetArenaPlayerInfo().SetProgress((int)data.Index, data.Progress);
            DepotMessage.SendGameMessage(178, data);  // 玩家信息发生变化
        }

        public void PlayerOnline(int Index,bool OnLine)
        {
            // Only the roster record is updated. No UI change or message is sent for going online
            // or offline.
            mAllPlayers[Index].mData.Online = OnLine;
        }

        /// <summary>
        /// Mirrors the index into ArenaManager.sPlayerIndex and the camp into
        /// MapController.sPlayerCamp. CreateRemotePlayer compares against these to pick the local
        /// controller and to mark allies, so this has to run before the local player's appear
        /// message.
        /// </summary>
        public void SetSelfIndex(string SummonerID, int Index,int Camp, Vector3 Position)
        {
            mPlayerIndex = Index;
            ArenaManager.sPlayerIndex = Index;
            mPlayerCamp = Camp;
            MapController.sPlayerCamp = Camp;
            mArenaPlayerID = SummonerID;
            GameUtil.Log(String.Format("---> Self Tank Index {0}, Camp {1}",Index,Camp), true);
        }

        public void OnAppear(TSM_ARENA_APPEAR data)
        {
            GameUtil.Log("----------> Appear - " + data.Index, true);
            // The player must already be in mAllPlayers from AddPlayer, because CreateRemotePlayer
            // indexes the dictionary directly.
            CreateRemotePlayer(data);
        }

        public void OnRelive(TSM_ARENA_RELIVE data)
        {
            int index = (int)data.Index;
            // The revive animation runs for any registered player. The dead-screen handling below
            // applies only to the local player.
            if (mAllPlayers.ContainsKey(index))
            {
                PlayerController lController = mAllPlayers[index].mController;
                lController.OnRevive();
            }

            // For the local player, the dead or spectate overlay is switched and the watch-war UI,
            // if it exists, is hidden.
            if (index == GetPlayerIndex())
            {
                TankDeadShow.ShowDeadReLiveOrWatchWar();
                if (WatchWarUI.mWatchWarUI)
                {
                    WatchWarUI.mWatchWarUI.Hidden();
                }
            }
        }

        public void OnDie(TSM_ARENA_DIE data)
        {
            int index = (int)data.Index;
            if (mAllPlayers.ContainsKey(index))
            {
                PlayerController lController = mAllPlayers[index].mController;
                lController.OnDie();
            }

            // In kill-and-watch mode, the local death screen is not shown. Only the controller's
            // OnDie above runs.
            if (TankDeadShow.IsKillAndWatchWarModel())
            {
                return;
            }

            if (index == GetPlayerIndex())
            {
                TankDeadShow.ShowDeadOrWatchWar();
            }
        }
        /// <summary>
        /// 把同阵营的玩家记下来，到一起
        /// </summary>
        public void ClearWatchWarList()
        {
            mWatchWarList.Clear();
            // The local player must be registered with a created controller, because
            // GetRemotePlayer returns null for an unknown index and the member access would throw.
            int index = GetRemotePlayer(GetPlayerIndex()).mController.mCamp;

            // Rebuilds the list from the controllers' current camps. CreateRemotePlayer instead
            // adds by the camp in the appear message, so the order here follows dictionary
            // enumeration.
            foreach (int id in mAllPlayers.Keys)
            {
                RemotePlayer lPlayer = mAllPlayers[id];
                if (lPlayer.mController != null && lPlayer.mController.mCamp == index)
                {
                    mWatchWarList.Add(id);
                }
            }
        }

        public void OnReposition(TSM_ARENA_RESET_POSITION data)
        {
            int index = (int)data.Index;
            if (mAllPlayers.ContainsKey(index))
            {
                PlayerController lController = mAllPlayers[index].mController;
                // An orientation of 1000 or more leaves the rotation unchanged, so a position-only
                // reset can be sent with a large orientation value.
                if (data.Orientation < 1000f)
                    lController.SetRotation(data.Orientation);
                lController.SetPosition(new Vector3(data.Position.pos_X, data.Position.pos_Z, data.Position.pos_Y));
            }
        }
        /// <summary>
        /// 与自己相关的伤害变化
        /// </summary>
        /// <param name="data"></param>
        public void OnDamage(TSM_ARENA_ATTACKDAMAGE data)
        {
            //范围伤害只算玩家自己
            //map的范围伤害算每个人
            int lSourceIndex = (int)data.SourceIndex;
            // Damage is applied only when both indexes are known. A local source skips
            // SetHitController, while any other source also records the target as its last hit.
            int lTargetIndex = (int)data.TargetIndex;

            if(mAllPlayers.ContainsKey(lSourceIndex)  && mAllPlayers.ContainsKey(lTargetIndex))
            {
                 //左右设备血的减少是与受攻击的玩家绑定的
                if (lSourceIndex != mPlayerIndex)
                {
                    PlayerController lAttacker = mAllPlayers[lSourceIndex].mController;
                    PlayerController lAttackee = mAllPlayers[lTargetIndex].mController;
			        // The unsigned damage is widened to long before negation so large values do
			        // not wrap. For example, 250 becomes -250 on VT_DamageHP.
			        lAttackee.UpdateValue(ValueType.VT_DamageHP, -(long)data.Damage);
                    lAttacker.SetHitController(lAttackee);
                }
                else
                {
                    PlayerController lAttackee = mAllPlayers[lTargetIndex].mController;
                    lAttackee.UpdateValue(ValueType.VT_DamageHP, -(long)data.Damage);
                }
            }


            ///  兼容 v1.0.9 的区域伤害
            List<TargetIndexs> _targetIndexs = data.indexs;
            // Each listed target that is registered receives the full data.Damage, with the same
            // local versus remote split as above. Unknown indexes in the list are skipped.
            if (_targetIndexs != null && mAllPlayers.ContainsKey(lSourceIndex))
            {
                for (int i = 0; i < _targetIndexs.Count; i++)
                {
                    if (mAllPlayers.ContainsKey((int)_targetIndexs[i].index))
                    {
                        lTargetIndex = (int) _targetIndexs[i].index;

                        if (lSourceIndex != mPlayerIndex)
                        {
                            PlayerController lAttacker = mAllPlayers[lSourceIndex].mController;
                            PlayerController lAttackee = mAllPlayers[lTargetIndex].mController;
                            lAttackee.UpdateValue(ValueType.VT_DamageHP, -(long) data.Damage);
                            lAttacker.SetHitController(lAttackee);
                        }
                        else
                        {
                            PlayerController lAttackee = mAllPlayers[lTargetIndex].mController;
                            lAttackee.UpdateValue(ValueType.VT_DamageHP, -(long) data.Damage);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The last HP pushed for the local player, or -1 until one arrives. CreateRemotePlayer
        /// uses it instead of the appear HP when it is positive.
        /// </summary>
        private float mBackHp = -1f;
        public void OnPlayerHPChange(TSM_ARENA_HERO_HP data)
        {
            //人民发生了变化
            mBackHp = (float)data.Value;
            if (mPlayerIndex != -1 && mAllPlayers.ContainsKey(mPlayerIndex) && mAllPlayers[mPlayerIndex].mController != null)
            {
                RemotePlayer lPlayer = mAllPlayers[mPlayerIndex];
                //左下角的HP发生变化
		        lPlayer.mController.UpdateValue(ValueType.VT_PlayerHP, (float)data.Value);
            }
        }

        public void OnHpChange(TSM_ARENA_VIEW_HP data)
        {
            //我能看见的hp发生了变化
            int lIndex = (int)data.Index;
            // Unlike the other HP handlers, this does not exclude the local player, so the local
            // tank's viewed HP is updated too.
            if (mAllPlayers.ContainsKey(lIndex))
            {
                RemotePlayer lPlayer = mAllPlayers[lIndex];
                //左下角的HP发生变化
		        lPlayer.mController.UpdateValue(ValueType.VT_ViewHP, (float) data.hp);
            }
        }

        public void OnBufferDecHp(TSM_ARENA_DECHP data)
        {
            int lIndex = (int)data.Index;
            // Buff HP loss for the local player is ignored here. Remote values are negated, so a
            // Value of 40 becomes -40 on VT_BufferHP.
            if (lIndex != mPlayerIndex && mAllPlayers.ContainsKey(lIndex))
            {
                RemotePlayer lPlayer = mAllPlayers[lIndex];
                lPlayer.mController.UpdateValue(ValueType.VT_BufferHP, 0f - (long)data.Value);
            }
        }

        /// <summary>
        /// Overload for HP gain. It uses the same VT_BufferHP channel as the loss handler, but
        /// passes the value as positive.
        /// </summary>
        public void OnBufferDecHp(TSM_ARENA_INCHP data)
        {
            int lIndex = (int)data.Index;
            if (lIndex != mPlayerIndex && mAllPlayers.ContainsKey(lIndex))
            {
                RemotePlayer lPlayer = mAllPlayers[lIndex];
                lPlayer.mController.UpdateValue(ValueType.VT_BufferHP, (float)data.Value);
            }
        }

        public void UpdateSimpletCount(TSM_ARENA_CURRCLIPCAPACITY data)
        {
            // The local index must be registered with a controller once it is not -1, because the
            // indexer is used without a ContainsKey check.
            if(data!=null && mPlayerIndex != -1 )
            {
                mAllPlayers[mPlayerIndex].mController.UpdateSimpletCount((int)data.num);
            }
        }

        public void StopFire(TSM_ARENA_ATTACKSTOP data)
        {
            int lAttackType = (int) data.attackType;
            // Only attack type 2 is handled. Stop messages of any other type are ignored.
            switch(lAttackType)
            {
                case 2:  //机枪
                    int lIndex = (int)data.Index;
                    if(lIndex != mPlayerIndex && mAllPlayers.ContainsKey(lIndex))
                    {
                        PlayerController lController =  mAllPlayers[lIndex].mController;
                        lController.StopFire(true);	//非自己停止开火
                    }
                    break;
            }
        }

        public void OnFireHit(TSM_ARENA_ATTACK data)
        {
            //非自己打出的
            //自己打出的在火炮击中的时候显示击中效果
            int lIndex = (int)data.SourceInex;
            // Effects for the local player's own shots are skipped unless kill-and-watch mode is
            // active, because then the local tank is also driven by server messages.
            if(lIndex != mPlayerIndex || TankDeadShow.IsKillAndWatchWarModel())
            {
                if(mAllPlayers.ContainsKey(lIndex))
                {
                    PlayerController lController = mAllPlayers[(int)data.SourceInex].mController;

                    // Under the older room code version, the effect plays only when TargetInex is
                    // uint.MaxValue. Otherwise the first entry of data.indexs must be
                    // uint.MaxValue, and an empty or null list shows nothing.
                    if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.8"))
                    {
                        if (data.TargetInex == uint.MaxValue)
                        {
                            lController.FireRemote(data, -1);
                        }
                    }
                    else
                    {
                        //对范围伤害 否则 不进行特效表现
                        List<TargetIndexs> targetList = data.indexs;
                        if (targetList == null || targetList.Count == 0)
                        {
                            return;
                        }
                        if (targetList[0].index == uint.MaxValue)
                        {
                            lController.FireRemote(data, -1);
                        }
                    }
                }
            }
        }

        public void OnMoveSYN(TSM_ARENA_MOVE_SYN data)
        {
        }

        public void OnMove(TSM_ARENA_MOVE data)
        {
            int lIndex = (int)data.Index;
            // Same gating as OnFireHit. Normally the local tank moves from input, so only other
            // players' moves are applied. The destination uses the same (X, Z, Y) axis reorder.
            if(lIndex != mPlayerIndex || TankDeadShow.IsKillAndWatchWarModel())
            {
                if(mAllPlayers.ContainsKey(lIndex))
                {
                    RemotePlayer lRemot = mAllPlayers[lIndex];
                    TClt3DPosition lDest = data.Destination;
                    lRemot.mController.MoveTo(new Vector3(lDest.pos_X, lDest.pos_Z, lDest.pos_Y), data.Orientation);
                }
            }
        }

        public void OnFireRotate(TSM_ARENA_TURRET data)
        {
            int lIndex = (int)data.Index;
            // Only the yaw angle is passed, and the second component is always 0.
            if(lIndex != mPlayerIndex || TankDeadShow.IsKillAndWatchWarModel())
            {
                if(mAllPlayers.ContainsKey(lIndex))
                {
                    RemotePlayer lRemot = mAllPlayers[lIndex];
                    lRemot.mController.OnFireRotate(new Vector2(data.Angle, 0));
                }
            }
        }

        /*** 正式开始对战 ***/
        /// <summary>
        /// 正式开始对战
        /// </summary>
        public void OnStartBattle()
        {
            // Has no effect until the local player is set and registered. Readiness and the
            // background audio are both tied to the local controller.
            if(mPlayerIndex != -1 && mAllPlayers.ContainsKey(mPlayerIndex))
            {
                RemotePlayer lRemote = mAllPlayers[mPlayerIndex];
                lRemote.mController.SetReady(true);
                //加载完成 播放背景音乐
                ArenaAudioController.AddAudio(ArenaAudioType.ARENA_METAL);
            }
        } 

        /*** 此方法用作追击使用，获取每个玩家对应角色的详细信息 ***/
        /// <summary>
        /// 根据指定索引获取一个玩家
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public RemotePlayer GetRemotePlayer(int Index)
        {
            // Returns null for any index not added through AddPlayer. A returned player may still
            // have a null mController if it has not appeared.
            if(mAllPlayers.ContainsKey(Index))
            {
                return mAllPlayers[Index];
            }
            return null;
        }

        public RemotePlayer GetWatchWarPlayer(int mIndex)
        {
            // Out-of-range positions, including negatives, return null rather than throwing. The
            // position is converted to a player index through mWatchWarList.
            if (mWatchWarList.Count <= mIndex || mIndex < 0) return null;
            int index = mWatchWarList[mIndex];
            return GetRemotePlayer(index);
        }

        public static bool IsPlayer(int index)
        {
            // Compares against the static local index, which is -1 before SetSelfIndex and after
            // GameEnd, so no real index matches then.
            return index == mPlayerIndex;
        }

        private void CreateRemotePlayer(TSM_ARENA_APPEAR data)
        {
            // A tank object is built only on the first appear for an index. Later appear messages
            // for a player that already has a controller are ignored.
            RemotePlayer lRemotePlayer = mAllPlayers[(int) data.Index];
            if(lRemotePlayer.mController == null)
            {
                TankLog.Instance().Log(String.Format("Create Tank ShapeID : {0}",data.Shape_ID));
                GameObject lDepotElementsPrefab = ResourceManager.LoadResource<GameObject>(GameUtil.GetTankPathByID(data.Shape_ID));
                if (lDepotElementsPrefab == null)
                {
                    TankLog.Instance().LogError("Tank : " + data.Shape_ID + " NOT FOUND");
                    // If the requested shape's prefab is missing, it falls back to the prefab for
                    // a fixed shape ID, so a tank is still spawned.
                    lDepotElementsPrefab = ResourceManager.LoadResource<GameObject>(GameUtil.GetTankPathByID(32004));
                }

                GameObject nTank = (GameObject)(GameObject.Instantiate(lDepotElementsPrefab));
                /*init tank*/
                if (mPlayerIndex != data.Index || TankDeadShow.IsKillAndWatchWarModel())
                {
                    if (TankDeadShow.IsKillAndWatchWarModel())
                    {
                        RemotePlayerControllerEx.isCountDownOver = false;

                        if (mPlayerIndex != data.Index)
                        {
                            lRemotePlayer.mController = nTank.AddComponent<RemotePlayerController>();
                            lRemotePlayer.mController.UnWatchWar();
                        }
                        else
                        {
                            lRemotePlayer.mController = nTank.AddComponent<RemotePlayerControllerEx>();
                        }
                    }
                    else
                    {
                        lRemotePlayer.mController = nTank.AddComponent<RemotePlayerController>();
                    }
                    nTank.name = "RemoteTank_" + data.Name;

                    // The older room code version forces the common fire type. Otherwise the fire
                    // type is looked up by StdTankID.
                    if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.8"))
                    {
                        lRemotePlayer.mController.mFireType = FireType.FireType_0_Common;
                    }
                    else
                    {
                        lRemotePlayer.mController.mFireType = (FireType)DatasResearch.GetFireType((int)data.StdTankID);
                    }

                    // A player that is already dead on appear is put straight into the dead state.
                    if (data.Dead != 0)
                    {
                        lRemotePlayer.mController.OnDie();
                    }
                }
                else
                {
                    // Any existing ArenaPlayerController object is destroyed first, so only the
                    // new local tank carries that component.
                    ArenaPlayerController mTmpController = GameObject.FindObjectOfType(typeof(ArenaPlayerController)) as ArenaPlayerController;
                    if (mTmpController != null)
                    {
                        GameObject.Destroy(mTmpController.gameObject);
                    }

                    lRemotePlayer.mController = nTank.AddComponent<ArenaPlayerController>();
                    lRemotePlayer.mController.mCamp = (int)data.Camp;
                    nTank.name = "PlayerTank_" + data.Name;
                    lRemotePlayer.mController.SetReady(false);

                    if (GlobalNetDataHolder.sRoomCodeVersion.Trim().Equals("v1.0.8"))
                    {
                        lRemotePlayer.mController.mFireType = FireType.FireType_0_Common;
                    }
                    else
                    {
                        lRemotePlayer.mController.mFireType = (FireType) DatasResearch.GetFireType((int) data.StdTankID);
                    }
                    mArenaPlayer = lRemotePlayer.mController;

                    // For a local player who reconnects dead, bReloadDie is flagged and the
                    // controller is made ready at once rather than waiting for OnStartBattle.
                    if (data.Dead != 0)
                    {
                        mArenaPlayer.bReloadDie = true;
                        mArenaPlayer.SetReady(true);
                    }
                }


                // Both values default to 1.0 and keep that if the matching property is missing
                // from data.props.
                float lMaxHP = 1.0f;
                float _arenaViewDistance = 1.0f;
                lRemotePlayer.mAppearData = data;
                lRemotePlayer.mController.mIndex = (int) data.Index;
                lRemotePlayer.mController.mCamp = (int)data.Camp;
                lRemotePlayer.mController.mStartAngle = data.Orientation;

                float nHP = (int)data.hp;
                // The HP cached by OnPlayerHPChange overrides the appear HP, but only for the
                // local player and only when it is above 0.
                if (mPlayerIndex == data.Index && mBackHp > 0)
                {
                    nHP = mBackHp;
                }
                PropertyParser.ParseProperty(0, data.props, ref lMaxHP);

                //自动瞄准距离(视野范围)
                if (PropertyParser.ParseProperty(36, data.props, ref _arenaViewDistance))
                {
                    _arenaViewDistance = _arenaViewDistance / 100;
                    lRemotePlayer.mController.GetCachedPlayer().mTankInfo.mViewDistance = _arenaViewDistance;
                }

                // These lists are the ones cached by OnPlayerPropList, so props that arrived
                // before the tank existed are applied now.
                if (mPlayerIndex == data.Index)
                {
                    lRemotePlayer.mController.GetCachedPlayer().ParsePlayerInfo(this.mPlayerProp);
                    lRemotePlayer.mController.GetCachedPlayer().ParsePlayerFlag(this.mPlayerFlag);
                }

                // The sixth argument marks the tank as an ally when its camp equals
                // MapController.sPlayerCamp, which SetSelfIndex set.
                lRemotePlayer.mController.InitNetInfo(Convert.ToInt32(data.StdTankID), data.Name, (int) data.Camp, (int) nHP, (int) lMaxHP, (MapController.sPlayerCamp == data.Camp), data);
                lRemotePlayer.mController.SetPosition(new Vector3(data.Position.pos_X, data.Position.pos_Z, data.Position.pos_Y));
                lRemotePlayer.mController.EnableDecal(data.Coating_ID);

                // Allies are added in appear order, and the local player counts too, so
                // FindIndexInWatchWarList can locate them.
                if (MapController.sPlayerCamp == (int)data.Camp)
                {
                    mWatchWarList.Add((int)data.Index);
                }

                // Loading is reported finished only once the local player's tank exists.
                if (mPlayerIndex == data.Index)
                {
                    GameUtil.Log("---------------> CreateRemotePlayer StaticNetFinishLoading", true);
                    AsynLoadScene.StaticNetFinishLoading();
                }
            }
        }

        public int GetWatchWarMaxPeople()
        {
            return mWatchWarList.Count;
        }

        /// <summary>
        /// Returns 0 both when the local player is first in the list and when they are not in it at
        /// all.
        /// </summary>
        public int FindIndexInWatchWarList()
        {
            int lmaxPeople = GetWatchWarMaxPeople();

            for (int i = 0; i < lmaxPeople; i++)
            {
                if (mWatchWarList[i] == mPlayerIndex)
                {
                    return i;
                }
            }
            return 0;
        }

        public void OnPlayerPropList(TSM_HERO_PROPLIST data)
        {
            // The lists are cached in every case. They are applied now only when the local
            // controller already exists, and otherwise CreateRemotePlayer applies them.
            mPlayerProp = data.props;
            mPlayerFlag = data.flags;
            GameUtil.Log("ArenaPlayerManager TSM_HERO_PROPLIST", true);
            
            if (mPlayerIndex != -1 && mAllPlayers.ContainsKey(mPlayerIndex) && mAllPlayers[mPlayerIndex].mController != null)
            {
                RemotePlayer lRemote = mAllPlayers[mPlayerIndex];
                 lRemote.mController.GetCachedPlayer().ParsePlayerInfo(data.props);
                 lRemote.mController.GetCachedPlayer().ParsePlayerFlag(data.flags);
            }
        }

        public void OnPlayerPropChange(TSM_HERO_PROPCHANGE data)
        {
            // Unlike OnPlayerPropList, there is no null-controller check, so the local tank must
            // have appeared before a change arrives.
            if (mPlayerIndex != -1 && mAllPlayers.ContainsKey(mPlayerIndex))
            {
                RemotePlayer lRemote = mAllPlayers[mPlayerIndex];
	             lRemote.mController.GetCachedPlayer().ParsePlayerInfo(data.props);
                 lRemote.mController.GetCachedPlayer().ParsePlayerFlag(data.flags);
                 lRemote.mController.UpdateUIHeadMaxHp(); //专门为变化的地方做了一个处理[人物头像]
            }
        }

       public void OnPlayerViewPropChange(TSM_VIEW_PROPCHANGE data)
        {
            // Any objid, including the local player's own, is handled. Props are applied only to a
            // registered player.
            mRemotHidePlayerIndex = (int) data.objid;
            if (mRemotHidePlayerIndex != -1 && mAllPlayers.ContainsKey(mRemotHidePlayerIndex))
            {
                RemotePlayer lRemote = mAllPlayers[mRemotHidePlayerIndex];
                lRemote.mController.GetCachedPlayer().ParsePlayerInfo(data.props);
                lRemote.mController.GetCachedPlayer().ParsePlayerFlag(data.flags);
            }
        }

        /// <summary>
        /// 游戏开始 可以响应AI的移动
        /// </summary>
        public void GameStart()
        {
            // Setting this static flag also arms GameEnd, which does nothing while it is false.
            PlayerController.sGameStart = true;
        }

        /// <summary>
        /// 游戏结束结算
        /// 对战中断，被tc踢掉，主动退出以及战斗结束都是会走这个方法，注意！
        /// </summary>
        public void GameEnd(bool BackToDepotScene=true)
        {
            // Because the flag is cleared first, a second GameEnd call does nothing, so the
            // cleanup runs once per match.
            if (PlayerController.sGameStart)
            {
                GameUtil.Log("Game End -----> Go Backto Depot!!!", true);
                PlayerController.sGameStart = false;
                mPlayerIndex = -1;
                mPlayerCamp = 0;
                mArenaPlayerID = String.Empty;
                mArenaPlayer = null;
                GameManager.Instance().CloseConnection(SendType.Send_Arena);
                //清除所有缓存资源
                foreach (RemotePlayer lPlayer in mAllPlayers.Values)
                {
                    if (lPlayer.mController == null)
                    {
                        continue;
                    }
                    lPlayer.mController.ResetMaterial();
                    lPlayer.mController.SetReady(false);
                    lPlayer.mController.ClearAllBufferParticles();
                    // Only the controller components are destroyed, and each is first reset and
                    // stripped of its buff particles. Players whose tanks never appeared are
                    // skipped.
                    GameObject.Destroy(lPlayer.mController);
                }
                mAllPlayers.Clear();
                mWatchWarList.Clear();
                MapController.sMapController.ClearMapSprite();

                // In kill-and-watch mode the queued background audio is kept, and in any other
                // mode it is cleared.
                if (!TankDeadShow.IsKillAndWatchWarModel())
                {
                    //正常对战结束，销毁播放背景音乐
                    ArenaAudioController.sListAudio.Clear();
                }
                
                /// 添加 清除所有的机器人
                ArenaPlayerController.ClearEnimies();
                PlayerController.ClearAllCachedTypedTanks();
                ArenaObject.ClearArenaObject();
                ArenaGoodsController.Clear();
                ObjDestory.ClearAll();
                BulletManager.Instance().Clear();
                ParticleManager.Instance().Clear();
                AirPlane.Clear();
                
                // When true, the end effect is shown and a helper object waits 3 seconds before
                // going back. Passing false leaves the scene in place after cleanup.
                if(BackToDepotScene)
                {
                    ShowEndEffect();
                    GameObject tmp = new GameObject("_BackToDepot_");
                    OnDelayBackToDepotScene delayComponent = tmp.AddComponent<OnDelayBackToDepotScene>();
                    delayComponent.mDelayTime = 3f;
                    DepotMessage.isArenaReturn = true;
                }
            }
        }
        private void ShowEndEffect()
        {
            /*在战斗结算的时候播放战斗情况*/
            UICamera tmpCamera = GameObject.FindObjectOfType(typeof(UICamera)) as UICamera;
            if (tmpCamera != null)
            {
                // The effect is parented to the first UICamera found and placed 120 units in front
                // of it, at a local z of -120. Without a UICamera nothing is shown.
                GameObject mEffect= ResourceManager.LoadResource<GameObject>("particles/tank_fx_zhandoujiesu/tank_fx_zhandoujiesu");
                mEffect = GameObject.Instantiate(mEffect) as GameObject;
                mEffect.transform.parent = tmpCamera.transform;
                mEffect.transform.localPosition = new Vector3(0,0,-120);
                mEffect.transform.localScale = Vector3.one;
            }
        }
        public int GetPlayerCampByIndex(int index)
        {
            // Unknown indexes give -1. A registered player without a controller would throw on the
            // member access.
            RemotePlayer mTank = GetRemotePlayer(index);
            if(mTank != null){
            return mTank.mController.mCamp;
            }
            return -1;
        }

        public static int GetPlayerIndex()
        {
            return mPlayerIndex;
        }

        public static int GetPlayerCamp()
        {
            return mPlayerCamp;
        }

        public static string GetArenaPlayerID()
        {
            return mArenaPlayerID;
        }
   
        public static void SetPlayerCamp(int camp)
        {
            mPlayerCamp = camp;
        }

        public static ArenaPlayerManager Instance;
        /// <summary>
        /// -1 means no local player is set. SetSelfIndex sets it and GameEnd resets it, and several
        /// handlers compare against it to tell local from remote.
        /// </summary>
        private static int mPlayerIndex = -1;
        private static int mPlayerCamp = 0;
        protected PlayerController mArenaPlayer = null;
        private static string mArenaPlayerID = string.Empty;
        /// <summary>
        /// Every registered participant, keyed by server index and including the local player. It
        /// is filled by AddPlayer and cleared by GameEnd.
        /// </summary>
        private Dictionary<int, RemotePlayer> mAllPlayers = new Dictionary<int, RemotePlayer>();
        /// <summary>
        /// Active buff effects, keyed by buffer ID, each recording which controller and template to
        /// turn off later.
        /// </summary>
        private Dictionary<string, BufferIndexer> mBuffers = new Dictionary<string, BufferIndexer>();
        /// <summary>
        /// Player indexes of the local camp in spectate order. It is appended in
        /// CreateRemotePlayer, rebuilt by ClearWatchWarList and emptied by GameEnd.
        /// </summary>
        private List<int> mWatchWarList = new List<int>();
    }
}
