/*
 * Routes incoming network and UI messages for matchmaking, arena login, loading and combat,
 * branching first on the message type and then on the command id. Each handler casts the payload
 * to the protocol class for its command and passes it on, mostly to the static sPlayerManager.
 * That shared ArenaPlayerManager is created on first read and replaced by a fresh one after
 * SM_ARENA_GOROOM. The handlers form a chain: SM_ROOM_MATCH_START stores the server data and opens
 * the arena connection, SM_ARENA_READY on that connection sends the login, and SM_ARENA_LOAD_BEGIN
 * registers players and map settings before requesting the scene. Several UI paths run only while
 * GameManager reports the player is in the arena.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using PROTO_MATCH;
using PROTO_ARENA_LOGIN;
using PROTO_ARENA_LOAD;
using PROTO_ARENA_MSG;
using PROTO_ARENA_ITEM;
using PROTO_ARENA_LOGIC;
using PROTO_MEMBER;
using PROTO_ARENA_FIGHTPROP;

namespace TankUnity
{
		/// <summary>
		/// Keeps almost all of its state in statics, so every instance dispatches into the same
		/// player manager and player index; the only instance field is a scratch slot used by
		/// RemoveBuildBroken.
		/// </summary>
		public class ArenaManager : IMessageProcesser
		{
				public static uint MAX_MATCH_PLAYER_NUM = 2;
				/// <summary>
				/// Starts at -1 until another part of the game stores the local player's index;
				/// SetAudio and OnChangeTankUI read it to find the local player.
				/// </summary>
				public static int sPlayerIndex = -1;
				/// <summary>
				/// Output slot for the TryGetValue in RemoveBuildBroken, so it holds whichever
				/// entry was looked up last, across calls.
				/// </summary>
				private ObjDestory m_Destory;

				public ArenaManager ()
				{
				}

				public void ReceiveMessage (MessageObject Msg)
				{
						// Branch order matters: the specific types are tested first, so a listed
						// type is never handled by the generic NetMsg_Base branch at the end.
						int MType = Msg.mType;
						int MCmd = Msg.mCmd;
						System.Object MObj = Msg.mObj;
						if (MType == TankEnums.NetMsg_Match) {
								OnMatchMessage (MCmd, MObj);
						} else if (MType == TankEnums.NetMsg_ArenaFight) {
								OnArenaFightMessage (MCmd, MObj);
						} else if (MType == TankEnums.NetMsg_ArenaLogin) {
								OnArenaLoginMessage (MCmd, MObj);
						} else if (MType == TankEnums.NetMsg_ArenaLoad) {
								OnArenaLoadingMessage (MCmd, MObj);
						} else if (MType == TankEnums.NetMsg_ArenaLogic) {
								OnArenaLogicMessage (MCmd, MObj);
						} else if (MType == TankEnums.Unity_3Dmsg_Base) {
								// Outside the arena, or before the player controller has a
								// UIInformation, these UI messages are dropped without effect.
								if (GameManager.Instance ().IsInArena ()) {
										UIInformation uiInformation = PlayerController.GetUIInformation ();
										if (uiInformation == null) {
												return;
										}
										uiInformation.UpdateUI (Msg);
								}
						} else if (MType == TankEnums.NetMsg_ArenaMsg) {
								OnBufferMsg (Msg);
						} else if (MType == TankEnums.NetMsg_ArenaItem) {
								OnArenaItem (MCmd, MObj); 
						} else if (MType == TankEnums.NetMsg_ArenaSM) {
								OnArenaSmReport (Msg);
						} else if (MType == TankEnums.NetMsg_ArenaMember) {
								OnArenaMember (MCmd, MObj);
						} else if (MType == TankEnums.NetMsg_UIUpdate) {
								// Returns explicitly so these messages never reach the catch-all
								// game-logic branch below.
								return;
						} else if (MType > TankEnums.NetMsg_Base) {
								// Any other type above NetMsg_Base goes here; OnGameLogic tests
								// mType again to pick the cache or enter-game case.
								OnGameLogic (Msg);
						}
				}

				private void OnArenaSmReport (MessageObject Msg)
				{
						// Battle report messages are ignored outside the arena or while no
						// UIInformation exists; the report is shown relative to the local arena
						// player's ID.
						if (GameManager.Instance ().IsInArena ()) {
								UIInformation ui = PlayerController.GetUIInformation ();
								if (ui == null) {
										return;
								}
								ui.OnArenaReportMsg (Msg, ArenaPlayerManager.GetArenaPlayerID ());
						}
				}

				private void OnBufferMsg (MessageObject Msg)
				{
						if (GameManager.Instance ().IsInArena ()) {
								// Reading sPlayerManager here creates the manager if none exists
								// yet.
								BufferShow.Instance ().OnReceiveBufferMsg (sPlayerManager, Msg);
						}
				}

				private void OnGameLogic (MessageObject Msg)
				{
						int cmdType = Msg.mType;
						int cmdId = Msg.mCmd;

						if (cmdType == TankEnums.GameMsg_GameCache) {
								if (cmdId == TankEnums.GameLogic_Match) {
										// A fresh match request uses map id 0, the mode last
										// chosen in OnClickPlayGame and the currently selected
										// tank. The tank ID is saved in GlobalConfig before
										// sending, so it is on record when the arena is entered.
										TCM_ROOM_MATCH_ENTER mParam = new TCM_ROOM_MATCH_ENTER ();
										mParam.mapid = 0;
										mParam.Mode = (uint)OnClickPlayGame.m_Curmode;
										int tankIndex = TankNetDataHolder.GetCurTankIndex ();
										// GetCurTankIndex must be a valid index into sSelTanks, or
										// the lookup throws.
										mParam.TankID = TankNetDataHolder.sSelTanks [tankIndex].Id;
										GlobalConfig.SetConfig (GlobalConfig.Key_EnterArenaTank_ID, mParam.TankID);
										ArenaMessage.SendToServerMatchStart (mParam);
								} else if (cmdId == TankEnums.GameLogic_ReMatch) {
										// A rematch resends the request object carried in the
										// message unchanged; the mode and tank are not read again.
										TCM_ROOM_MATCH_ENTER mParam = (TCM_ROOM_MATCH_ENTER)Msg.mObj;
										ArenaMessage.SendToServerMatchStart (mParam);
								}
						} else if (cmdType == TankEnums.GameMsg_EnterGame) {
								if (cmdId == TankEnums.GameLogic_Quit && sPlayerManager != null) {
										sPlayerManager.GameEnd (false);
								}
						}
				}

				private void OnArenaLogicMsg (TSM_ARENA_ATTACKEFFECT MObj)
				{
						// Shows the floating effect text and plays the matching sound for an
						// attack effect. Both fields are converted to int, and the player index
						// must resolve to a registered player or the message is only logged.
						int mIndex = System.Convert.ToInt32 (MObj.Index);
						int EffectId = System.Convert.ToInt32 (MObj.EffectId);
						ArenaPlayerManager.RemotePlayer rPlayer = sPlayerManager.GetRemotePlayer (mIndex);
						if (rPlayer == null) {
								GameUtil.LogError ("找不到玩家index= " + mIndex);
								return;
						}
						string effecetName = null;
						// The local player's effects go to the hero UI with self sounds. Everyone
						// else's go to that tank's head UI with enemy sounds.
						if (ArenaPlayerManager.IsPlayer (mIndex)) {
								UIHero uiHero = ArenaPlayerController.GetHeroUI ();
								if (uiHero == null) {
										GameUtil.LogError ("玩家尚未绑定UIHero脚本！出错！");
										return;
								} else {
										effecetName = EffectName (EffectId);
										if (effecetName == null) {
												GameUtil.LogError ("EffectId=" + EffectId + " 找不到");
												return;
										}
										uiHero.OnShowEffectName (effecetName);
										SetAudio (EffectId, true);
								}								
						} else {
								UIHead uiHead = rPlayer.mController.GetCachedTankHead ().GetComponent<UIHead> ();
								// The bullet sound plays before the head check, so it is heard
								// even when the head UI is missing and the method returns.
								rPlayer.mController.PlaySoundBadSimpleBullet ();
								if (uiHead == null) {
										GameUtil.LogError ("敌方玩家尚未绑定UIhead脚本");
										return;
								} else {
										effecetName = EffectName (EffectId);
										if (effecetName == null) {
												GameUtil.LogError ("EffectId=" + EffectId + " 找不到");
												return;
										}
										SetAudio (EffectId, false);
										uiHead.OnShowEffectName (effecetName);
								}
						}
				}

				private void SetAudio (int id, bool self)
				{
						// Only a few effect ids have sounds; any other id plays nothing. Both
						// DefaultNormal cases look up the local player through sPlayerIndex and
						// call its controller without a null check, so that index must already be
						// registered.
						if (!self) {
								switch (id) {
								case TankEnums.InverseSpecial:
										ArenaAudioController.AddAudio (TankEnums.EffectNameName_EnemyFinalBoss_Type);
										break;
								case TankEnums.Handcuff:
										ArenaAudioController.AddAudio (TankEnums.EffectNameName_EnemyHandcuff_Type);
										break;
								case TankEnums.DefaultNormal:
										// Flags a hit sound for SimpleBullet when an enemy normal
										// attack lands.
										SimpleBullet.sPlayHitAudio = true;
										ArenaPlayerManager.RemotePlayer myPlayer;
										myPlayer = sPlayerManager.GetRemotePlayer (ArenaManager.sPlayerIndex);
										myPlayer.mController.PlaySoundBadSimpleBullet ();
										break;
								}
						} else {
								switch (id) {
								case TankEnums.Cure_Other:
										ArenaAudioController.AddAudio (TankEnums.EffectNameName_OneselfMemberWine_Type);
										break;
								case TankEnums.SelfFinalBoss:
										// Empties the queued clips so the final-boss clip is not
										// held behind earlier queued sounds.
										ArenaAudioController.sListAudio.Clear ();
										ArenaAudioController.AddAudio (TankEnums.EffectNameName_OneselfFinalBoss_Type);
										break;
								case TankEnums.DefaultNormal:
										ArenaAudioController.AddAudio (TankEnums.EffectNameName_OneselfNormalAttackHit_Type);
										ArenaPlayerManager.RemotePlayer myPlayer;
										myPlayer = sPlayerManager.GetRemotePlayer (ArenaManager.sPlayerIndex);
										myPlayer.mController.PlaySoundBadSimpleBullet ();
										break;
								}
						}

				}

				private void OnArenaBuildBroken (TSM_ARENA_BUILD_BROKEN MObj)
				{
						if (MObj != null) {
								// Each reported building ID is handled on its own; a null message
								// does nothing.
								for (int mIndex = 0; mIndex < MObj.builds.Count; mIndex++) {
										RemoveBuildBroken (MObj.builds [mIndex]);
								}
						}
				}

				private void RemoveBuildBroken (uint m_BrokenID)
				{
						// The uint ID is cast to int to match the dictionary's key type. IDs not
						// present are ignored.
						if (ObjDestory.BuildBroken.ContainsKey ((int)m_BrokenID)) {
								ObjDestory.BuildBroken.TryGetValue ((int)m_BrokenID, out m_Destory);
								// The Unity null check on gameObject also treats an already
								// destroyed object as null, so stale entries are skipped.
								if (m_Destory != null && m_Destory.gameObject != null) {
										// Non-box objects are told to fall at once and lose their
										// collider so nothing collides with them while falling.
										// Only this branch removes the dictionary entry; boxes are
										// destroyed outright.
										if (m_Destory.mType != TankEnums.BrokenBoxType.Box) {
												m_Destory.fallDownRightNow = true;
												Collider mCollider = m_Destory.gameObject.GetComponent<Collider> ();
												if (mCollider != null) {
														mCollider.enabled = false;
												}
												ObjDestory.BuildBroken.Remove ((int)m_BrokenID);
										} else { 
												GameObject.Destroy (m_Destory.gameObject);
										}
								}
						}
				}

				private string EffectName (int Index)
				{
						// A null result means the id has no UI name; callers log it and return
						// without showing an effect.
						return TankEnums.BufferUINames (Index);
				}

				public static ArenaPlayerManager sPlayerManager {
						get {
								// Created lazily on first read, so the getter never returns null;
								// assigning null drops the current manager and the next read
								// builds an empty one.
								if (mPlayerManager == null) {
										mPlayerManager = new ArenaPlayerManager ();
								}
								return mPlayerManager;
						}
						set {
								mPlayerManager = value; 
						}
				}

				private static ArenaPlayerManager mPlayerManager;

				/// <summary>
				/// 战斗消息映射
				/// </summary>
				/// <param name="cmd">Command.</param>
				/// <param name="obj">Object.</param>
				private void OnArenaFightMessage (int cmd, System.Object obj)
				{
						if (cmd == TankEnums.SM_APPEAR) {
								GameUtil.Log ("OnArenaLogicMessage SM_ARENA_APPEAR");
								// Direct casts throw InvalidCastException if the payload has
								// another type, and a null payload is passed on as null.
								TSM_HERO_PROPLIST mObj = (TSM_HERO_PROPLIST)obj;
								sPlayerManager.OnPlayerPropList (mObj);
								return;
						} else if (cmd == TankEnums.SM_PROPCHANGE) {
								TSM_HERO_PROPCHANGE mObj = (TSM_HERO_PROPCHANGE)obj;
								sPlayerManager.OnPlayerPropChange (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_VIEW_PROPCHANGE) {
								TSM_VIEW_PROPCHANGE mObj = (TSM_VIEW_PROPCHANGE)obj;
								sPlayerManager.OnPlayerViewPropChange (mObj);
								return;
						}
				}

				/// <summary>
				/// 战斗消息映射
				/// </summary>
				/// <param name="cmd">Command.</param>
				/// <param name="obj">Object.</param>
				private void OnArenaLogicMessage (int cmd, System.Object obj)
				{
						// Every branch casts the payload directly to the class tied to its
						// command, so a mismatched payload throws rather than being skipped.
						if (cmd == TankEnums.SM_ARENA_APPEAR) {//战斗开始创建出来的坦克
								TSM_ARENA_APPEAR mObj = (TSM_ARENA_APPEAR)obj;
								sPlayerManager.OnAppear (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_DISAPPEAR) {
								TSM_ARENA_DISAPPEAR mObj = (TSM_ARENA_DISAPPEAR)obj;
								// The scene object for the index is destroyed before the manager
								// processes the disappearance.
								ArenaObject.DestoryObject ((int)mObj.Index);
								sPlayerManager.OnDisappear (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_AIRRESUPPLY) {//飞艇投递
								TSM_ARENA_AIRRESUPPLY mObj = (TSM_ARENA_AIRRESUPPLY)obj;
								sPlayerManager.AirFly (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_APPEAR_OBJ) {
								TSM_ARENA_APPEAR_OBJ mObj = (TSM_ARENA_APPEAR_OBJ)obj;
								// StdID 1 to 100 inclusive goes to ArenaObject.CreateDiLei and
								// everything else to DropItems; for example StdID 100 takes the
								// first path and 0 or 101 the second.
								if ((int)mObj.StdID >= 1 && (int)mObj.StdID <= 100) {
										ArenaObject.CreateDiLei (mObj);
								} else {
										sPlayerManager.DropItems (mObj);
								}
								return;
						} else if (cmd == TankEnums.SM_ARENA_TRIGGER) {
								TSM_ARENA_TRIGGER mObj = (TSM_ARENA_TRIGGER)obj;
								ArenaObject.DiLeiExplosionShow ((int)mObj.TrapIndex);
								return;
						} else if (cmd == TankEnums.SM_ARENA_VOICE) {//语音数据
								TSM_ARENA_VOICE mObj = (TSM_ARENA_VOICE)obj;
								sPlayerManager.OnVoice (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_VOICE_SWITCH) {
								TSM_ARENA_VOICE_SWITCH mObj = (TSM_ARENA_VOICE_SWITCH)obj;
								sPlayerManager.OnOpenVoice (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_START) {
								GameUtil.Log ("OnArenaLogicMessage SM_ARENA_START");
								sPlayerManager.GameStart ();
								return;
						} else if (cmd == TankEnums.SM_ARENA_SELF_HERO) {
								TSM_ARENA_SELF_HERO mObj = (TSM_ARENA_SELF_HERO)obj;
								// The server's 2D position maps its Y onto Unity's Z axis, with
								// height fixed at 0.
								Vector3 mPos = new Vector3 (mObj.Position.pos_X, 0, mObj.Position.pos_Y);
								sPlayerManager.SetSelfIndex (mObj.SummonerID, (int)mObj.HeroIndex, (int)mObj.camp, mPos);
								return;
						} else if (cmd == TankEnums.SM_ARENA_RESET_POSITION) {
								TSM_ARENA_RESET_POSITION mObj = (TSM_ARENA_RESET_POSITION)obj;
								sPlayerManager.OnReposition (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_RELIVE) { //复活
								TSM_ARENA_RELIVE mObj = (TSM_ARENA_RELIVE)obj;
								sPlayerManager.OnRelive (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_ATTACK) {
								TSM_ARENA_ATTACK mObj = (TSM_ARENA_ATTACK)obj;
								sPlayerManager.OnFireHit (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_ATTACKSTOP) {//炮台停止转动
								TSM_ARENA_ATTACKSTOP mObj = (TSM_ARENA_ATTACKSTOP)obj;
								sPlayerManager.StopFire (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_CURRCLIPCAPACITY) {
								TSM_ARENA_CURRCLIPCAPACITY mObj = (TSM_ARENA_CURRCLIPCAPACITY)obj;
								if (sPlayerManager != null) {
										sPlayerManager.UpdateSimpletCount (mObj);
								}
								return;
						} else if (cmd == TankEnums.SM_ARENA_START_BATTLE) {//开始战斗
								GameUtil.Log ("OnArenaLogicMessage SM_ARENA_START_BATTLE");
								sPlayerManager.OnStartBattle ();
								return;
						} else if (cmd == TankEnums.SM_ARENA_ATTACKDAMAGE) {//开炮命中直接伤害
								TSM_ARENA_ATTACKDAMAGE mObj = (TSM_ARENA_ATTACKDAMAGE)obj;
								sPlayerManager.OnDamage (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_INCHP) {
								TSM_ARENA_INCHP mObj = (TSM_ARENA_INCHP)obj;
								// Both the HP increase and the HP decrease messages are passed to
								// OnBufferDecHp, each as its own message type.
								sPlayerManager.OnBufferDecHp (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_DECHP) {
								TSM_ARENA_DECHP mObj = (TSM_ARENA_DECHP)obj;
								sPlayerManager.OnBufferDecHp (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_VIEW_HP) {
								TSM_ARENA_VIEW_HP mObj = (TSM_ARENA_VIEW_HP)obj;
								sPlayerManager.OnHpChange (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_HERO_HP) {
								TSM_ARENA_HERO_HP mObj = (TSM_ARENA_HERO_HP)obj;
								sPlayerManager.OnPlayerHPChange (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_DIE) {
								TSM_ARENA_DIE mObj = (TSM_ARENA_DIE)obj;
								sPlayerManager.OnDie (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_GOROOM) {
								GameUtil.Log ("OnArenaLogicMessage SM_ARENA_GOROOM");
								// GameEnd must run before the manager is cleared; the next access
								// then starts the next match with a new, empty ArenaPlayerManager.
								sPlayerManager.GameEnd (true);
								sPlayerManager = null;
								return;
						} else if (cmd == TankEnums.SM_ARENA_MOVE) {//欢行数据
								TSM_ARENA_MOVE mObj = (TSM_ARENA_MOVE)obj;
								sPlayerManager.OnMove (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_TURRET) {
								TSM_ARENA_TURRET mObj = (TSM_ARENA_TURRET)obj;
								sPlayerManager.OnFireRotate (mObj);
								return;
						} else if (cmd == 121) {
								return;
						} else if (cmd == TankEnums.SM_ARENA_ATTACKEFFECT) {
								TSM_ARENA_ATTACKEFFECT mObj = (TSM_ARENA_ATTACKEFFECT)obj;
								OnArenaLogicMsg (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_BUILD_BROKEN) {
								TSM_ARENA_BUILD_BROKEN mObj = (TSM_ARENA_BUILD_BROKEN)obj;
								OnArenaBuildBroken (mObj);
								return;
						} else if (cmd == TankEnums.SM_ARENA_STATISTICSEND) {
								// Wraps the command and payload in a new MessageObject with mType
								// left at its default value.
								TankDeadShow.ShowDeadGoldMsgOrWatchWar (new MessageObject (){ mCmd = cmd, mObj = obj });
						} else if (cmd == TankEnums.SM_ARENA_VOICE_SET) { 
								TSM_ARENA_VOICE_SET mObj = (TSM_ARENA_VOICE_SET)obj;
								// A listen value above 0 turns on hearing other players; 0 turns
								// it off.
								if (mObj.listen > 0) {
										PlayerController.IsOpenOtherVoice = true;
								} else {
										PlayerController.IsOpenOtherVoice = false;
								}
								// With no USpeeker instance only the flag is stored. Otherwise its
								// GameObject is switched on or off to match.
								if (USpeeker.Instance () != null) {
										if (PlayerController.IsOpenOtherVoice) {
												USpeeker.Instance ().gameObject.SetActive (true);
										} else {
												USpeeker.Instance ().gameObject.SetActive (false);
										}
								}
						} else if (cmd == TankEnums.SM_ARENA_VIEW_MENBER_SKILL) {
								TSM_ARENA_VIEW_MENBER_SKILL mObj = (TSM_ARENA_VIEW_MENBER_SKILL)obj;
								if (mObj == null) {
										return;
								}
								// Skill updates for an index with no registered player are
								// ignored.
								ArenaPlayerManager.RemotePlayer remotePlayer = sPlayerManager.GetRemotePlayer ((int)mObj.IndexID);
								if (remotePlayer == null) {
										return;
								}
								remotePlayer.mController.UpdateMemberMsg (mObj.MenberID, mObj.SkillID, mObj.SkillLevel);
						} else if (cmd == TankEnums.SM_ARENA_MUTATION) { //变异购买坦克结果,服务端发送
								if (obj == null) {
										return;
								}
								TSM_ARENA_MUTATION mObj = (TSM_ARENA_MUTATION)obj;
								// Every tank gets its camp and shape updated. The change UI closes
								// only when the mutated index is the local player's and the UI
								// object still exists.
								OnChangeTankUI (mObj.Index, mObj.ArenaID, mObj.Camp, mObj.Shape_ID, mObj.StdTankID);
								if (mObj.Index == ArenaPlayerManager.GetPlayerIndex () && ArenaChangeUI.mChangeUI) {
										//变异成功了在隐藏
										ArenaChangeUI.mChangeUI.Show (false);
								}
						} else if (cmd == TankEnums.SM_ARENA_BUYCOMMODITYOK) {//普通或变异商店购买成功
								if (obj == null) {
										return;
								}
								TSM_ARENA_BUYCOMMODITYOK mObj = (TSM_ARENA_BUYCOMMODITYOK)obj;
								// Only purchases with BufferID below 1 change the tank; for
								// example 0 reshapes the tank, while 3 skips the shape change but
								// still closes the local player's shop UI.
								if (mObj.BufferID < 1) {
										OnChangeTankUI (mObj.Index, mObj.ArenaID, mObj.Camp, mObj.Shape_ID, mObj.StdTankID); 
								}
								if (mObj.Index == ArenaPlayerManager.GetPlayerIndex () && ArenaChangeUI.mChangeUI) {
										ArenaChangeUI.mChangeUI.Hidden ();
								}
						} else if (cmd == TankEnums.SM_REPROT_COMMODITYINFOINIT) { //变异坦克数据
								if (obj == null) {
										return;
								}
								OnReportFissionInfoInit ((TSM_REPORT_COMMODITYINFOINIT)obj);
						} else if (cmd == TankEnums.SM_ARENA_ACT_SKILL_INFO) {//指挥官数据传递
								TSM_ARENA_ACT_SKILL_INFO mObj = (TSM_ARENA_ACT_SKILL_INFO)obj;
								OnCommanderSkillInfoInit (mObj);
						} else {
								GameUtil.Log ("OnArenaLogicMessage UNKNOWN CMD: " + cmd);
						}
				}

				private void OnCommanderSkillInfoInit (TSM_ARENA_ACT_SKILL_INFO obj)
				{
						// Commander skill data is re-sent as a GameCache message on the arena
						// channel, so whichever processor handles Arena_Action_Skill picks it up.
						MessageObject msg = new MessageObject (TankEnums.GameMsg_GameCache, TankEnums.Arena_Action_Skill, obj);
						GameManager.SendMessage (SendType.Send_Arena, msg);
				}

				private void OnReportFissionInfoInit (TSM_REPORT_COMMODITYINFOINIT obj)
				{
						if (obj == null) {
								return;
						}
						// The mutation and normal shop lists are stored on the change UI before
						// DelayShow is called. If that UI does not exist, the data is dropped.
						if (ArenaChangeUI.mChangeUI) {
								ArenaChangeUI.mChangeUI.sMutationInfos = obj.BiochemicalCommodity;
								ArenaChangeUI.mChangeUI.sBuyInfos = obj.FederalCommodity;
								ArenaChangeUI.mChangeUI.DelayShow ();
						}
				}

				private void OnChangeTankUI (uint sIndex, string ArenaID, uint Camp, uint Shape_ID, uint StdTankID)
				{
						// Indexes with no registered player are ignored. The camp is set before
						// any other change so later updates see the new camp.
						ArenaPlayerManager.RemotePlayer remote = sPlayerManager.GetRemotePlayer ((int)sIndex);
						if (remote == null) {
								return;
						}
						remote.mController.mCamp = (int)Camp;
						// Comparing int with uint promotes both to long, so while sPlayerIndex is
						// -1 no index matches and the non-local branch runs.
						if (sPlayerIndex == (uint)sIndex) {
								MapController.sMapController.ChangeToJiangShi (true, (int)sIndex);
								// For the local player with fire type 1 or 2, the fire display is
								// hidden; type 2 also stops its running fire. The cast assumes the
								// local player's controller is an ArenaPlayerController.
								if (remote.mController.mFireType == FireType.FireType_1_Danjia || remote.mController.mFireType == FireType.FireType_2_Penhuo) {//如果使用的是引导炮弹道或蓄力炮
										ArenaPlayerController mPlayerConller = (ArenaPlayerController)remote.mController;
										mPlayerConller.SetHiddenFire ();
										if (remote.mController.mFireType == FireType.FireType_2_Penhuo) {//必须把前面的炮击停了
												mPlayerConller.StopFire (true);
										}
								}
						} else {
								MapController.sMapController.ChangeToJiangShi (false, (int)sIndex);
						}
						remote.mController.ChangeTankShapeUI (Shape_ID, StdTankID);
				}

				private void OnArenaGameLogic (int Cmd, System.Object Obj)
				{
						
				}

				private void OnMatchMessage (int Cmd, System.Object Obj)
				{
						if (Cmd == TankEnums.SM_ROOM_MATCH_ENTER) {
								GameUtil.Log ("ArenaManager SM_ROOM_MATCH_ENTER");
								// The `is` test is also false for null, so a wrong payload is
								// ignored instead of throwing.
								if (Obj == null || !(Obj is TSM_ROOM_MATCH_ENTER)) {
										return;
								}
								TSM_ROOM_MATCH_ENTER mData = (TSM_ROOM_MATCH_ENTER)Obj;
								// The server's wait time goes to the depot UI's matching display.
								DepotMessage.UIDepotDataUpdate_PiPeiWaitingTime (mData.waittime);
						} else if (Cmd == TankEnums.SM_ROOM_MATCH_LEAVE) {
								GameUtil.Log ("ArenaManager SM_ROOM_MATCH_LEAVE");
								DepotMessage.UIDepotDataUpdate_PiPeiCancel ();
						} else if (Cmd == TankEnums.SM_ROOM_MATCH_START) {
								GameUtil.Log ("ArenaManager SM_ROOM_MATCH_START");
								if (Obj == null || !(Obj is TSM_ROOM_MATCH_START)) {
										return;
								}
								TSM_ROOM_MATCH_START mData = (TSM_ROOM_MATCH_START)Obj;
								ProcessConnectArenaServer (mData);
						} else {
								GameUtil.Log ("ArenaManager UNKNOWN CMD: " + Cmd);
						}
				}

				private void ProcessConnectArenaServer (TSM_ROOM_MATCH_START data)
				{
						GameUtil.Log ("ArenaManager ProcessLoginArenaServer");
						// The match start data is stored in TankNetDataHolder before the
						// connection is opened, so it can be read later. The uint port is cast to
						// int for SetUpConnection.
						TankNetDataHolder.sArenaServer = data;
						string mAddress = data.address;
						int mPort = (int)data.port;
						GameManager.Instance ().SetUpConnection (SendType.Send_Arena, mAddress, mPort);
				}

				private void OnArenaMember (int cmd, System.Object obj)
				{
						if (cmd == TankEnums.SM_MEMBER_LIST) {
								TSM_MEMBER_LIST mObj = (TSM_MEMBER_LIST)obj;
								if (mObj == null) {
										ArenaAudioController.mSex = 0;
										return;
								}
								bool mFind = false;
								// The first member whose MemberData has m_Type 2 sets the sex used
								// for audio. With no such member, or a null message, the sex falls
								// back to 0.
								for (int mIndex = 0; mIndex < mObj.Members.Count; mIndex++) {
										TCltMemberInfo mInfo = mObj.Members [mIndex];
										// Member data is keyed by the string form of StdID; for
										// example StdID 3 becomes the key "3".
										MemberData mData = (MemberData)DataManager.s_MemberData [mInfo.StdID + string.Empty];
										if (mData.m_Type == 2) {
												ArenaAudioController.mSex = mData.m_Sex;
												mFind = true;
												break;
										}
								}
								if (!mFind) {
										ArenaAudioController.mSex = 0;
								}
						}
				}

				private void OnArenaItem (int cmd, System.Object obj)
				{
						if (cmd == TankEnums.SM_ITEM_LIST) {
								GameUtil.LogError ("Arena Goods List Ready ok SM_ITEM_LIST");
								TSM_ITEM_LIST mObj = (TSM_ITEM_LIST)obj;
								// A null list message still initialises the goods controller,
								// passing null.
								if (mObj != null) {
										ArenaGoodsController.Init (mObj.items); 
								} else {
										ArenaGoodsController.Init (null);
								}
						} else if (cmd == TankEnums.SM_ITEM_UPDATE) {
								GameUtil.LogError ("Arena Goods List Update SM_ITEM_UPDATE");
								TSM_ITEM_UPDATE mObj = (TSM_ITEM_UPDATE)obj;
								ArenaGoodsController.UpdateGoods (mObj.ItemID, (int)mObj.Count);
						} else if (cmd == TankEnums.SM_ITEM_DEL) {
								GameUtil.LogError ("Arena Good Use Over SM_ITEM_DEL");
								TSM_ITEM_DEL mObj = (TSM_ITEM_DEL)obj;
								ArenaGoodsController.DeleteGoods (mObj.ItemID);
						} else if (cmd == TankEnums.SM_ITEM_PUBLIC_CD) {
								TSM_ITEM_PUBLIC_CD mObj = (TSM_ITEM_PUBLIC_CD)obj;
								// The server cooldown in milliseconds gets 10 percent added and is
								// converted to seconds; for example cd 2000 gives (2000 + 200) /
								// 1000 = 2.2 seconds.
								OnClickFire.mCommonCoolTotalTime = (mObj.cd + mObj.cd * .1f) / 1000; //为了更两边统一，多增加10%
						}
				}

				private void OnArenaLoginMessage (int cmd, System.Object obj)
				{
						if (cmd == TankEnums.SM_ARENA_READY) {
								GameUtil.Log ("OnArenaLoginMessage SM_ARENA_READY");
								// The login is sent only in reply to READY on the arena connection
								// that ProcessConnectArenaServer opened.
								ProcessLoginArena ();
						} else if (cmd == TankEnums.SM_ARENA_LOGINFAIL) {
								// A login failure is only logged; no retry or UI step follows
								// here.
								if (obj == null || !(obj is TSM_ARENA_LOGINFAIL)) {
										return;
								}
								TSM_ARENA_LOGINFAIL mMsg = (TSM_ARENA_LOGINFAIL)obj;
								GameUtil.LogError ("OnArenaLoginMessage SM_ARENA_LOGINFAIL : " + mMsg.errmsg);
						} else {
								GameUtil.Log ("OnArenaLoginMessage UNKNOWN CMD: " + cmd);
						}
				}

				private void ProcessLoginArena ()
				{
						// Nothing is sent while sServerRooms is null. The login pairs the player's
						// SummonerID with the user key from sLoginData2.
						if (GlobalNetDataHolder.sServerRooms != null) {
								GameUtil.Log ("-----------> ProcessLoginArena server");
								TCM_ARENA_LOGIN mLoginData = new TCM_ARENA_LOGIN ();
								mLoginData.loginuserid = TankNetDataHolder.sPlayer.SummonerID;
								mLoginData.loginuserkey = GlobalNetDataHolder.sLoginData2.loginuserkey;
								ArenaMessage.SendToServerLoginArenaServer (mLoginData);
						}
				}

				private void OnArenaLoadingMessage (int cmd, System.Object obj)
				{
						if (cmd == TankEnums.SM_ARENA_LOAD_BEGIN) {
								GameUtil.Log ("OnArenaLoadingMessage TSM_ARENA_LOAD_BEGIN");
								// The `is` checks in this method reject null and wrong payloads
								// without throwing.
								if (!(obj is TSM_ARENA_LOAD_BEGIN)) {
										return;
								}
								TSM_ARENA_LOAD_BEGIN mMsg = (TSM_ARENA_LOAD_BEGIN)obj;
								foreach (TArenaLoadHero info in mMsg.Heros) {
										GameUtil.Log ("----> " + info.Index + " - " + info.Name);
								}
								// Players and all map statics are set before the scene change is
								// requested, so the new scene can read them.
								sPlayerManager.AddPlayers (mMsg.Heros);
								ArenaPlayerManager.sMapID = (int)mMsg.mapid;
								ArenaPlayerManager.sMapMode = (int)mMsg.MapMode;
								ArenaPlayerManager.sMapDescription = mMsg.MapName;
								// The scene name is the map id padded to three digits; for example
								// mapid 7 gives "scene007", and 1234 gives "scene1234".
								ArenaPlayerManager.sMapName = string.Format ("scene{0:000}", (int)mMsg.mapid);
								ArenaPlayerManager.sMapFightType = (int)mMsg.battle_type;
								UIInformation.mRedTextPre = TankEnums.TankWarTopRedName (ArenaPlayerManager.sMapMode);
								UIInformation.mBlueTextPre = TankEnums.TankWarTopBlueName (ArenaPlayerManager.sMapMode);
								ArenaPlayerManager.sSkyType = (int)mMsg.sky;
								// Any battle type above 0 uses the mode name for -2 whatever the
								// map mode is. Otherwise the map mode picks the name.
								if (ArenaPlayerManager.sMapFightType > 0) {
										UIInformation.mMapModelName = TankEnums.MapModelName (-2);
								} else {
										UIInformation.mMapModelName = TankEnums.MapModelName (ArenaPlayerManager.sMapMode);
								}
								GameUtil.LogWarning ("----> Server Map To Load : " + ArenaPlayerManager.sMapName);
								SceneManager.SendAreaChangeSceneMessage (ArenaPlayerManager.sMapName);
						} else if (cmd == TankEnums.SM_ARENA_LOAD_ONLINE) {
								GameUtil.Log ("OnArenaLoadingMessage SM_ARENA_LOAD_ONLINE");
								if (!(obj is TSM_ARENA_LOAD_ONLINE)) {
										return;
								}
								TSM_ARENA_LOAD_ONLINE mMsg = (TSM_ARENA_LOAD_ONLINE)obj;
								sPlayerManager.PlayerOnline ((int)mMsg.Index, mMsg.Online);
						} else if (cmd == TankEnums.SM_ARENA_LOAD_PROGRESS) {
								GameUtil.Log ("OnArenaLoadingMessage TSM_ARENA_LOAD_PROGRESS");
								if (!(obj is TSM_ARENA_LOAD_PROGRESS)) {
										return;
								}
								TSM_ARENA_LOAD_PROGRESS mMsg = (TSM_ARENA_LOAD_PROGRESS)obj;
								sPlayerManager.PlayerProgress (mMsg);
						} else if (cmd == TankEnums.SM_ARENA_LOAD_MESSAGE) {
								GameUtil.Log ("OnArenaLoadingMessage TSM_ARENA_LOAD_MESSAGE");
								// This payload is type-checked but not used further.
								if (!(obj is TSM_ARENA_LOAD_MESSAGE)) {
										return;
								}
						} else if (cmd == TankEnums.SM_ARENA_LOAD_READY) {
								GameUtil.Log ("OnArenaLoadingMessage TSM_ARENA_LOAD_READY");
								if (!(obj is TSM_ARENA_LOAD_READY)) {
										return;
								}
								TSM_ARENA_LOAD_READY mMsg = (TSM_ARENA_LOAD_READY)obj;
								sPlayerManager.PlayerReady ((int)mMsg.Index, mMsg.Ready);
						} else if (cmd == TankEnums.SM_ARENA_LOAD_WAIT) {
								// Only logged; the wait command changes no state.
								GameUtil.Log ("OnArenaLoadingMessage SM_ARENA_LOAD_WAIT");
						} else {
								GameUtil.Log ("OnArenaLoadingMessage UNKNOWN CMD: " + cmd);
						}
				}
		}
}
