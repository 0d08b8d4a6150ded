/*
 * Runs the invite panel, which has two tabs. One tab lists the player's friends from
 * TankNetDataHolder.sFriendsList, the other lists team members from TeamPanelController.sData, and
 * both are built from rows taken from one shared pool. Show opens the tab last chosen; each tab
 * switch returns the existing rows to the pool, rebuilds the list, and records the tab in
 * selectedType so selection queries read the visible panel. Rows report checks through
 * SelectedItemCallback, which keeps a single choice unless MultipleSelectEnable is set. The invite
 * button runs the callback registered with SetInvitationCallback, where the caller can read
 * GetSelectedList, and then closes the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TankUnity;
using PROTO_FRIEND;
using PROTO_CORPS;

/// <summary>
/// 邀请副本好友界面
/// </summary>
public class InvitationFightFriendScene : InvitationFightSceneBase
{
    /// <summary>
    /// Takes no arguments, so the receiver gets the chosen players by calling GetSelectedList or
    /// GetSelectedItemList.
    /// </summary>
    public delegate void SendInvitationCallbackHandler();

    /***********************界面相关Transform/Object*********************************/
    private Transform transformCache = null;
    private GameObject gameObjectTransCache = null;
    private Transform friendPanelTransCache = null;
    private Transform fightPanelTransCache = null;
    private Transform tipFriendTransCache = null;
    private Transform tipFightTransCache = null;
    /****************************************************************/

    private GameObjectPool m_FriendItemPool = null;

    /// <summary>
    /// Tables that lay out the rows of each tab; setting repositionNow makes them reflow.
    /// </summary>
    private UITable friendUITable = null;
    private UITable fightUITable = null;

    /// <summary>
    /// 当前选中的页签
    /// </summary>
    private int selectedType;

    /// <summary>
    /// 发送邀请的回调
    /// </summary>
    private SendInvitationCallbackHandler sendInvitationCallback;

    /// <summary>
    /// 是否允许多选
    /// </summary>
    private bool multipleSelectEnable = false;


    public InvitationFightFriendScene()
    {
    }

    public override void InitScene()
    {
        transformCache = parentTransCache.FindChild("Friend");
        if (transformCache != null)
        {
            gameObjectTransCache = transformCache.gameObject;

            friendPanelTransCache = transformCache.FindChild("FriendPanel");
            if (friendPanelTransCache != null)
            {
                friendUITable = friendPanelTransCache.GetComponent<UITable>();
            }

            fightPanelTransCache = transformCache.FindChild("FightPanel");
            if (fightPanelTransCache != null)
            {
                fightUITable = fightPanelTransCache.GetComponent<UITable>();
            }

            Transform btnFriend = transformCache.FindChild("ButtonTable/Friend");
            // Each button gets a press handler only if it has none yet, so InitScene can run again
            // without double registration. Tab buttons use onActivate, which passes the checked
            // state, while action buttons use onPress.
            bool isCreate = FightTeamUtil.IsCreatePressedDelegate(btnFriend);
            if (!isCreate)
            {
                UIPressed script  = FightTeamUtil.CreateObjecPressedDelegate(btnFriend);
                script.onActivate = btnFriendOnClick;
            }

            Transform btnFightTeam = transformCache.FindChild("ButtonTable/FightTeam");
            isCreate = FightTeamUtil.IsCreatePressedDelegate(btnFightTeam);
            if (!isCreate)
            {
                UIPressed script  = FightTeamUtil.CreateObjecPressedDelegate(btnFightTeam);
                script.onActivate = btnFightTeamOnClick;
            }

            Transform btnSend = transformCache.FindChild("AskButton");
            isCreate = FightTeamUtil.IsCreatePressedDelegate(btnSend);
            if (!isCreate)
            {
                UIPressed script  = FightTeamUtil.CreateObjecPressedDelegate(btnSend);
                script.onPress = btnSendInvitation;
            }

            Transform btnClose = transformCache.FindChild("CloseButton");
            isCreate = FightTeamUtil.IsCreatePressedDelegate(btnClose);
            if (!isCreate)
            {
                UIPressed script  = FightTeamUtil.CreateObjecPressedDelegate(btnClose);
                script.onPress = btnOnClose;
            }

            tipFriendTransCache = transformCache.FindChild("TipFriend");
            tipFightTransCache = transformCache.FindChild("TipFight");

        }

        // The pool is fetched even if the Friend transform was not found.
        this.m_FriendItemPool = PoolManager.Instance().GetPool(PoolIndex.TeamFriendItemPool);
    }

    public override void Show()
    {
        if (gameObjectTransCache != null)
        {
            gameObjectTransCache.SetActive(true);
        }

        // Any selectedType other than Team, including its starting value, opens the friend tab.
        if (selectedType == (int)FriendPanelType.Team)
        {
            InitFightTeamList();
        }
        else
        {
            InitFriendList();
        }
    }

    public override void Hide()
    {
        if (gameObjectTransCache != null)
        {
            gameObjectTransCache.SetActive(false);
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
        switch (dateType)
        {
            // This scene handles no data notice.
            default:
                break;
        }
    }

    /// <summary>
    /// 好友点击
    /// </summary>
    /// <param name="bChecked"></param>
    private void btnFriendOnClick(bool bChecked)
    {
        // Only a true checked state rebuilds the list.
        if (bChecked)
        {
            InitFriendList();
        }
    }

    /// <summary>
    /// 好友界面初始化
    /// </summary>
    private void InitFriendList()
    {
        // Set first so that GetSelectedItemList and the next Show use the friend panel. The team
        // panel and its tip are then hidden.
        selectedType = (int)FriendPanelType.Friend;

        if (fightPanelTransCache != null)
        {
            fightPanelTransCache.gameObject.SetActive(false);
        }

        if (tipFightTransCache != null)
        {
            tipFightTransCache.gameObject.SetActive(false);
        }

        // With no friends, only the empty tip is shown and no rows are built.
        if (TankNetDataHolder.sFriendsList != null && TankNetDataHolder.sFriendsList.Count > 0)
        {
            if (friendPanelTransCache != null)
            {
                friendPanelTransCache.gameObject.SetActive(true);
            }

            if (tipFriendTransCache != null)
            {
                tipFriendTransCache.gameObject.SetActive(false);
            }

            // Rows still on the panel go back to the pool before the rebuild, so reopening the tab
            // does not stack duplicates. GetComponentsInChildren without arguments skips inactive
            // objects.
            TankFriendItem[] items = friendPanelTransCache.gameObject.GetComponentsInChildren<TankFriendItem>();
            if (items != null && items.Length > 0)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    this.m_FriendItemPool.Put(items[i].gameObject);
                }
            }

            for (int i = 0; i < TankNetDataHolder.sFriendsList.Count; i++)
            {
                TCltFriendInfo data = TankNetDataHolder.sFriendsList[i];
                // Each friend gets a pooled row bound to its data and to SelectedItemCallback; a
                // failed pop leaves that friend out.
                GameObject friendItemObj = m_FriendItemPool.Pop("ui/TeamUI/TfriendItem");
                if (friendItemObj)
                {
                    friendItemObj.transform.parent = friendPanelTransCache;
                    TankFriendItem friendItem = friendItemObj.GetComponent<TankFriendItem>();
                    // Keeps the row's x and y as they are and sets only the depth z; the table
                    // then places the row.
                    friendItemObj.transform.localPosition = new Vector3(friendItemObj.transform.localPosition.x, friendItemObj.transform.localPosition.y, -10f);
                    friendItemObj.transform.localScale = Vector3.one;
                    friendItem.Init(data, SelectedItemCallback);
                }

                // Asks the table to lay the rows out again on its next update.
                friendUITable.repositionNow = true;
            }
        }
        else
        {
            if (tipFriendTransCache != null)
            {
                tipFriendTransCache.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 战队点击
    /// </summary>
    /// <param name="bChecked"></param>
    private void btnFightTeamOnClick(bool bChecked)
    {
        if (bChecked)
        {
            InitFightTeamList();
        }
    }

    /// <summary>
    /// 战队界面初始化
    /// </summary>
    private void InitFightTeamList()
    {
        selectedType = (int)FriendPanelType.Team;

        if (friendPanelTransCache != null)
        {
            friendPanelTransCache.gameObject.SetActive(false);
        }

        if (tipFriendTransCache != null)
        {
            tipFriendTransCache.gameObject.SetActive(false);
        }


        if (TeamPanelController.sData != null && TeamPanelController.sData.players != null && TeamPanelController.sData.players.Count > 0)
        {
            if (fightPanelTransCache != null)
            {
                fightPanelTransCache.gameObject.SetActive(true);
            }

            if (tipFightTransCache != null)
            {
                tipFightTransCache.gameObject.SetActive(false);
            }

            // The same recycling as the friend tab: old rows return to the pool before new ones
            // are popped.
            TankFriendItem[] items = fightPanelTransCache.gameObject.GetComponentsInChildren<TankFriendItem>();
            if (items != null && items.Length > 0)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    this.m_FriendItemPool.Put(items[i].gameObject);
                }
            }

            for (int i = 0; i < TeamPanelController.sData.players.Count; i++)
            {
                MemberCorpsInfo data = TeamPanelController.sData.players[i];
                // The player's own entry is skipped. A team holding only the player therefore
                // shows an empty panel rather than the tip.
                if (data.id == TankNetDataHolder.sPlayer.SummonerID)
                {
                    continue;
                }

                GameObject friendItemObj = m_FriendItemPool.Pop("ui/TeamUI/TfriendItem");
                if (friendItemObj)
                {
                    friendItemObj.transform.parent = fightPanelTransCache;
                    TankFriendItem friendItem = friendItemObj.GetComponent<TankFriendItem>();
                    friendItemObj.transform.localPosition = new Vector3(friendItemObj.transform.localPosition.x, friendItemObj.transform.localPosition.y, 0f);
                    friendItemObj.transform.localScale = Vector3.one;
                    friendItem.Init(data, SelectedItemCallback);

                }   
            }

            fightUITable.repositionNow = true;
        }
        else
        {
            if (tipFightTransCache != null)
            {
                tipFightTransCache.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 发送邀请
    /// </summary>
    private void btnSendInvitation()
    {
        // The callback runs before the panel closes, so it can still read the checked rows.
        if (sendInvitationCallback != null)
        {
            sendInvitationCallback();
        }

        InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Friend); 
    }

    private void btnOnClose()
    {
        InvitationFightSceneManager.CloseScene(InvitationFightSceneType.Friend);
    }

    /// <summary>
    /// 设置邀请回调
    /// </summary>
    /// <param name="sendInvitationCallback"></param>
    public void SetInvitationCallback(SendInvitationCallbackHandler sendInvitationCallback)
    {
        this.sendInvitationCallback = sendInvitationCallback;
    }

    /// <summary>
    /// 获取选中的列表
    /// </summary>
    /// <param name="itemFilter"></param>
    /// <returns></returns>
    public List<string> GetSelectedList(TankFriendItem itemFilter = null)
    {
        // Maps each checked row to its m_FriendID, in the order the rows appear under the panel.
        List<string> list = new List<string>();

        List<TankFriendItem> itemList = GetSelectedItemList(itemFilter);

        for (int i = 0; i < itemList.Count; i++)
        {
            list.Add(itemList[i].m_FriendID);
        }

        return list;
    }

    /// <summary>
    /// 获取选中的列表
    /// </summary>
    /// <param name="itemFilter"></param>
    /// <returns></returns>
    public List<TankFriendItem> GetSelectedItemList(TankFriendItem itemFilter = null)
    {
        List<TankFriendItem> list = new List<TankFriendItem>();

        // Starts empty so that an unknown selectedType returns an empty list.
        TankFriendItem[] items = new TankFriendItem[0];
        if (selectedType == (int)FriendPanelType.Friend)
        {
            items = friendPanelTransCache.gameObject.GetComponentsInChildren<TankFriendItem>();
        }
        else if (selectedType == (int)FriendPanelType.Team)
        {
            items = fightPanelTransCache.gameObject.GetComponentsInChildren<TankFriendItem>();
        }


        if (items != null && items.Length > 0)
        {
            for (int i = 0; i < items.Length; i++)
            {
                // itemFilter leaves one row out; SelectedItemCallback uses it to spare the row
                // just clicked.
                if (itemFilter != null && itemFilter == items[i])
                {
                    continue;
                }

                // Only rows whose check box is set are returned. Inactive rows are never seen,
                // because GetComponentsInChildren skips them by default.
                if (items[i].m_Selected.isChecked)
                {
                    list.Add(items[i]);
                }

            }
        }

        return list;
    }

    /// <summary>
    /// 处理选中的回调
    /// </summary>
    /// <param name="item"></param>
    public void SelectedItemCallback(TankFriendItem item)
    {
        // Example: with A checked, the user checks B. The callback gets B, finds A as the only
        // other checked row and unchecks it, leaving B alone. With MultipleSelectEnable set,
        // nothing is changed.
        if (!multipleSelectEnable)
        {
            List<TankFriendItem> list = GetSelectedItemList(item);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].SetSelectedState(false);
            }
        }
    }

    /// <summary>
    /// Switching back to single select leaves already checked rows checked until the next row
    /// callback trims them.
    /// </summary>
    public bool MultipleSelectEnable
    {
        get
        {
            return multipleSelectEnable;
        }
        set
        {
            multipleSelectEnable = value;
        }
    }
}
