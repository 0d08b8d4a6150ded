using System.Collections.Generic;
using UnityEngine;
using PROTO_ARENA_LOGIC;
using PROTO_ARENA_LOAD;
using PROTO_ARENA_LOGIN;
using PROTO_MATCH;

namespace TankUnity
{
    /// <summary>
    /// 战场消息发送: builds the arena requests and hands them to GameManager with the (family,
    /// command) pairs TankNetProtocolDefine registers for them. Matching goes over the room link,
    /// the rest over the arena link.
    /// </summary>
    public static class ArenaMessage
    {
        private static void Send(SendType Type, int Family, int Cmd, object Obj)
        {
            GameManager.SendMessage(Type, new MessageObject(Family, Cmd, Obj));
        }

        /// <summary>
        /// Server positions are (x, depth, height): world z goes to pos_Y and height to pos_Z.
        /// </summary>
        private static TClt3DPosition ToServerPosition(Vector3 Pos)
        {
            TClt3DPosition lPos = new TClt3DPosition();
            lPos.pos_X = Pos.x;
            lPos.pos_Y = Pos.z;
            lPos.pos_Z = Pos.y;
            return lPos;
        }

        private static List<TargetIndexs> ToTargets(List<int> TankIndex)
        {
            List<TargetIndexs> lTargets = new List<TargetIndexs>();
            if (TankIndex != null)
            {
                for (int i = 0; i < TankIndex.Count; i++)
                {
                    TargetIndexs lTarget = new TargetIndexs();
                    lTarget.index = (uint)TankIndex[i];
                    lTargets.Add(lTarget);
                }
            }
            return lTargets;
        }

        //匹配
        public static void SendToServerMatchStart(TCM_ROOM_MATCH_ENTER Param)
        {
            Send(SendType.Send_Depot, TankEnums.NetMsg_Match, 1, Param);
        }

        public static void SendToServerMatchCancel()
        {
            Send(SendType.Send_Depot, TankEnums.NetMsg_Match, 2, null);
        }

        //登录战场
        public static void SendToServerLoginArenaServer(TCM_ARENA_LOGIN Param)
        {
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogin, 1, Param);
        }

        //加载进度
        public static void SendToServerClientProgress(uint Progress)
        {
            TCM_ARENA_LOAD_PROGRESS lMsg = new TCM_ARENA_LOAD_PROGRESS();
            lMsg.Progress = Progress;
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLoad, 0, lMsg);
        }

        public static void SendToServerMove(PlayerController Controller)
        {
            TCM_ARENA_MOVE lMsg = new TCM_ARENA_MOVE();
            lMsg.Destination = ToServerPosition(Controller.transform.position);
            lMsg.Orientation = PlayerController.GetCompressRotate(Controller);
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogic, 0, lMsg);
        }

        /// <summary>
        /// The turret's angle in the world, as the server sends it back in TSM_ARENA_TURRET.
        /// </summary>
        public static void SendToServerFireRotate(PlayerController Controller)
        {
            TCM_ARENA_TURRET lMsg = new TCM_ARENA_TURRET();
            lMsg.Angle = Controller.GetCachedTankHead().eulerAngles.y;
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogic, 20, lMsg);
        }

        public static void SendToServerFire(PlayerController Controller, List<int> TankIndex, Vector3 Position, int ItemID)
        {
            TCM_ARENA_ATTACK lMsg = new TCM_ARENA_ATTACK();
            lMsg.attackType = (uint)Controller.mFireType;
            lMsg.Angle = Controller.GetCachedTankHead().eulerAngles.y;
            lMsg.Position = ToServerPosition(Position);
            lMsg.stdItem = ItemID;
            lMsg.indexs.AddRange(ToTargets(TankIndex));
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogic, 10, lMsg);
        }

        public static void SendToServerFireOK(PlayerController Controller, List<int> TankIndex, int PartIndex, int ItemID, Vector3 Position)
        {
            TCM_ARENA_ATTACKOK lMsg = new TCM_ARENA_ATTACKOK();
            lMsg.attackType = (uint)Controller.mFireType;
            lMsg.PartIndex = PartIndex;
            lMsg.stdItem = ItemID;
            lMsg.Position = ToServerPosition(Position);
            lMsg.indexs.AddRange(ToTargets(TankIndex));
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogic, 11, lMsg);
        }

        public static void SendToServerArenaUseTool(int ItemID)
        {
            TCM_ARENA_USEITEM lMsg = new TCM_ARENA_USEITEM();
            lMsg.stdItem = ItemID;
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogic, 30, lMsg);
        }

        /// <summary>
        /// Mines and dropped items share the arena objects' index, so stepping on a mine and
        /// touching a drop are the same request.
        /// </summary>
        public static void SendToServerTrigger(int Index)
        {
            SendToServerTouchTrigger((uint)Index);
        }

        public static void SendToServerTouchTrigger(uint Index)
        {
            TCM_ARENA_TRIGGER lMsg = new TCM_ARENA_TRIGGER();
            lMsg.TrapIndex = Index;
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogic, 40, lMsg);
        }

        //车长技能
        public static void UseMembeSkill(uint MemberID, uint SkillID, uint SkillLevel)
        {
            TCM_ARENA_USE_ACT_SKILL lMsg = new TCM_ARENA_USE_ACT_SKILL();
            lMsg.MenberID = MemberID;
            lMsg.SkillID = SkillID;
            lMsg.SkillLevel = SkillLevel;
            Send(SendType.Send_Arena, TankEnums.NetMsg_ArenaLogic, 71, lMsg);
        }

        /// <summary>
        /// The white screen events go to the arena UI (GameMessageEvent 43 and 44).
        /// </summary>
        public static void UI_Arena_UIWhiteScr_Start()
        {
            DepotMessage.SendGameMessage(43);
        }

        public static void UI_Arena_UIWhiteScr_End()
        {
            DepotMessage.SendGameMessage(44);
        }
    }
}
