/*
 * Drives one player slot in a challenge room through UI references found under a bound GameObject.
 * BindUI must run first: it stores the object and, once only, looks up every child widget, hides
 * the close button and the filled view, and hooks the close button to the kick callback.
 * UpdateData then switches the slot between an invite button, when there is no player, and the
 * filled view drawn from a ROOM_PLAYER record. Reset returns the slot to empty. The close button
 * reports the current record's player_id through onKickCallback.
 */
using UnityEngine;
using PROTO_CHALLENGE_ROOM;
using TankUnity;

class RoomPlayerItem
{
    public delegate void CallBackHandler(string playerId);

    public CallBackHandler onKickCallback;
    public UIImageButton m_BG;
    public UILabel m_TankName;
    public UISprite m_TankType;
    public UILabel m_ResearchLevel;
    public UISprite m_Level;
    public UISprite m_VIP;
    public UISprite m_VIPBG;
    public UISprite m_Mark;
    public UILabel m_PlayerName;
    public UISprite m_TankIcon;
    public UILabel m_TLevel;
    public GameObject m_Close;
    public GameObject m_HostFlag;
    public GameObject m_NormalConetext;
    public GameObject m_FriendConetext;
    public TeamGroup teamFlag;

    /// <summary>
    /// The slot index is -1 until something assigns it.
    /// </summary>
    public int position = -1;
    public PROTO_CHALLENGE_ROOM.ROOM_PLAYER dataSource;
    private DataResearchData tankData;
    private GameObject itemUI;
    private bool isActive;
    private bool isInitCompleted;
    private string playerId;

    public bool isHavePlayer = false;
    /// <summary>
    /// The name colour is captured during the one-time setup, so Reset can undo ChangeNameColor.
    /// </summary>
    private Color oldNameColor;

    public bool IsActive
    {
        get { return isActive; }
        set
        {
            isActive = value;
            // Setting IsActive before BindUI only stores the value; the GameObject is not touched
            // until a later set.
            if (itemUI)
            {
                itemUI.gameObject.SetActive(isActive);
            }
        }
    }

    public void Enable(bool state)
    {
        // Needs BindUI first, because these fields are null before then.
        m_NormalConetext.SetActive(state);
        m_BG.gameObject.SetActive(state);
    }
    public void BindUI(GameObject go)
    {
        // A null go keeps the object already bound, so BindUI(null) can only complete a pending
        // setup.
        if (go)
        {
            itemUI = go;
        }
        // The child lookup runs only once. Binding a different GameObject later replaces itemUI
        // but keeps the widget references found the first time.
        if (itemUI && !isInitCompleted)
        {
            InitComponentUI();
        }
    }
    /// <summary>
    /// 判断是否同一个
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public bool Equals(GameObject go) 
    {
        // This compares references with the bound GameObject. It is an overload, not an override
        // of object.Equals.
        if (this.itemUI == go) return true;
        return false;
    }

    private void InitComponentUI()
    {
        // Child paths are fixed: Normal and Button_Invite sit directly under the item, and the
        // rest sit under Normal. A missing child makes FindChild return null, and the access
        // throws.
        m_NormalConetext = itemUI.transform.FindChild("Normal").gameObject;
        m_BG = itemUI.transform.FindChild("Button_Invite").GetComponent<UIImageButton>();
        m_TankName = m_NormalConetext.transform.FindChild("TankName").GetComponent<UILabel>();
        m_TankType = m_NormalConetext.transform.FindChild("Flag").GetComponent<UISprite>();
        m_ResearchLevel = m_NormalConetext.transform.FindChild("UnionName").GetComponent<UILabel>();
        m_Level = m_NormalConetext.transform.FindChild("Level").GetComponent<UISprite>();
        m_VIP = m_NormalConetext.transform.FindChild("vip").GetComponent<UISprite>();
        m_VIPBG = m_NormalConetext.transform.FindChild("vipBG").GetComponent<UISprite>();
        m_Mark = m_NormalConetext.transform.FindChild("Mark").GetComponent<UISprite>();
        m_PlayerName = m_NormalConetext.transform.FindChild("Name").GetComponent<UILabel>();
        m_TankIcon = m_NormalConetext.transform.FindChild("Tank").GetComponent<UISprite>();
        m_TLevel = m_NormalConetext.transform.FindChild("TLevel").GetComponent<UILabel>();
        m_HostFlag = m_NormalConetext.transform.FindChild("FlagHost").gameObject;
        m_Close = m_NormalConetext.transform.FindChild("Close").gameObject;
        ShowCloseBtn(false);
        m_NormalConetext.SetActive(false);
        UIPressed tPressed = null;
        if (m_Close != null)
        {
            // An existing UIPressed on the close button is reused. Because onPress is assigned
            // rather than added to, one handler remains.
            tPressed = FightTeamUtil.GetPressed(m_Close.transform);
            if (tPressed == null)
            {
                tPressed = FightTeamUtil.CreateObjecPressedDelegate(m_Close);
            }
            tPressed.onPress = OnKickBtnClick;
        }
        oldNameColor = m_PlayerName.color;
        isInitCompleted = true;
    }

