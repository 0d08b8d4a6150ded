/*
 * Registers the live panel in sTeamPanel. Clear drops the stored team chat, zeros the received
 * count and destroys every shown chat row.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 组队聊天面板。聊天记录在 TankNetDataHolder.sChatDataList（mTeamChatCount 是收到的条数，
    /// 用于主界面的小红点）；mItems 是显示出来的聊天行。Clear 清掉记录与显示（退出登录时）。
    /// </summary>
    public class TeamChatPanel : MonoBehaviour
    {
        public static TeamChatPanel sTeamPanel = null;

        public List<GameObject> mItems = new List<GameObject>();

        void Awake()
        {
            sTeamPanel = this;
        }

        void OnDestroy()
        {
            if (sTeamPanel == this)
            {
                sTeamPanel = null;
            }
        }

        public void Clear()
        {
            TankNetDataHolder.sChatDataList = null;
            TankNetDataHolder.mTeamChatCount = 0;
            for (int i = 0; i < mItems.Count; i++)
            {
                // The check skips rows that were already destroyed elsewhere, so Destroy is called
                // only on live objects.
                if (mItems[i])
                {
                    Destroy(mItems[i]);
                }
            }
            mItems.Clear();
        }
    }
}
