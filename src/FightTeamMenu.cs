/*
 * Drives a pop-up action menu for a selected team member. The constructor finds the item buttons
 * under the given root, SetCallback wires press handlers to them, and Show moves the menu to the
 * selection and lays out only the actions that the local player's authority allows on that member.
 * Pressing the menu background hides it. The grid-item form of Show also stores the item and its
 * data, so a pressed action's handler can ask which member it applies to.
 */
using System;
using TankUnity;
using UnityEngine;

public class FightTeamMenu
{
    private Transform parentTransform;
    private GameObject parentGameObject;
    private Transform itemTransform;
    private Transform addFriendTransform;
    private Transform demoteMemberTransform;
    private Transform infoTransform;
    private Transform kickoutTransform;
    private Transform privateChatTransform;
    private Transform upgradeViceCaptainTransform;
    private Transform transferTeamleaderTransform;
    /// <summary>
    /// Set only by the grid-item Show overload; the GameObject overload leaves these at their
    /// previous values.
    /// </summary>
    private FightTeamGridItem parent = null;
    private FightTeamGridItemDatabase itemData = null;
    private bool isShowed = false;

    public FightTeamMenu(Transform parent)
    {
        this.parentTransform = parent;
        this.parentGameObject = parentTransform.gameObject;

        // A press on the menu root itself hides the menu.
        UIPressed background = FightTeamUtil.CreateObjecPressedDelegate(parentTransform);
        background.onPress = MenuBackgroundOnClick;
        itemTransform = GetTransform("Items");

        // Each path is looked up under the root; a missing child leaves its field null.
        addFriendTransform = GetTransform("Items/AddFriend");
        infoTransform = GetTransform("Items/Info");
        privateChatTransform = GetTransform("Items/PrivateChat");
        upgradeViceCaptainTransform = GetTransform("Items/UpgradeViceCaptain");
        demoteMemberTransform = GetTransform("Items/DemoteMember");
        kickoutTransform = GetTransform("Items/Kickout");
        transferTeamleaderTransform = GetTransform("Items/TransferTeamleader");
    }

    /// <summary>
    /// Wires the six common actions; the transfer-leader button gets no handler from this overload.
    /// </summary>
    public void SetCallback(UIPressed.Pressed addFriendCallback, UIPressed.Pressed infoCallback, UIPressed.Pressed privateChatCallback, UIPressed.Pressed upgradeViceCaptainCallback
        , UIPressed.Pressed demoteMemberCallback, UIPressed.Pressed kickoutCallback)
    {
        SetCallback(this.addFriendTransform, addFriendCallback);
        SetCallback(this.infoTransform, infoCallback);
        SetCallback(this.privateChatTransform, privateChatCallback);
        SetCallback(this.upgradeViceCaptainTransform, upgradeViceCaptainCallback);
        SetCallback(this.demoteMemberTransform, demoteMemberCallback);
        SetCallback(this.kickoutTransform, kickoutCallback);
    }

    /// <summary>
    /// Same as the six-callback overload, plus the transfer-leader action.
    /// </summary>
    public void SetCallback(UIPressed.Pressed addFriendCallback, UIPressed.Pressed infoCallback, UIPressed.Pressed privateChatCallback, UIPressed.Pressed upgradeViceCaptainCallback
    , UIPressed.Pressed demoteMemberCallback, UIPressed.Pressed kickoutCallback, UIPressed.Pressed transferTeamleaderCallback)
    {
        SetCallback(addFriendCallback, infoCallback, privateChatCallback, upgradeViceCaptainCallback,demoteMemberCallback,  kickoutCallback);
        SetCallback(this.transferTeamleaderTransform, transferTeamleaderCallback);
    }


    private Transform GetTransform(string menuName)
    {
        Transform t = parentTransform.FindChild(menuName);
        return t;
    }

    /// <summary>
    /// Looks up the child by path and does nothing if it is missing.
    /// </summary>
    private void SetCallback(string menuName, UIPressed.Pressed callback)
    {
        Transform tempTransform = parentTransform.FindChild(menuName);
        if (tempTransform != null)
        {
            UIPressed pressed = FightTeamUtil.CreateObjecPressedDelegate(tempTransform);
            pressed.onPress = callback;
        }
    }

    private void SetCallback(Transform menu, UIPressed.Pressed callback)
    {
        if (menu != null)
        {
            UIPressed pressed = FightTeamUtil.CreateObjecPressedDelegate(menu);
            pressed.onPress = callback;
        }
    }

    public void Show(FightTeamGridItem parent, FightTeamGridItemDatabase itemData, FightTeamAuthority.FT_Authority currentAuthority, Boolean isFriend)
    {
        parentGameObject.SetActive(true);
        // The menu is placed at the item's world position, then its local z is forced to 0 while
        // local x and y are kept.
        Vector3 position = parent.GetObjectPostion();
        itemTransform.position = position;
        itemTransform.localPosition = new Vector3(itemTransform.localPosition.x, itemTransform.localPosition.y, 0);

        this.itemData = itemData;
        this.parent = parent;

        // Only member items get a fresh layout; other item types show the buttons as they were
        // last laid out. A non-zero State counts as online, and the transfer action is allowed on
        // this path.
        MemberInfoItemData itemData2 = itemData as MemberInfoItemData;
        if (itemData2 != null)
        {
            UpdataMenu(currentAuthority, (FightTeamAuthority.FT_Authority)itemData2.Level, isFriend, (itemData2.State != 0),true);
        }

        isShowed = true;
    }


