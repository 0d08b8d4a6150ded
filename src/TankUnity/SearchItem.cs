/*
 * Fills one row of the team search list. Awake caches the row's labels and join button by child
 * name and hooks the button to OnClickAddTeam. Init fills the labels from a CorpsInfo and keeps
 * its id. OnClickAddTeam then sends that id in a member-apply request through GameManager.
 */
using UnityEngine;

namespace TankUnity
{
    public class SearchItem : MonoBehaviour
    {
        UILabel mFactionRankings;
        UILabel mFactionName;
        UILabel mJoinConditions;
        UILabel mMaxNumber;
        UILabel mNumber;
        UILabel mNumberTitle;
        Transform mAddTeam;
        string mTeamId;
        // Use this for initialization
        void Awake()
        {
            // Each named child must exist, because a null from FindChild makes the following
            // .gameObject throw and stops Awake at that point.
            mFactionRankings = this.transform.FindChild("FactionRankings").gameObject.GetComponent<UILabel>();
            mFactionName = this.transform.FindChild("FactionName").gameObject.GetComponent<UILabel>();
            mJoinConditions = this.transform.FindChild("JoinConditions").gameObject.GetComponent<UILabel>();
            mMaxNumber = this.transform.FindChild("MaximumNumber").gameObject.GetComponent<UILabel>();
            mNumber = this.transform.FindChild("Number").gameObject.GetComponent<UILabel>();
            mNumberTitle = this.transform.FindChild("NumberTitle").gameObject.GetComponent<UILabel>();
            mAddTeam = this.transform.FindChild("JoinButton");
            UIEventListener teamEvent = UIEventListener.Get(mAddTeam.gameObject);
            teamEvent.onClick = OnClickAddTeam;
        }

        void OnClickAddTeam(GameObject g)
        {
            PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY a = new PROTO_CORPS.TCM_CORPS_COMMOND_MEMBER_APPLY();
            // mTeamId is set only by Init, so a click before Init sends a request with a null id.
            a.id = mTeamId;
            MessageObject messageObj = new MessageObject();
            messageObj.mCmd = 11;
            messageObj.mType = 67;
            messageObj.mObj = a;
            GameManager.SendMessage(SendType.Send_Depot, messageObj);
        }
        public void Init(PROTO_CORPS.CorpsInfo info,bool isDisplayRank)
        {
            mTeamId = info.id;
            // With isDisplayRank false the rank label is blanked, which makes DepotFactionButton's
            // JoinButton case fall back to this row's join handler.
            if (mFactionRankings)
            {
                if(isDisplayRank)
                    mFactionRankings.text = info.rank.ToString();
                else
                    mFactionRankings.text = string.Empty;
            }
            if (mFactionName)
            {
                mFactionName.text = info.name;
            }
            // Join type 0, type 1 and any unknown value show the join button; only type 2 hides it
            // and labels the team as closed to joining.
            switch (info.type)
            {
                case 0:
                    if(mJoinConditions)
                    {
                        mJoinConditions.text = Str.L("任何人都可加入");
                    }
                    mAddTeam.gameObject.SetActive(true);
                    break;
                case 1:
                    if (mJoinConditions)
                    {
                        mJoinConditions.text = Str.L("需要验证的加入");
                    }
                    mAddTeam.gameObject.SetActive(true);
                    break;
                case 2:
                    if (mJoinConditions)
                    {
                        mJoinConditions.text = Str.L("禁止加入");
                    }
                    mAddTeam.gameObject.SetActive(false);
                    break;
                default:
                    if (mJoinConditions)
                    {
                        mJoinConditions.text = Str.L("任何人都可加入");
                    }
                    mAddTeam.gameObject.SetActive(true);
                    break;
            }
            if(mNumberTitle)
            {
                mNumberTitle.text = Str.L("当前成员");
            }
            if (mMaxNumber)
            {
                // The limit comes from the shared team config rather than from info, so every row
                // shows the same maximum.
                mMaxNumber.text = FightTeamManager.Corps_Update_Config_Obj.limit_number + "";
            }
            if (mNumber)
            {
                // Only the current count and a slash are written here. For example, count 12 gives
                // "12/", so the count label followed by the maximum label reads as 12/limit.
                mNumber.text = string.Format("{0}/", info.count.ToString());
            }
        }
        // Update is called once per frame
        void Start()
        {
	
        }
        void Update()
        {
	
        }
    }
}