    private void OnKickBtnClick()
    {
        // Nothing is reported when no record has been set, or after Reset has cleared dataSource.
        if (dataSource != null && onKickCallback != null)
        {
            onKickCallback.Invoke(dataSource.player_id);
        }
    }

    public void ShowCloseBtn(bool isShow)
    {
        if (m_Close != null)
        {
            m_Close.SetActive(isShow);
        }
    }

    public void UpdateData(PROTO_CHALLENGE_ROOM.ROOM_PLAYER data)
    {
        if (data != null)
        {
            dataSource = data;
            isHavePlayer = true;
            m_BG.gameObject.SetActive(false);
            m_NormalConetext.SetActive(true);
            SetDataToUI(data);
        }
        else
        {
            // The null branch leaves dataSource as it was; only Reset clears it.
            m_BG.gameObject.SetActive(true);
            m_NormalConetext.SetActive(false);
            isHavePlayer = false;
        }
    }

    private void SetDataToUI(PROTO_CHALLENGE_ROOM.ROOM_PLAYER playerInfo)
    {
        m_BG.gameObject.SetActive(false);
        m_NormalConetext.gameObject.SetActive(true);
        playerId = playerInfo.player_id;
        UpdateStatus(playerInfo.state);
        InitVip(playerInfo.vip);
        // Level sprites are named by the number offset by 196, so level 5 gives sprite name "201".
        m_Level.spriteName = (196 + playerInfo.player_level) + string.Empty;
        UpdateTank(playerInfo.tank_id);
        string key = Str.L("研发等级：");
        key = Str.L(key);
        // The prefix goes through Str.L twice, and rd_level is appended to it.
        m_ResearchLevel.text = key + playerInfo.rd_level;
        m_PlayerName.text = playerInfo.player_name;
    }

    public void UpdateTank(uint tank_id)
    {
        // The tank id is turned into a string key, so id 1002 looks up "1002". When the lookup
        // gives null, the labels keep the previous tank and an error is logged.
        DataResearchData researchData = (DataResearchData)DataManager.s_TankList[string.Empty + tank_id];
        if (researchData != null)
        {
            tankData = researchData;
            m_TankName.text = researchData.m_TankName;
            m_TankIcon.spriteName = researchData.m_TankIconId + string.Empty;
            m_TankType.spriteName = researchData.m_TankType + string.Empty;
            // The level is cast to int before it is displayed, giving text such as "LV7".
            int tempLevel = (int)researchData.m_TankLevel;
            m_TLevel.text = "LV" + tempLevel;
        }
        else
        {
            Debug.LogError("NO Tank MODE: " + m_TankName);
        }
    }

    public void UpdateStatus(uint state)
    {
        // Only state 1 hides the mark; state 0 and every other value show it.
        if (state == 0)
        {
            UpdatePlayerState(true);
        }
        else if (state == 1)
        {
            UpdatePlayerState(false);
        }
        else
        {
            UpdatePlayerState(true);
        }
    }

    public void InitVip(uint vLevel)
    {
        // Since vLevel is unsigned, this branch is the zero case. The else branch shows only the
        // VIP sprite, so vipBG keeps whatever visibility it had.
        if (vLevel <= 0)
        {
            m_VIP.gameObject.SetActive(false);
            m_VIPBG.gameObject.SetActive(false);
        }
        else
        {
            m_VIP.gameObject.SetActive(true);
            // Level 3 gives the sprite "v3".
            m_VIP.spriteName = "v" + vLevel;
            m_VIP.MakePixelPerfect();
        }
    }


    public void Reset()
    {
        this.playerId = null;
        // UpdateData(null) shows the invite button and hides the filled view. The mark is then
        // hidden and the original name colour is restored.
        UpdateData(null);
        dataSource = null;
        ShowHostFlag(false);
        isHavePlayer = false;
        UpdatePlayerState(false);
        m_PlayerName.color = oldNameColor;
    }

    private void UpdatePlayerState(bool visible)
    {
        m_Mark.cachedGameObject.SetActive(visible);
    }

    public void ShowHostFlag(bool isActive)
    {
        if (m_HostFlag)
        {
            m_HostFlag.gameObject.SetActive(isActive);
        }
    }

    public void ChangeNameColor()
    {
        if (m_PlayerName != null)
        {
            // The name stays green until Reset restores the captured colour.
            m_PlayerName.color =   Color.green;
        }
    }

}
