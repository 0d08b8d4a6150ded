/*
 * Holds references to the members main UI and its level UI.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 机甲主界面
    /// </summary>
    public class MembersUI : MonoBehaviour
    {
        public MembersMainUI sMainUI;
        public MembersMainLevelUI sLevelUI;
    }
}
