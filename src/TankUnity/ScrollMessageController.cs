/*
 * Runs a queue of scrolling notices shared through static fields. AddScrollMessage parses a color
 * tag, queues the message, and sets the label text when it is the only one. Each frame, Update
 * scrolls the label left by the head message's speed. When that message reports it is done, Update
 * removes it, resets the label to the start position and shows the next. The panel and its
 * animation run only while the queue is non-empty.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    // 可以滚动的提示信息
    public class ScrollMessageController : MonoBehaviour
    {
        public static GameObject mPanel;
        public static UILabel mLabel;
        public GameObject mStartPos;
        public Animation mAnim;

        public static List<ItemMessage> mList;

        void Start()
        {
            // Static references are looked up by child name only when they are not already set,
            // and the queue is emptied on each Start.
            if (mPanel == null)
                mPanel = gameObject.transform.FindChild("Notice_UI").gameObject;
            if (mStartPos == null)
                mStartPos = mPanel.transform.FindChild("StartPos").gameObject;
            if (mLabel == null)
                mLabel = mPanel.transform.FindChild("1_text").gameObject.GetComponent<UILabel>();
            if (mAnim == null)
                mAnim = mPanel.transform.FindChild("tank_fx_dianbo").gameObject.GetComponent<Animation>();

            if (mList == null)
                mList = new List<ItemMessage>();
            else
                mList.Clear();

            mLabel.gameObject.transform.localPosition = mStartPos.transform.localPosition;
            mPanel.SetActive(false);
        }

        /// <summary>
        /// 设置要显示的内容,first 表示 是否要最优先执行,如果有的话就先添加到第二位
        /// </summary>
        public static void AddScrollMessage(string text, bool first)
        {
            // Before Start has run, or after OnDestroy, messages are dropped.
            if (mPanel == null)
                return;

            mPanel.SetActive(true);
            ItemMessage tempMsg = new ItemMessage();
            int start = text.IndexOf("[");
            string splitStr = string.Empty;
            // For "[ff0000]Hello[-]" the color is "[ff0000]" and the body is "Hello", which is the
            // text after the first ] with its last three characters removed. The body must
            // therefore end in a three-character tag.
            if (start >= 0)
            {
                int end = text.IndexOf("]");
                splitStr = text.Substring(end + 1);
                splitStr = splitStr.Substring(0, splitStr.Length - 3);
                string tempColor = "[" + text.Substring(start + 1, end - start - 1) + "]";
                tempMsg.Init(splitStr, tempColor, text);
            }
            else
                tempMsg.Init(text, "[ff7e00]", text);

            // Index 1 keeps the message already scrolling at index 0 in place; with an empty
            // queue, the message is appended instead.
            if (mList.Count > 0 && first)
                mList.Insert(1, tempMsg);
            else
                mList.Add(tempMsg);

            // Only the first message sets the label here; later ones get it when Update reaches
            // them.
            if (mList.Count == 1)
                mLabel.text = mList[0].GetString();
        }

        void OnDestroy()
        {
            if (mList != null)
                mList.Clear();

            mPanel = null;
            mLabel = null;
        }

        void Update()
        {
            if (mList == null || mList.Count == 0)
            {
                if (mPanel != null)
                    if (mPanel.activeSelf)
                        mPanel.SetActive(false);
                mAnim.Stop();
                return;
            }
            else
            {
                if (mPanel != null)
                    if (!mPanel.activeSelf)
                    {
                        mPanel.SetActive(true);
                        mAnim.Play();
                    }
            }

            ItemMessage mTempMsg = mList[0];
            Vector3 mPos = mLabel.gameObject.transform.localPosition;
            mPos.x -= mTempMsg.mSpeed * Time.deltaTime;
            mLabel.gameObject.transform.localPosition = mPos;
            if (mTempMsg.UpdateTime())
            {
                mList.RemoveAt(0);
                mLabel.gameObject.transform.localPosition = mStartPos.transform.localPosition;
                if (mList.Count > 0)
                    mLabel.text = mList[0].GetString();
            }
        }
    }
}
