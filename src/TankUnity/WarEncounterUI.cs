/*
 * Runs the arena loading screen. It lists every player in two columns, the local player's camp on
 * the left and everyone else on the right, with name, level, tank type and load percentage, and it
 * reports local load progress to the server. Show picks art and labels by map mode, builds the
 * rows through ChangeUI and starts a repeating progress sender. Awake registers the screen as a UI
 * observer, so UpdateUI receives load messages and updates the matching row by player key. Finish
 * messages that arrive before Show are queued in mMsgs. OnDestroy unregisters the observer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using System;
using PROTO_ARENA_LOAD;

namespace TankUnity
{
    public class WarEncounterUI : MonoBehaviour , IUIUpdate
    {
        /// <summary>
        /// Static handle set in Awake and cleared in OnDestroy.
        /// </summary>
        public static WarEncounterUI mIns;

        public GameObject mContext;
        public GameObject mFront;

        public UISprite mTopSprite;
        public UISprite mBgSprite;

        public LoadingTankInfo mLeftModel = null;
        public LoadingTankInfo mRightModel = null;
        public UILabel mTeamLeftLabel;
        public UILabel mTeamRightLabel;

        public Transform mTeamLeftFather;
        public Transform mTeamRightFather;
        // 小图标
        public UILabel mTextTop1;
        public UILabel mTextTop2;

        

        /// <summary>
        /// Set by Show; before that, rows do not exist, so finish messages are queued instead of
        /// applied.
        /// </summary>
        bool isInit = false;

        /// <summary>
        /// Player key from GetInfo mapped to its LoadingTankInfo row; table 1 holds the local
        /// player's camp, table 2 all others.
        /// </summary>
        Hashtable mTeam1HashTable = new Hashtable();
        Hashtable mTeam2HashTable = new Hashtable();

        /// <summary>
        /// Finish messages received before Show.
        /// </summary>
        List<MessageObject> mMsgs = new List<MessageObject>();


        /// <summary>
        /// If the mode matches none of the three branches, no rows are built, but progress
        /// reporting still starts.
        /// </summary>
        public void Show()
        {
            isInit = true;
            // Infection mode: the front art is hidden, the top labels show map description and
            // mode name, and the teams are labelled team 1 and team 2.
            if (ArenaPlayerManager.sMapMode == TankEnums.SHENGHUA_Model)
            {
                if (mFront)
                {
                    mFront.SetActive(false);
                }
                if (mTextTop1)
                {
                    mTextTop1.text = "[fffd4d]"+ArenaPlayerManager.sMapDescription;
                }
                if (mTextTop2)
                {
                    mTextTop2.text = "[ebebeb]"+TankEnums.MapModelName( ArenaPlayerManager.sMapMode );
                }
                ChangeUI("2_Icon_Top", Str.L("[aed901]联邦坦克 1队"), Str.L("[aed901]联邦坦克 2队"));
            }
            else if (ArenaPlayerManager.sMapMode == TankEnums.Three_War_Model)
            {
                if (mFront)
                {
                    mFront.SetActive(false);
                }
                if (mTextTop1)
                {
                    mTextTop1.text = "[4f7321]"+ArenaPlayerManager.sMapDescription;
                }
                if (mTextTop2)
                {
                    mTextTop2.text = "[8c2626]" + TankEnums.MapModelName(ArenaPlayerManager.sMapMode);
                }
                ChangeUI("3_Icon_Top", string.Empty, string.Empty);
            }
            else if (ArenaPlayerManager.sMapFightType > 0)
            {
                // Fight-type maps show the front art for a 1-second TweenDelay, then OnFinish
                // hides it.
                if (mFront)
                {
                    mFront.SetActive(true);
                    TweenDelay mTween = UITweener.Begin<TweenDelay>(mFront, 1.0f);
                    mTween.onFinished = OnFinish;
                }
                if (mTextTop1)
                {
                    mTextTop1.text = string.Empty;
                }
                if (mTextTop2)
                {
                    mTextTop2.text = string.Empty;
                }
                
                ChangeUI("1_Icon_Top", Str.L("[aed901]我方"), Str.L("[aed901]敌方"));
            }
            // Reports progress every 0.2 s after 0.1 s until SendToServerCurrentProgress sees 100.
            InvokeRepeating("SendToServerCurrentProgress", 0.1f, 0.2f);
        }

        void OnFinish(UITweener tween)
        {
            tween.gameObject.SetActive(false);
        }

        /// <summary>
        /// sText is the top sprite name. Rows are created once per player key, so calling it again
        /// only refreshes the text of existing rows.
        /// </summary>
        void ChangeUI(string sText,string sTeamLeftName,string sTeamRightName)
        {
            if (mContext)
            {
                mContext.gameObject.SetActive(true);
            }
           
            mTeamLeftLabel.text = sTeamLeftName;
            mTeamRightLabel.text = sTeamRightName;

            if ( mTopSprite )
            {
                mTopSprite.spriteName = sText;
                mTopSprite.MakePixelPerfect();
            }

            // The local camp comes from the entry whose Name equals the local player's; if none
            // matches, curTeam stays 0 and camp-0 players go on the left.
            int curTeam = 0;
            int nPlayerCount = ArenaPlayerManager.GetArenaPlayerInfo().GetInfo().Values.Count;
            ArenaPlayerInfo playerManager = ArenaPlayerManager.GetArenaPlayerInfo();
            string tNameColor = string.Empty;
            foreach (KeyValuePair<int, ArenaPlayerInfo.PlayerInfo> item in playerManager.GetInfo())
            {
                if (item.Value.Name.Equals(TankNetDataHolder.sPlayer.Name))
                {
                    curTeam = item.Value.Camp;
                    break;
                }
            }

            foreach (KeyValuePair<int, ArenaPlayerInfo.PlayerInfo> item in playerManager.GetInfo())
            {
                ArenaPlayerInfo.PlayerInfo pf = item.Value;
                LoadingTankInfo tankInfo = null;

                if (pf.Camp == curTeam)
                {
                    if (mTeam1HashTable.ContainsKey(item.Key))
                    {
                        tankInfo = (LoadingTankInfo)mTeam1HashTable[item.Key];
                    }
                    else
                    {
                        GameObject tGo = (GameObject)UnityEngine.Object.Instantiate(mLeftModel.gameObject, Vector3.zero, Quaternion.identity);
                        tankInfo = tGo.GetComponent<LoadingTankInfo>();
                        tGo.transform.parent = mTeamLeftFather;
                        tGo.transform.localScale = Vector3.one;
                        // Rows stack downwards 30 units apart in creation order, with z -5.
                        tGo.transform.localPosition = new Vector3(0, -30 * (mTeam1HashTable.Count), -5);
                        tGo.SetActive(true);
                        mTeam1HashTable.Add(item.Key, tankInfo);
                    }

                    // The local player is bright green, allies darker green and enemies pinkish
                    // red; each tag is 8 characters, which UpdateUI relies on.
                    if (item.Value.Name.Equals(TankNetDataHolder.sPlayer.Name)) //绿色
                    {
                        tNameColor = "[00ff00]";
                    }
                    else
                    {
                        tNameColor = "[5f9a01]";
                    }
                }
                else
                {
                    if (mTeam2HashTable.ContainsKey(item.Key))
                    {
                        tankInfo = (LoadingTankInfo)mTeam2HashTable[item.Key];
                    }
                    else
                    {
                        GameObject tGo = (GameObject)UnityEngine.Object.Instantiate(mRightModel.gameObject, Vector3.zero, Quaternion.identity);
                        tankInfo = tGo.GetComponent<LoadingTankInfo>();
                        tGo.transform.parent = mTeamRightFather;
                        tGo.transform.localScale = Vector3.one;
                        tGo.transform.localPosition = new Vector3(0, -30 * (mTeam2HashTable.Count), -5);
                        tGo.SetActive(true);
                        mTeam2HashTable.Add(item.Key, tankInfo);
                    }

                    tNameColor = "[FF3366]";//敌方
                }

                tankInfo.m_IName.text = tNameColor + pf.Name;
                // Levels 1 to 200 map to sprite names offset by 196, e.g. level 10 gives "206";
                // other levels keep the existing sprite.
                if (pf.Level > 0 && pf.Level < 201)
                {
                    tankInfo.m_Lever.spriteName = (pf.Level + 196).ToString();
                }

                tankInfo.m_Type.text = tNameColor + "(" + TankEnums.HeadUINames(pf.TankType) + ") " + pf.TankName;
                // The colour tag leads the progress text so UpdateUI can keep it by taking its
                // first 8 characters.
                tankInfo.m_Progress.text = tNameColor + pf.Prograss + "%";
            }
        }


        void OnFinishTween(UITweener tween)
        {
            tween.gameObject.SetActive(false);
        }


        /// <summary>
        /// Only ArenaLoadMessage traffic is handled; a key found in neither table is ignored.
        /// </summary>
        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType != (int)MessageTypes.ArenaLoadMessage)
            {
                return;
            }
            if (Msg.mCmd == (int)ArenaMessageCmds.Change_Load_Progress_Finish)
            {
                if (!isInit)
                {
                    mMsgs.Add(Msg);
                    return;
                }
                // For the finish command the payload is the player key as a boxed int.
                int tUid = (int)Msg.mObj;
                LoadingTankInfo tankInfo = null;

                if (mTeam1HashTable.ContainsKey(tUid))
                {
                    tankInfo = (LoadingTankInfo)mTeam1HashTable[tUid];
                }
                else if (mTeam2HashTable.ContainsKey(tUid))
                {
                    tankInfo = (LoadingTankInfo)mTeam2HashTable[tUid];
                }
                if (tankInfo != null)
                {
                    // Keeps the row's 8-character colour tag and forces the text to 100%.
                    string tNameColor = tankInfo.m_Progress.text.Substring(0, 8);
                    tankInfo.m_Progress.text = tNameColor + "100%";
                }
            }
            else if (Msg.mCmd == (int)ArenaMessageCmds.Change_Load_Progress)
            {
                // Progress updates are not queued before Show; one for a key with no row yet is
                // dropped.
                TSM_ARENA_LOAD_PROGRESS tMsg = (TSM_ARENA_LOAD_PROGRESS)Msg.mObj;
                int tUid = (int)tMsg.Index;
                LoadingTankInfo tankInfo = null;

                if (mTeam1HashTable.ContainsKey(tUid))
                {
                    tankInfo = (LoadingTankInfo)mTeam1HashTable[tUid];

                    string tNameColor = tankInfo.m_Progress.text.Substring(0, 8);
                    tankInfo.m_Progress.text = tNameColor + tMsg.Progress.ToString() + "%";
                }
                else if (mTeam2HashTable.ContainsKey(tUid))
                {
                    tankInfo = (LoadingTankInfo)mTeam2HashTable[tUid];

                    string tNameColor = tankInfo.m_Progress.text.Substring(0, 8);
                    tankInfo.m_Progress.text = tNameColor + tMsg.Progress.ToString() + "%";
                }
            }
        }

        void Awake()
        {
            // Registration is what routes messages into UpdateUI; OnDestroy undoes it.
            GameManager.RegisterUIUpdateObserver(this);
            mIns = this;
        }
        void SendToServerCurrentProgress()
        {
            // sPrograss is scaled to a percent and truncated, e.g. 0.999 gives 99; only exactly
            // 100 cancels the repeat, and that final 100 is still sent because the send comes
            // after the cancel.
            uint tmpProgress = (uint)(AsynLoadScene.sPrograss * 100f);
            if (tmpProgress == 100u)
            {
                this.CancelInvoke("SendToServerCurrentProgress");
            }

            ArenaMessage.SendToServerClientProgress(tmpProgress);
        }
        public void Hidden()
        {
            // Hides only the content root; the repeating progress report keeps running.
            if (mContext)
            {
                mContext.gameObject.SetActive(false);
            }
        }
        void OnDestroy()
        {
            // Unregisters first so no message reaches a destroyed screen.
            GameManager.UnRegisterUIUpdateObserver(this);
            mIns = null;
        }
    }
}