    /// <summary>
    /// Used where no grid item exists; the transfer action is never shown here, and the stored item
    /// data is not changed.
    /// </summary>
    public void Show(GameObject parent, FightTeamAuthority.FT_Authority currentAuthority, FightTeamAuthority.FT_Authority selectedAuthority, Boolean isFriend, Boolean isOnline = false)
    {
        parentGameObject.SetActive(true);
        Vector3 position = parent.transform.position;
        itemTransform.position = position;
        itemTransform.localPosition = new Vector3(itemTransform.localPosition.x, itemTransform.localPosition.y, 0);

        UpdataMenu(currentAuthority, selectedAuthority, isFriend, isOnline);
        isShowed = true;
    }


    /// <summary>
    /// Stacks the visible buttons downwards 45 units apart from y 0, skipping hidden ones so no
    /// gaps appear. Example: a captain selecting an online vice captain from the grid gets Info 0,
    /// AddFriend -45, PrivateChat -90, DemoteMember -135, Kickout -180 and TransferTeamleader -225.
    /// Info and AddFriend are moved, but their active state is not changed.
    /// </summary>
    private void UpdataMenu(FightTeamAuthority.FT_Authority currentAuthority, FightTeamAuthority.FT_Authority selectAuthority, Boolean isFriend, Boolean isOnline = false,Boolean isShowTransferTeamleader = false)
    {
        float distance = 0;

        Vector3 itemTransformPostion = this.infoTransform.localPosition;
        this.infoTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
        distance += (-45);

        itemTransformPostion = this.addFriendTransform.localPosition;
        this.addFriendTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
        if (isOnline)
        {
            distance += (-45);
            itemTransformPostion = this.privateChatTransform.localPosition;
            this.privateChatTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
            this.privateChatTransform.gameObject.SetActive(true);
        }
        else
        {
            this.privateChatTransform.gameObject.SetActive(false);
        }
        // Only a captain gets promote, for a team member, or demote, for a vice captain; in every
        // other case both are hidden.
        if (currentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain && selectAuthority == FightTeamAuthority.FT_Authority.FTA_TeamMember)
        {
            itemTransformPostion = upgradeViceCaptainTransform.localPosition;
            distance += (-45);
            this.upgradeViceCaptainTransform.gameObject.SetActive(true);
            this.demoteMemberTransform.gameObject.SetActive(false);
            upgradeViceCaptainTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
        }
        else if (currentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain && selectAuthority == FightTeamAuthority.FT_Authority.FTA_ViceCaptain)
        {
            itemTransformPostion = demoteMemberTransform.localPosition;
            distance += (-45);
            this.demoteMemberTransform.gameObject.SetActive(true);
            this.upgradeViceCaptainTransform.gameObject.SetActive(false);
            demoteMemberTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
        }
        else
        {
            this.demoteMemberTransform.gameObject.SetActive(false);
            this.upgradeViceCaptainTransform.gameObject.SetActive(false);
        }
        
        itemTransformPostion = kickoutTransform.localPosition;
        // Kickout: a captain sees it for any selected member, a vice captain only for team
        // members, and everyone else never.
        if (currentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain || currentAuthority == FightTeamAuthority.FT_Authority.FTA_ViceCaptain)
        {
  
            if (currentAuthority == FightTeamAuthority.FT_Authority.FTA_ViceCaptain && selectAuthority == FightTeamAuthority.FT_Authority.FTA_TeamMember)
            {
                distance += (-45);
                this.kickoutTransform.gameObject.SetActive(true);
                kickoutTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
            }
            else if (currentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain)
            {
                distance += (-45);
                this.kickoutTransform.gameObject.SetActive(true);
                kickoutTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
            }
            else
            {
                this.kickoutTransform.gameObject.SetActive(false);
            }
        }
        else
        {
            this.kickoutTransform.gameObject.SetActive(false);
        }

        // Transfer needs the grid-item path, a captain as the local player, and a selected vice
        // captain or team member.
        if (this.transferTeamleaderTransform != null)
        {
            if (isShowTransferTeamleader && currentAuthority == FightTeamAuthority.FT_Authority.FTA_Captain)
            {
                if (selectAuthority == FightTeamAuthority.FT_Authority.FTA_ViceCaptain || selectAuthority == FightTeamAuthority.FT_Authority.FTA_TeamMember)
                {
                    itemTransformPostion = transferTeamleaderTransform.localPosition;
                    distance += (-45);
                    this.transferTeamleaderTransform.gameObject.SetActive(true);
                    transferTeamleaderTransform.localPosition = new Vector3(itemTransformPostion.x, distance, itemTransformPostion.z);
                }
                else
                {
                    this.transferTeamleaderTransform.gameObject.SetActive(false);
                }
            }
            else
            {
                this.transferTeamleaderTransform.gameObject.SetActive(false);
            }

        }
        
    }

    public void Hide()
    {
        // Returns early if the root object is gone, leaving isShowed unchanged.
        if (this.parentGameObject == null)
        {
            return;
        }
        isShowed = false;
        this.parentGameObject.SetActive(false);
    }

    private void MenuBackgroundOnClick()
    {
        Hide();
    }

    /// <summary>
    /// Returns the data from the last grid-item Show, even after the menu is hidden.
    /// </summary>
    public FightTeamGridItemDatabase GetCurrentItemData()
    {
        return itemData;
    }

    public Boolean MenuIsShowed()
    {
        return isShowed;
    }
}
