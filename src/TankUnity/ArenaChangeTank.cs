/*
 * Unity component whose only method, OnChangeRemoteTank, receives shape and tank IDs plus a player
 * controller and returns without acting.
 */
using UnityEngine;
using PROTO_ARENA_LOGIC;

namespace TankUnity
{
    /// <summary>
    /// 竞但模式 一局进行中更替坦克表示
    /// </summary>
    public class ArenaChangeTank : MonoBehaviour
    {
        public void OnChangeRemoteTank(uint Shape_ID, uint StdTankID, PlayerController self)
        {
        }
    }
}
