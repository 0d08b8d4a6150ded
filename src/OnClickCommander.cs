/*
 * A team-skill button that stays hidden until a skill arrives, then shows that skill's cooldown
 * and sends the skill when clicked. UpdateUI passes the first skill unit of a matching message to
 * InitSkill. InitSkill builds a fresh ArenaGood as the cooldown tracker. Each frame, Update
 * advances that tracker and converts it into the fill of the grey Foreground sprite and the enable
 * flag. OnClick reads the enable flag, restarts the cooldown locally and asks the main player
 * controller to use the skill. Awake finds the child sprites by name before Start registers the
 * observer and hides the button.
 */
using UnityEngine;

/// <summary>
/// 调令button
/// </summary>
public class OnClickCommander : MonoBehaviour,TankUnity.IUIUpdate {
    protected TankUnity.PlayerController controller;
    public TankUnity.ArenaGood good = null;
    UISprite mIconSprite = null; //战队技能icon
    UILabel mLabel = null;
    UILabel mName = null;
    UISlider mSlider = null;
    UISprite mMarkBg = null; //灰色的飞机
    UISprite mCommonCoolTime = null;    //通用冷却时间的sprite，看起来是正方形
    PROTO_ARENA_LOGIC.ActSkillUnit actSkillUnit = null;
    bool isInitUISprite = false;
    bool isInitGood = false;
    bool enable = true;
    /// <summary>
    /// Unity runs Awake before Start, so the child sprites are already found here. The object is
    /// deactivated so the button stays invisible until InitSkill reactivates it.
    /// </summary>
    void Start()
    {
        TankUnity.GameManager.RegisterUIUpdateObserver(this);
        InitController();
        this.gameObject.SetActive(false);
    }

    void Update()
    {
        // Nothing is drawn until InitSkill has created and finished filling in the tracker.
        if (good == null)
            return;
        if (!isInitGood)
            return;        
        good.updateTime();
        if (!good.canuse)
        {
            enable = false;
            // Fill is the remaining fraction of the cooldown: with cooltime 10 and 4 seconds since
            // lastTime, fill is (10 - 4) / 10 = 0.6, and it shrinks toward 0 as time passes.
            mMarkBg.fillAmount = (good.cooltime - (good.curtime - good.lastTime))/good.cooltime;        
        }
        else
        {            
            mMarkBg.fillAmount = 0;
            enable = true; 
        }  
    }

    void Awake()
    {
        InitSprite();
    }

    void OnDestroy()
    {
        TankUnity.GameManager.UnRegisterUIUpdateObserver(this);
    }

    public void InitController()
    {
        if (controller == null)
        {
            controller = TankUnity.ArenaPlayerController.GetMainPlayerController();
        }
    }

    /// <summary>
    /// 初始化icon和标示
    /// </summary>
    public void InitSprite()
    {
        // The search includes this object's own transform and children at any depth; when two
        // children share a name, the last one found wins.
        Transform[] ts = gameObject.GetComponentsInChildren<Transform>();
        for (int i = 0, length = ts.Length; i < length; i++)
        {
            if (ts[i].name.Equals("Icon"))
            {
                mIconSprite = ts[i].GetComponent<UISprite>();
            }
            if (ts[i].name.Equals("Foreground"))
            {
                mMarkBg = ts[i].GetComponent<UISprite>();
            }
            else if (ts[i].name.Equals("CommonCoolTime"))
            {
                mCommonCoolTime = ts[i].GetComponent<UISprite>();
            }
            else if (ts[i].name.Equals("Name"))
            {
                mName = ts[i].GetComponent<UILabel>();
            }
        }
        isInitUISprite = true;
    }

    /// <summary>
    /// 获取返回消息，刷新button的cd时间
    /// </summary>
    /// <param name="Msg"></param>
    public void UpdateUI(TankUnity.MessageObject Msg)
    {
        // Only messages with type 1002 and command 214 are handled, and only the first entry of
        // the skill list is used.
        if (Msg.mType == 1002 && Msg.mCmd == 214)
        {
            PROTO_ARENA_LOGIC.TSM_ARENA_ACT_SKILL_INFO act_skill_info = Msg.mObj as PROTO_ARENA_LOGIC.TSM_ARENA_ACT_SKILL_INFO;
            if (act_skill_info != null && act_skill_info.skilllist != null && act_skill_info.skilllist.Count > 0)
            {                
                InitSkill(act_skill_info.skilllist[0]);
            }
        }
    }

    public void InitSkill(PROTO_ARENA_LOGIC.ActSkillUnit actSkillInfo)
    {
        if (actSkillInfo != null)
        {
            // Covers a call that arrives before Awake has looked up the child sprites.
            if (!isInitUISprite)
            {
                InitSprite();
            }
            actSkillUnit = actSkillInfo;
            this.gameObject.SetActive(true);
            // Each call replaces the tracker, so any cooldown left from an earlier skill is
            // discarded.
            good = new TankUnity.ArenaGood();
            good.count = 1;
            good.type = 0;
            good.id = actSkillInfo.id.ToString();
            // Server times are in milliseconds: curcd 3500 gives elapse 3.5 seconds. When curcd is
            // not positive, canuse and lastTime keep whatever the new ArenaGood starts with.
            if (actSkillInfo.curcd > 0)
            {
                good.elapse = (float)actSkillInfo.curcd / 1000.0f;
                good.lastTime = Time.realtimeSinceStartup;
                good.canuse = false;
                enable = false;
            }            
            good.cooltime = ((float)actSkillInfo.cd / 1000.0f);
            SetIcon(actSkillInfo.icon);
            isInitGood = true;
        }
    }
    /// <summary>
    /// 设置滑块button的icon
    /// </summary>
    /// <param name="skillID"></param>
    public void SetIcon(uint skillID)
    {
        // Icon 12, for example, selects the sprite "arenaskill12".
        mIconSprite.spriteName = string.Format("arenaskill{0}", skillID);
    }

    /// <summary>
    /// The enable flag is refreshed by Update, so clicks during cooldown do nothing. The controller
    /// is looked up lazily in case it did not exist at Start, and a dead player cannot use the
    /// skill. The cooldown restarts locally before the request is sent.
    /// </summary>
    void OnClick()
    {
        if (!enable)
        {
            return;
        }
        if (controller == null)
        {
            InitController();
        }
        if (controller == null)
        {
            return;
        }
        if (controller != null && controller.IsDie())
        {
            return;
        }
        if (good != null && actSkillUnit != null)
        {           
            good.lastTime = Time.realtimeSinceStartup;
            good.canuse = false;  
            controller.OnUseMembeSkill(actSkillUnit.id, actSkillUnit.index, actSkillUnit.level);
        }
    }
}
