using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// One battle item (or the fire button's shot) with its stock and cooldown. Types sAttack and
    /// the three item slots are the OnClickFire button types; sTool, sBoom and sZone say how an
    /// item is used.
    /// </summary>
    public class ArenaGood
    {
        //按钮类型
        public const int sJianSu = 0;   // 减速
        public const int sChenMo = 1;   // 沉默
        public const int sNingZhi = 2;  // 凝滞
        public const int sAttack = 4;   // 开炮

        //道具类型
        public const int sTool = 1;     // fired by the own tank
        public const int sBoom = 2;     // used through the server
        public const int sZone = 3;     // used through the server

        public string id;
        public int resID;
        public int type;
        public int count;
        public bool canuse = true;
        /// <summary>
        /// Cooldown length, when it started and the clock updateTime last read, in real seconds.
        /// </summary>
        public float cooltime;
        public float lastTime;
        public float curtime;
        /// <summary>
        /// Seconds of the cooldown already gone when it was handed over (a running server
        /// cooldown), and the shift applied when the cooldown length changes.
        /// </summary>
        public float elapse;
        public float descCDValue;

        public ArenaGood()
        {
        }

        /// <summary>
        /// Reads the clock; once the cooldown has passed the item can be used again.
        /// </summary>
        public void updateTime()
        {
            curtime = Time.realtimeSinceStartup + elapse + descCDValue;
            if (!canuse && curtime - lastTime >= cooltime)
            {
                canuse = true;
                elapse = 0;
                descCDValue = 0;
            }
        }
    }
}
