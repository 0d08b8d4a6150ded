/*
 * Queues and shows depot notices in response to DEPOTUI messages, using pooled label objects that
 * each carry a DepotMessageItem. Start registers the controller as a UI observer, measures the
 * travel distance from mStart to mEnd and loads the two prefabs; OnDestroy unregisters it. Plain
 * and star-row notices join the static mMessageItems queue, each delayed by the last queued item's
 * GetNextWaitTime. Fixed notices appear at mMiddle without queueing, and DepotStrengthMessage
 * carries the level, star count, nation and type of a strengthening result.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity
{
    public class DepotStrengthMessage
    {
        public int sType;
        public int sLevel;
        public int sStar;
        public int sCountry;
    }
    
    public class DepotMessageController : MonoBehaviour,IUIUpdate
    {
        public GameObject mStart;//开始位Transform
        public GameObject mMiddle;
        public GameObject mEnd;//结束位Transform

        List<GameObject> mListLable;
        List<GameObject> mStarLable;
        /// <summary>
        /// Static so that finished items can remove themselves; recreated on every Start, which
        /// drops any queued entries.
        /// </summary>
        public static List<DepotMessageItem> mMessageItems;

        Object mTemplet;
        Object mTempletStrength;
        private float mDisTance = 170;

        void Start()
        {
            GameManager.RegisterUIUpdateObserver(this);
            // The travel distance is the vertical gap between the start and end markers, replacing
            // the 170 default.
            mDisTance = Mathf.Abs(mEnd.transform.localPosition.y - mStart.transform.localPosition.y);
            mListLable = new List<GameObject>();
            mStarLable = new List<GameObject>();
            mMessageItems = new List<DepotMessageItem>();
            mTemplet = ResourceManager.LoadResource<Object>("ui/Depot_ui/MessageItem");//单条提示信息
            mTempletStrength = ResourceManager.LoadResource<Object>("ui/Depot_ui/MessageItemStrength");
        }
        
        public void ShowLabelStrength(string sMsg, int sCur, int sMax)
        {
           
                GameObject _lable = CreateLabelStrength();
                DepotMessageItem _Item = _lable.GetComponent<DepotMessageItem>();
                if (_Item == null)
                {
                    _Item = _lable.AddComponent<DepotMessageItem>();
                }

                // The delay must be read from the last item before the new one is added; otherwise
                // the new item would be asked about itself.
                float _LaterTime = 0f;
                if (mMessageItems.Count > 0)
                {
                    _LaterTime = mMessageItems[mMessageItems.Count - 1].GetNextWaitTime();
                }
                _Item.sType = DepotMSGType.STAR_TYPE;
                mMessageItems.Add(_Item);
                // A star widget found in the label is initialised with sCur of sMax and bound as
                // the item's star object; otherwise a star object kept from an earlier use is
                // reinitialised.
                UIStrengthStar _Star = _lable.GetComponentInChildren<UIStrengthStar>();
                if (_Star)
                {
                    _Star.Init(sCur, sMax);
                    _Item.mStarObj = _Star.gameObject;
                }
                else
                {
                    if (_Item.mStarObj)
                    {
                        _Star = _Item.mStarObj.GetComponent<UIStrengthStar>();
                    }
                    if (_Star)
                    {
                        _Star.Init(sCur, sMax);
                    }
                }

                // Scrolling notices run for 5 seconds from the start marker.
                _Item.Init(mDisTance, 5f, sMsg, mStart.gameObject.transform.localPosition, _LaterTime, false);

        }
        /// <summary>
        /// 整备强化专用
        /// </summary>
        /// <returns></returns>
        private GameObject CreateLabelStrength()
        {
            // Pool of star-row labels: the first label ever is created and activated here. Later
            // requests reuse the first one whose item is not running and instantiate another only
            // when none is free.
            if (mStarLable.Count == 0)
            {
                GameObject _obj = Instantiate(mTempletStrength) as GameObject;
                _obj.name = "Strength" + mStarLable.Count;
                _obj.transform.parent = gameObject.transform;
                _obj.transform.localPosition = Vector3.zero;
                _obj.transform.localScale = Vector3.one;
                mStarLable.Add(_obj);
                _obj.gameObject.SetActive(true);
                return _obj;
            }

            bool _Find = false;
            int _Index = -1;

            for (int i = 0; i < mStarLable.Count; i++)
            {
                DepotMessageItem _Item = mStarLable[i].GetComponent<DepotMessageItem>();
                // Objects without a DepotMessageItem are never picked for reuse.
                if (_Item != null && !_Item.mRuning)
                {
                    _Find = true;
                    _Index = i;
                    break;
                }
            }

            if (_Find)
            {
                return mStarLable[_Index];
            }

            GameObject _newObj = Instantiate(mTempletStrength) as GameObject;
            _newObj.name = "Strength" + mStarLable.Count;
            _newObj.transform.parent = gameObject.transform;
            _newObj.transform.localPosition = Vector3.zero;
            _newObj.transform.localScale = Vector3.one;
            mStarLable.Add(_newObj);
            return _newObj;
        }

        //    获得一个Lable对象
        public GameObject CreateLable()
        {
            // Same pooling as CreateLabelStrength for plain labels, without activating the new
            // object; callers activate it.
            if (mListLable.Count == 0)
            {
                GameObject _obj = Instantiate(mTemplet) as GameObject;
                _obj.name = "Message" + mListLable.Count;
                _obj.transform.parent = gameObject.transform;
                _obj.transform.localPosition = Vector3.zero;
                _obj.transform.localScale = Vector3.one;
                mListLable.Add(_obj);
                return _obj;
            }
            bool _Find = false;
            int _Index = -1;

            for (int i = 0; i < mListLable.Count; i++)
            {
                DepotMessageItem _Item = mListLable[i].GetComponent<DepotMessageItem>();
                if (_Item != null && !_Item.mRuning)
                {
                    _Find = true;
                    _Index = i;
                    break;
                }
            }

            if (_Find)
            {
                return mListLable[_Index];
            }
            else
            {
                GameObject _newObj = Instantiate(mTemplet) as GameObject;
                _newObj.name = "Message" + mListLable.Count  ;
                _newObj.transform.parent = gameObject.transform;
                _newObj.transform.localPosition = Vector3.zero;
                _newObj.transform.localScale = Vector3.one;
                mListLable.Add(_newObj);
                return _newObj;
            }
        }

        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }

        #region IUIUpdate 成员

        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mType == MessageType.DEPOTUI)
            {
                if (Msg.mCmd == DepotUIEnums.SHOW_MSG_STRENGTH1)
                {
                    GameObject _lable = CreateLable();
                    _lable.SetActive(true);
                    DepotMessageItem _Item = _lable.GetComponent<DepotMessageItem>();
                    if (_Item == null)
                    {
                        _Item = _lable.AddComponent<DepotMessageItem>();
                    }

                    // Delay behind the last queued notice, read before this item is added.
                    float _LaterTime = 0f;
                    if (mMessageItems.Count > 0)
                    {
                        _LaterTime = mMessageItems[mMessageItems.Count - 1].GetNextWaitTime();
                    }

                    _Item.Init(mDisTance, 5f, (string)Msg.mObj, mStart.gameObject.transform.localPosition, _LaterTime,false);
                    mMessageItems.Add(_Item);
                }
                else if (Msg.mCmd == DepotUIEnums.SHOW_MSG_STRENGTH)
                {
                    GameObject _lable = CreateLable();
                    _lable.SetActive(true);
                    DepotMessageItem _Item = _lable.GetComponent<DepotMessageItem>();
                    if (_Item == null)
                    {
                        _Item = _lable.AddComponent<DepotMessageItem>();
                    }

                    // Fixed notices activate the middle object, start there with no delay and are
                    // not queued, so they neither delay nor remove scrolling notices.
                    mMiddle.gameObject.SetActive(true);
                    _Item.Init(mDisTance, 5f, (string)Msg.mObj, mMiddle.gameObject.transform.localPosition, 0f, true);
                }
                else if (Msg.mCmd == DepotUIEnums.SHOW_MSG_STRENGTH2)
                {
                    DepotStrengthMessage _data = (DepotStrengthMessage)Msg.mObj;
                    // A null payload shows nothing.
                    if (_data == null)
                        return;

                    // The text combines the level, the StrengthNationName entry for sCountry and
                    // the HeadUINames entry for sType with fixed pieces, and the star row shows
                    // sStar out of 100.
                    ShowLabelStrength(string.Format("【{0}{1}{2}{3}】{4}:", _data.sLevel, Str.L("级"), TankEnums.StrengthNationName[_data.sCountry] + TankEnums.HeadUINames(_data.sType), Str.L("坦"), Str.L("科技加成提升为")), _data.sStar, 100);
                }
            }
        }      

        #endregion
    }
}
