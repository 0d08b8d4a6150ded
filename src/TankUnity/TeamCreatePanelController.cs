/*
 * Drives the squad-creation panel. Awake registers the panel as a UI observer and binds its four
 * labels by child object name. Start fills the requirement text from the shared
 * TeamPanelTotalController.sConfig, and OnEnable refreshes the player's Silver each time the panel
 * is shown. When a Game-type message with command 278 arrives, UpdateUI checks the typed name
 * against the word filter and, if it passes, posts a type 67, command 0 request carrying the name.
 */
using System;
using UnityEngine;

namespace TankUnity
{
    public class TeamCreatePanelController : MonoBehaviour ,IUIUpdate
    {
        private UILabel mConditions;
        private UILabel mName;
        private UILabel mNeedGold;
        private UILabel mCurGold;
        private void Awake()
        {        
            // Registered here and removed in OnDestroy, so UpdateUI stops receiving messages once
            // the panel is gone.
            GameManager.RegisterUIUpdateObserver(this);

            Transform[] AllChildTransforms = GetComponentsInChildren<Transform>(); ;
            // Matches descendants by exact name; if two children share a name, the later one in
            // the traversal wins.
            for (int i = 0, imax = AllChildTransforms.Length; i < imax; i++)
            {
                if (AllChildTransforms[i].name.Equals("Name"))
                {
                    mName = AllChildTransforms[i].GetComponent<UILabel>();
                }
                else if (AllChildTransforms[i].name.Equals("Tiaojian"))
                {
                    mConditions = AllChildTransforms[i].GetComponent<UILabel>();
                }
                else if (AllChildTransforms[i].name.Equals("Need"))
                {
                    mNeedGold = AllChildTransforms[i].GetComponent<UILabel>();
                }
                else if (AllChildTransforms[i].name.Equals("Cur"))
                {
                    mCurGold = AllChildTransforms[i].GetComponent<UILabel>();
                }
            }
        }

        private void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        private void Start()
        {
            // Start needs sConfig; without it the labels keep whatever text the prefab had.
            if (TeamPanelTotalController.sConfig == null)
            {
                Debug.LogError("Not Config Message");
                return;
            }

            // The name starts empty, so UpdateUI sends nothing until the player has typed one.
            mName.text = string.Empty;
            mNeedGold.text = TeamPanelTotalController.sConfig.limit_gold + string.Empty;
            mCurGold.text = TankNetDataHolder.sPlayer.Silver + string.Empty;
            mConditions.text = Str.L("研发等级大于等于") + TeamPanelTotalController.sConfig.limit_level + Str.L("级")
                + Str.L(",消耗") + TeamPanelTotalController.sConfig.limit_gold + Str.L("金币就可以创建自己的战队");
        }

        private void OnEnable()
        {
            mCurGold.text = TankNetDataHolder.sPlayer.Silver + string.Empty;
            // Colours the current amount red when it is below limit_gold. For example, limit 500
            // with Silver 300 gives red, while 500 and 500 gives white.
            if (TeamPanelTotalController.sConfig.limit_gold > TankNetDataHolder.sPlayer.Silver)
            {
                mCurGold.color = Color.red;
            }
            else
            {
                mCurGold.color = Color.white;
            }
        }

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == (int)ProtoType.Game)
            {
                if (Msg.mCmd == 278) //创建
                {
                    PROTO_CORPS.TCM_CORPS_COMMOND_CREATE data = new PROTO_CORPS.TCM_CORPS_COMMOND_CREATE();
                    // An empty name returns without a request or a message.
                    if (mName.text.Length <= 0)
                    {
                        return;
                    }

                    // Replace returns the name with filtered words masked by '*'. Any difference
                    // from the typed text means the name held a filtered word, so the request is
                    // dropped with a notice.
                    data.name = TrieFilter.Instance().Replace(mName.text, '*');
                    if (!mName.text.Equals(data.name))
                    {
                        DepotMessage.SendGameMessage(211, Str.L("战队名称包含非法字符!"));
                        return;
                    }

                    // Sends the typed name, which at this point equals the filtered one.
                    data.name = mName.text;
                    MessageObject Mesg = new MessageObject();
                    Mesg.mCmd = (ushort)0;
                    Mesg.mType = (ushort)67;
                    Mesg.mObj = data;
                    GameManager.SendMessage(SendType.Send_Depot, Mesg);
                }
            }
        }
    }
}
