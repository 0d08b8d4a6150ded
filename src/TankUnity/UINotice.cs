/*
 * Shows queued notice strings one at a time as a scrolling ticker. AddNotice enqueues a notice and
 * activates the object, so Update runs. When no scroll is in progress, Update takes the next
 * notice and starts a position tween, and the tween's finish handler clears the wait flag. With
 * the queue empty the object hides itself.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity
{

    public class UINotice : MonoBehaviour
    {
        private UILabel mLabel;
        private List<string> mNotices = new List<string>();

        /// <summary>
        /// True while a notice is scrolling; blocks Update from taking the next one.
        /// </summary>
        private bool wait = false;
        // Use this for initialization
        void Start()
        {
            mLabel = gameObject.GetComponentInChildren<UILabel>();
            transform.localPosition = new Vector3(0, 210, -10);
        }

        // Update is called once per frame
        void Update()
        {
            if (mLabel == null)
            {
                return;
            }

            if (wait)
            {
                return;
            }
            int count = mNotices.Count;


            // Deactivating stops Update until AddNotice turns the object on again.
            if (count < 1)
            {
                wait = false;
                gameObject.SetActive(false);
            }
            else
            {
                wait = true;
                mLabel.transform.parent.localPosition = new Vector3(275, -3, -10);
                mLabel.transform.localPosition = Vector3.zero;
                mLabel.text = mNotices[0];
                mNotices.RemoveAt(0);

                // Width assumes one scale unit per character and time 0.8 s per character, at
                // least 1 s: scale 20 with 10 characters moves from x 275 to -475 over 8 s.
                int width = Mathf.CeilToInt(mLabel.transform.localScale.x * mLabel.text.Length);
                float time = mLabel.text.Length * 0.8f;
                time = Mathf.Max(time, 1);
                TweenPosition pos = TweenPosition.Begin(mLabel.transform.parent.gameObject, time, new Vector3(-275 - width, -3, 0));
                 pos.onFinished= OnFinished;
            
            }
        }
        private void OnFinished(UITweener teen)
        {
            wait = false;
        }


        /// <summary>
        /// 公告
        /// </summary>
        /// <param name="notice"></param>
        public void AddNotice(string notice)
		{
            // Null or empty input is dropped; line breaks are removed and ends trimmed to keep one
            // line.
            if (string.IsNullOrEmpty(notice)) { 
                return; 
            }
            notice = notice.Replace("\n", string.Empty);
            notice = notice.Trim();
            mNotices.Add(notice);
            gameObject.SetActive(true);
        }

        private void OnAnalyze(string text, UILabel mLabel)
        {
            // The first {n} sets the label scale (default 20) and the first [id] picks a color
            // through MsgColor.GetColor, with a fixed tag when id is not numeric. Both markers are
            // cut out and the color tag goes in front, so {30}[2]Hello shows Hello at scale 30.
            int m_nStart = text.IndexOf("{");
            int m_nEnd = text.IndexOf("}");
            int count = 20;
            if (m_nStart >= 0 && m_nEnd >= 0)
            {
                string strS = text.Substring(m_nStart + 1, m_nEnd - m_nStart - 1);
                int.TryParse(strS, out count);
                text = text.Substring(0, m_nStart) + text.Substring(m_nEnd + 1);
            }

            m_nStart = text.IndexOf("[");
            m_nEnd = text.IndexOf("]");

            string color;
            if (m_nStart >= 0 && m_nEnd >= 0)
            {
                color = text.Substring(m_nStart + 1, m_nEnd - m_nStart - 1);
                int id = 1;
                if (int.TryParse(color, out id))
                {
                    color = MsgColor.GetColor(id);
                }
                else
                {
                    color = "[ff7e00]";
                }
                text = text.Substring(0, m_nStart) + text.Substring(m_nEnd + 1);
            }
            else
            {
                color = "[ff7e00]";
            }

            text = color + text;
            mLabel.text = text;

            mLabel.transform.localScale = new Vector3(count, count, 1);
        }
    }
}
