/*
 * Shows the ranking and revive panel after death. Start finds its child widgets, places the panel
 * under the UI camera, then replays any revive messages that arrived early. Init fills a pooled
 * list of row objects from a ReportMsg list and marks the local player's row and the killer's row.
 * OnReceiveMsg reads a gold-revive message, chooses between the free-revive button and the paid
 * button, and starts the count-down. Setting isOpenFromDead switches which buttons show. Update
 * refreshes the voice widgets once and asks for new ranks about once a second.
 */
namespace TankUnity
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using JoyStick;
    public class UIDead : MonoBehaviour
    {
        /// <summary>
        /// Row prefab. Init clones it once for each rank entry beyond the rows already pooled.
        /// </summary>
        public GameObject mItem;
        /// <summary>
        /// Set at the end of Start. Until then Init and UpdateMyVoice return at once and
        /// OnReceiveMsg queues into mObjs, because the child widget references are still null.
        /// </summary>
        private bool isInit;
        private Transform ItemParent;
        private UILabel mRmb;
        private GameObject mCountDown;
        private UIPressed mRmbBtn;
        private UIPressed mReviveBtn;
        private Transform mCloseBtn;
        private UIPressed mMyVoiceBtn;
        private UILabel mMyVoiceLabel;
        private UISprite mMyVoiceSprite;
        public ParticleSystem mKillSystem;
        public UISprite mKillIcon;
        public UISprite mItemSelf;
        private bool mOpenFromDead;
        public UILabel mKillLabel;
        private float time;
        /// <summary>
        /// Pool of cloned rows kept across Init calls. It only grows; rows past the current rank
        /// count are hidden rather than destroyed.
        /// </summary>
        private List<GameObject> mList = new List<GameObject>();
        /// <summary>
        /// Makes Update call UpdateMyVoice only on the first frame after Start.
        /// </summary>
        private bool isUpdate = true;
        /// <summary>
        /// Messages that came in before Start. Start passes each one to OnReceiveMsg in arrival
        /// order and then clears the list.
        /// </summary>
        private List<MessageObject> mObjs = new List<MessageObject>();
        /// <summary>
        /// The setter reapplies the button layout right away. If it runs before Start, the null
        /// checks in OnUpdateDeadBtns skip the missing widgets, and Start applies the stored value
        /// again.
        /// </summary>
        public bool isOpenFromDead
        {
            get
            {
                return this.mOpenFromDead;
            }
            set
            {
                this.mOpenFromDead = value;
                this.OnUpdateDeadBtns(this.mOpenFromDead);
            }
        }
        /// <summary>
        /// Compared against each ReportMsg.Id in Init to attach the kill effect and icon to the
        /// killer's row, so it must be set before Init for that marking to happen.
        /// </summary>
        public string KillerId { get; set; }
        private void Start()
        {
            // Every UIAnchor below this panel is pointed at the shared UI camera so its anchoring
            // is computed against that camera.
            UIAnchor[] componentsInChildren = base.transform.GetComponentsInChildren<UIAnchor>();
            UICamera camera = PlayerController.GetUICamera();
            if (componentsInChildren != null && camera != null)
            {
                int i = componentsInChildren.Length;
                for (int j = 0; j < i; j++)
                {
                    componentsInChildren[j].uiCamera = camera.camera;
                }
            }
            this.ItemParent = base.transform.FindChild("1_Center/0_ItemPanel/2_Items");
            this.ItemParent.localPosition = new Vector3(0f, 0f, -20f);
            Transform transform = base.transform.FindChild("1_Center/2_Rmb");
            this.mRmbBtn = transform.GetComponent<UIPressed>();
            // Both the paid and the free revive buttons call OnPressedBtn. They start hidden until
            // OnReceiveMsg picks one.
            this.mRmbBtn.onPress = new UIPressed.Pressed(this.OnPressedBtn);
            this.mRmbBtn.gameObject.SetActive(false);
            transform = base.transform.FindChild("1_Center/3_Revive");
            this.mReviveBtn = transform.GetComponent<UIPressed>();
            this.mReviveBtn.onPress = new UIPressed.Pressed(this.OnPressedBtn);
            this.mReviveBtn.gameObject.SetActive(false);
            // The panel is reparented under the UI camera at local z -100 with unit scale, so it
            // is positioned relative to that camera rather than its former parent.
            Transform transform2 = PlayerController.GetUICamera().camera.transform;
            base.gameObject.transform.parent = transform2;
            base.transform.localPosition = new Vector3(0f, 0f, -100f);
            base.transform.localScale = Vector3.one;
            this.mCountDown = base.transform.FindChild("4_CountDown").gameObject;
            this.mCountDown.gameObject.SetActive(false);
            transform = base.transform.FindChild("1_Center/2_Rmb/Label");
            this.mRmb = transform.GetComponent<UILabel>();
            this.mCloseBtn = base.transform.FindChild("3_Close");
            this.mCloseBtn.localPosition = new Vector3(390f, 270f, -50f);
            // The voice toggle is optional. Without a "5_Checkbox" child the voice fields stay
            // null, and the later null checks skip them.
            transform = base.transform.FindChild("5_Checkbox");
            if (transform)
            {
                this.mMyVoiceBtn = transform.gameObject.AddComponent<UIPressed>();
                this.mMyVoiceBtn.onPress = new UIPressed.Pressed(this.OnMyVoicePressed);
                this.mMyVoiceLabel = transform.FindChild("Label").GetComponent<UILabel>();
                this.mMyVoiceSprite = transform.FindChild("Checkmark").GetComponent<UISprite>();
                if (PlayerController.IsOpenOtherVoice)
                {
                    this.mMyVoiceLabel.text = Str.L("语音已开启");
                    this.mMyVoiceSprite.spriteName = "laba_on";
                }
                else
                {
                    this.mMyVoiceLabel.text = Str.L("语音已关闭");
                    this.mMyVoiceSprite.spriteName = "laba_off";
                }
            }
            // Runs once the widgets exist, so a value stored by an earlier isOpenFromDead set now
            // takes effect.
            this.OnUpdateDeadBtns(this.mOpenFromDead);
            this.isInit = true;
            // isInit must already be true here, otherwise OnReceiveMsg would queue each replayed
            // message back into mObjs.
            int count = this.mObjs.Count;
            for (int k = 0; k < count; k++)
            {
                this.OnReceiveMsg(this.mObjs[k]);
            }
            this.mObjs.Clear();
            // When JSHub.sEnableJs is set, the voice label and sprite are hidden, if the
            // "5_Checkbox" child was found.
            if (JSHub.sEnableJs && this.mMyVoiceLabel != null)
            {
                this.mMyVoiceLabel.gameObject.SetActive(false);
                this.mMyVoiceSprite.gameObject.SetActive(false);
            }
            // In the biochemistry war mode the kill column header gets a second term, matching
            // OnMakeItem, which adds MutationSuc and MutationBeSuc to the kill count.
            if (this.mKillLabel)
            {
                if (TankDeadShow.IsBiochemistryWarModel())
                {
                    this.mKillLabel.text = Str.L("击败") + "/" + Str.L("感染");
                }
                else
                {
                    this.mKillLabel.text = Str.L("击败");
                }
            }
        }
        /// <summary>
        /// Asks the arena server to flip the listen setting: listen is 1 when other players' voice
        /// is currently off and 0 when it is on. The label is not changed here; UpdateMyVoice
        /// redraws it from PlayerController.IsOpenOtherVoice.
        /// </summary>
        public void OnMyVoicePressed()
        {
            MessageObject messageObject = new MessageObject();
            messageObject.mType = 52;
            messageObject.mCmd = 61;
            PROTO_ARENA_LOGIC.TCM_ARENA_VOICE_SET tCM_ARENA_VOICE_SET = new PROTO_ARENA_LOGIC.TCM_ARENA_VOICE_SET();
            uint num = 1u;
            uint num2 = 0u;
            tCM_ARENA_VOICE_SET.listen = ((!PlayerController.IsOpenOtherVoice) ? num : num2);
            messageObject.mObj = tCM_ARENA_VOICE_SET;
            GameManager.SendMessage(SendType.Send_Arena, messageObject);
        }
        /// <summary>
        /// Redraws the toggle from PlayerController.IsOpenOtherVoice and shows or hides the
        /// USpeeker object to match. The label part is skipped when the checkbox child was absent.
        /// </summary>
        public void UpdateMyVoice()
        {
            if (!this.isInit)
            {
                return;
            }
            if (PlayerController.IsOpenOtherVoice && this.mMyVoiceLabel != null)
            {
                this.mMyVoiceLabel.text = Str.L("语音已开启");
                this.mMyVoiceSprite.spriteName = "laba_on";
            }
            else if (this.mMyVoiceLabel != null)
            {
                this.mMyVoiceLabel.text = Str.L("语音已关闭");
                this.mMyVoiceSprite.spriteName = "laba_off";
            }
            if (USpeeker.Instance() != null)
            {
                if (PlayerController.IsOpenOtherVoice)
                {
                    USpeeker.Instance().gameObject.SetActive(true);
                }
                else
                {
                    USpeeker.Instance().gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Lays out one row per RankList entry. Example: with 3 pooled rows and 5 entries, 2 clones
        /// are added and rows 0 to 4 sit at y 0, -50, -100, -150 and -200. A later call with 2
        /// entries shows rows 0 and 1 and hides rows 2 to 4. Does nothing before Start or while the
        /// panel is inactive.
        /// </summary>
        public void Init(List<ReportMsg> RankList, string MeId)
        {
            if (!this.isInit)
            {
                return;
            }
            if (!base.gameObject.activeSelf)
            {
                return;
            }
            int count = RankList.Count;
            int i = 0;
            int count2 = this.mList.Count;
            i = 0;
            // Clones only when count exceeds the pool size. When count is smaller the loop body
            // never runs.
            while (i < count - count2)
            {
                GameObject gameObject = UnityEngine.Object.Instantiate(this.mItem) as GameObject;
                gameObject.transform.parent = this.ItemParent;
                gameObject.transform.localPosition = Vector3.zero;
                gameObject.transform.localScale = Vector3.one;
                this.mList.Add(gameObject);
                i++;
            }
            count2 = this.mList.Count;
            i = 0;
            while (i < count2)
            {
                if (i >= count)
                {
                    this.mList[i].gameObject.SetActive(false);
                }
                else
                {
                    this.mList[i].transform.localPosition = new Vector3(0f, (float)(-50 * i), 0f);
                    this.mList[i].transform.parent = this.ItemParent;
                    this.mList[i].gameObject.SetActive(true);
                    this.OnMakeItem(RankList[i], this.mList[i].gameObject, RankList[i].Id.Equals(MeId), i + 1);
                    // mItemSelf is moved onto the local player's row so it follows that row. This
                    // is skipped in the kill-and-watch mode, where OnMakeItem also drops the self
                    // colouring.
                    if (RankList[i].Id.Equals(MeId) && this.mItemSelf && !TankDeadShow.IsKillAndWatchWarModel())
                    {
                        this.mItemSelf.gameObject.SetActive(true);
                        this.mItemSelf.transform.parent = this.mList[i].transform;
                        this.mItemSelf.transform.localPosition = Vector3.zero;
                    }
                    // Empty ids are skipped so a row without an id never matches KillerId. On the
                    // killer's row the particle system goes 800 units to the right, and the icon
                    // goes near the left edge at a fixed scale of 58.
                    if (!string.IsNullOrEmpty(RankList[i].Id))
                    {
                        if (RankList[i].Id.Equals(this.KillerId))
                        {
                            if (this.mKillSystem)
                            {
                                this.mKillSystem.transform.parent = this.mList[i].transform;
                                this.mKillSystem.transform.localPosition = new Vector3(800f, 0f, 0f);
                            }
                            if (this.mKillIcon)
                            {
                                this.mKillIcon.gameObject.SetActive(true);
                                this.mKillIcon.transform.parent = this.mList[i].transform;
                                this.mKillIcon.transform.localPosition = new Vector3(-35f, 2f, -5f);
                                this.mKillIcon.transform.localScale = new Vector3(58f, 58f, 0f);
                            }
                        }
                    }
                }
                i++;
            }
        }
        /// <summary>
        /// Shows the count-down and kill effect only when opened from death, and the close button
        /// only otherwise. Both revive buttons are hidden when not opened from death but never
        /// shown here; OnReceiveMsg decides which one appears. With JSHub.sEnableJs set, a JsDeadUI
        /// is added if absent and told to refresh its buttons.
        /// </summary>
        private void OnUpdateDeadBtns(bool isOpenFromDead)
        {
            if (this.mKillSystem)
            {
                this.mKillSystem.gameObject.SetActive(isOpenFromDead);
            }
            if (!isOpenFromDead)
            {
                if (this.mRmbBtn)
                {
                    this.mRmbBtn.gameObject.SetActive(isOpenFromDead);
                }
                if (this.mReviveBtn)
                {
                    this.mReviveBtn.gameObject.SetActive(isOpenFromDead);
                }
            }
            if (this.mCountDown)
            {
                this.mCountDown.gameObject.SetActive(isOpenFromDead);
            }
            if (this.mCloseBtn)
            {
                this.mCloseBtn.gameObject.SetActive(!isOpenFromDead);
            }
            if (JSHub.sEnableJs && base.gameObject != null)
            {
                JsDeadUI jsDeadUI = base.gameObject.GetComponent<JsDeadUI>();
                if (jsDeadUI == null)
                {
                    jsDeadUI = base.gameObject.AddComponent<JsDeadUI>();
                }
                jsDeadUI.SetButton();
            }
        }
        /// <summary>
        /// Fills one row's labels with a colour tag prefix: enemies get [FF3366], the local player
        /// gets [00ff00], and other friends get [5f9a01]. The background sprite has a plain variant
        /// for the local player and a _bg variant for others. In the kill-and-watch mode the local
        /// friendly row uses the other-friend style.
        /// </summary>
        private void OnMakeItem(ReportMsg tMsg, GameObject mObj, bool IsMe, int Rank)
        {
            string spriteName = string.Empty;
            string text = string.Empty;
            if (tMsg.IsEnemy)
            {
                if (IsMe)
                {
                    spriteName = "camp_enemy";
                    text = "[FF3366]";
                }
                else
                {
                    spriteName = "camp_enemy_bg";
                    text = "[FF3366]";
                }
            }
            else if (IsMe && !TankDeadShow.IsKillAndWatchWarModel())
            {
                spriteName = "camp_friend";
                text = "[00ff00]";
            }
            else
            {
                spriteName = "camp_friend_bg";
                text = "[5f9a01]";
            }
            UIDeadItem component = mObj.GetComponent<UIDeadItem>();
            if (component)
            {
                component.mBg.spriteName = spriteName;
                component.mRank.text = text + string.Empty + Rank;
                component.mName.text = text + string.Empty + tMsg.Name;
                component.mType.text = text + string.Empty + tMsg.type;
                if (tMsg.Evolution > 0)
                {
                    component.mType.text = string.Concat(new object[]
					{
						text,
						string.Empty,
						tMsg.type,
						"+",
						DataManager.GetCurRomanEvolution(tMsg.Evolution)
					});
                }
                component.mDamage.text = text + string.Empty + tMsg.Damage;
                // The kill column sums Kill, MutationSuc and MutationBeSuc. For example, 3, 1 and
                // 0 display as 4.
                component.mKill.text = text + string.Empty + (tMsg.Kill + tMsg.MutationSuc + tMsg.MutationBeSuc);
                component.mDead.text = text + string.Empty + tMsg.Dead;
            }
            // The star sprite comes from IntensifyStar divided by 20 with integer division: 45
            // gives 2 and Star2, 70 gives 3 and Star3. A nonzero value whose quotient is 0, 1 or
            // above 5 falls to Star1, and exactly 0 uses Start0. Each sprite has its own fixed
            // scale.
            int num = 20;
            int num2 = tMsg.IntensifyStar / num;
            if (tMsg.IntensifyStar != 0)
            {
                if (num2 > 1 && num2 <= 2)
                {
                    component.mStar.spriteName = "Star2";
                    component.mStar.transform.localScale = new Vector3(27f, 30f, 1f);
                }
                else if (num2 > 2 && num2 <= 3)
                {
                    component.mStar.spriteName = "Star3";
                    component.mStar.transform.localScale = new Vector3(39f, 34f, 1f);
                }
                else if (num2 > 3 && num2 <= 4)
                {
                    component.mStar.spriteName = "Star4";
                    component.mStar.transform.localScale = new Vector3(36f, 33f, 1f);
                }
                else if (num2 > 4 && num2 <= 5)
                {
                    component.mStar.spriteName = "Star5";
                    component.mStar.transform.localScale = new Vector3(34f, 32f, 1f);
                }
                else
                {
                    component.mStar.spriteName = "Star1";
                    component.mStar.transform.localScale = new Vector3(26f, 26f, 1f);
                }
            }
            else
            {
                component.mStar.spriteName = "Start0";
                component.mStar.transform.localScale = new Vector3(24f, 24f, 1f);
            }
        }
        /// <summary>
        /// Both revive buttons send this same arena request with no payload object attached.
        /// </summary>
        private void OnPressedBtn()
        {
            MessageObject messageObject = new MessageObject();
            messageObject.mType = 52;
            messageObject.mCmd = 12;
            GameManager.SendMessage(SendType.Send_Arena, messageObject);
        }
        /// <summary>
        /// Handles a gold-revive message. Messages with a null mObj are dropped, and before Start a
        /// message is queued and replayed later. mObj is cast to TSM_ARENA_GOLDRELIVE, so any other
        /// payload type throws an InvalidCastException.
        /// </summary>
        public void OnReceiveMsg(MessageObject Msg)
        {
            if (Msg.mObj == null)
            {
                return;
            }
            if (!this.isInit)
            {
                this.mObjs.Add(Msg);
                return;
            }
            PROTO_ARENA_LOGIC.TSM_ARENA_GOLDRELIVE tSM_ARENA_GOLDRELIVE = (PROTO_ARENA_LOGIC.TSM_ARENA_GOLDRELIVE)Msg.mObj;
            uint countDown = tSM_ARENA_GOLDRELIVE.CountDown;
            this.mRmb.text = string.Empty + tSM_ARENA_GOLDRELIVE.Gold;
            // With no free revives left, only the paid button shows, with the gold amount in its
            // label. Otherwise the revive button shows the remaining free count followed by a
            // localized suffix.
            if (Convert.ToInt32(tSM_ARENA_GOLDRELIVE.FreeRelive) <= 0)
            {
                this.mReviveBtn.gameObject.SetActive(false);
                this.mRmbBtn.gameObject.SetActive(true);
            }
            else
            {
                this.mReviveBtn.gameObject.SetActive(true);
                this.mReviveBtn.gameObject.GetComponentInChildren<UILabel>().text = string.Concat(new object[]
				{
					string.Empty,
					tSM_ARENA_GOLDRELIVE.FreeRelive,
					Str.L("次")
				});
                this.mRmbBtn.gameObject.SetActive(false);
            }
            this.StartStrengthSucEffect();
            TweenNumber.Begin(this.mCountDown, countDown);
            if (JSHub.sEnableJs)
            {
                // Relies on a JsDeadUI already being present. OnUpdateDeadBtns adds one when
                // JSHub.sEnableJs is set, and Start calls it before replaying queued messages.
                base.GetComponent<JsDeadUI>().SetButton();
            }
        }
        private void Update()
        {
            if (this.isInit && this.isUpdate)
            {
                this.UpdateMyVoice();
                this.isUpdate = false;
            }
            if (this.isInit)
            {
                // time accumulates frame deltas. Once it reaches one second it resets to zero and
                // the rank list is requested again, so ranks refresh about once per second.
                this.time += GameManager.GetDeltaTime();
                if (this.time >= 1f)
                {
                    this.time = 0f;
                    PlayerController.GetUIInformation().OnShowTankRanks();
                }
            }
        }
        /// <summary>
        /// Activates the kill particle system, moves its playback time to 30 seconds, and plays it
        /// together with its children.
        /// </summary>
        private void StartStrengthSucEffect()
        {
            if (this.mKillSystem)
            {
                this.mKillSystem.gameObject.SetActive(true);
                this.mKillSystem.time = 30f;
                this.mKillSystem.Play(true);
            }
        }
        /// <summary>
        /// Stops the kill particle system and hides it.
        /// </summary>
        private void EndStrengSucEffect()
        {
            if (this.mKillSystem)
            {
                this.mKillSystem.Stop();
                this.mKillSystem.gameObject.SetActive(false);
            }
        }
    }
}
