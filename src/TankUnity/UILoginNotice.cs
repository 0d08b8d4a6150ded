/*
 * Downloads an HTML notice page and shows its text in the login notice panel. Start caches the
 * label, its parent's BoxCollider and the 0_Html UIPanel, picks the page address (a different one
 * under one platform flag) and starts a WWW request. Update polls the request, calls DisplayNotice
 * once on success and then drops the request. DisplayNotice turns the page body into plain lines
 * and activates the panel only if some text remains. While the panel is active, Update keeps the
 * collider centre aligned with the panel's clip range.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System;
/*****************************************************/
namespace TankUnity
{
    public class UILoginNotice : MonoBehaviour
    {
        public Transform mUINotice;

        private UILabel mText;
        private BoxCollider mBoxCollider;

        /// <summary>
        /// Collider centre: x and z stay fixed, while Update rewrites y as -120 plus the panel's
        /// clip y.
        /// </summary>
        private Vector3 mTemp = new Vector3(250, -170, -1);
        public static string url = "http://notice.example/t3/35/386/1500000318.html";
        private static string iosUrl = "http://notice.example/t3/35/386/1500000319.html";
        void Start()
        {
            Transform text2 = mUINotice.FindChild("0_Html/2_Com/0_Text");
            if (text2)
            {
                mText = text2.GetComponent<UILabel>();
                mBoxCollider = text2.parent.gameObject.GetComponent<BoxCollider>();
                mBoxCollider.center = mTemp;
            }
            Transform html = mUINotice.FindChild("0_Html");
            if (html)
            {
                mUIPanel = html.gameObject.GetComponent<UIPanel>();
            }


            // If building the request throws, www is left null, which Update treats as no notice.
            try
            {
                if (PlatformManager.ANDROID_4399)
                {
                    url = "http://notice.example/t3/35/386/1500000435.html";
                }
                www = new WWW(url);
            }
            catch (Exception)
            {
                www = null;
            }
        }

        WWW www;
        private UIPanel mUIPanel;
        void DisplayNotice()
        {
            // Keeps only the text between <body> and </body>. Any exception thrown while parsing
            // is caught in Update, which then drops the request.
            int index1 = www.text.IndexOf("<body>");
            string str = www.text.Substring(index1 + "<body>".Length);
            int index2 = str.IndexOf("</body>");
            str = str.Remove(index2);
            // Source newlines are dropped and each </p> becomes a line break, so paragraphs decide
            // the lines; then every remaining tag is stripped. For example, '<p>A</p>\n<p>B</p>'
            // becomes 'A\nB' after the Trim.
            str = str.Replace("\n", string.Empty);
            str = str.Replace("</p>", "\n");
            str = Regex.Replace(str, @"<(.[^>]*)>", string.Empty, RegexOptions.IgnoreCase);
            str = str.Trim();
            // Known entities are mapped first. Any entity still left is then replaced by a single
            // quote by the regex below.
            str = str.Replace("&mdash;", "-");
            str = str.Replace("&nbsp;", string.Empty);
            str = str.Replace("&rdquo;", "\"");
            str = str.Replace("&Prime;", "\"");
            str = str.Replace("&prime;", "′");
            str = str.Replace("&sbquo;", "‚");
            str = str.Replace("&hellip;", "…");
            str = str.Replace("&rsquo;", "\"");
            str = str.Replace("&lt;", "<");
            str = str.Replace("&gt;", ">");
            str = Regex.Replace(str, @"&(.[^;]*);", "'", RegexOptions.IgnoreCase);
            // Each line is trimmed and rejoined with a trailing newline, and blank lines are kept
            // as empty lines, so 'A\n  \nB' becomes 'A\n\nB\n'.
            string[] parameters = str.Split('\n');
            if (!string.IsNullOrEmpty(str) && parameters != null)
            {
                int length = parameters.Length;
                if (mText)
                {
                    if (length >= 1)
                    {
                        mText.text = string.Empty;
                        string temp = string.Empty;
                        for (int i = 0; i < length; i++)
                        {
                            if (string.IsNullOrEmpty(parameters[i].Trim()))
                            {
                                temp += "\n";
                                continue;
                            }
                            temp += (parameters[i].Trim() + "\n");
                        }
                        mText.text = temp;
                    }
                    else
                    {
                        mText.text = string.Empty;
                    }
                }
                if (mUINotice)
                {
                    // The panel is shown only when the rebuilt text is non-empty.
                    if (!string.IsNullOrEmpty(mText.text))
                    {
                        mUINotice.gameObject.SetActive(true);
                    }
                    else
                    {
                        mUINotice.gameObject.SetActive(false);
                    }

                }
            }
            else
            {
                if (mUINotice)
                {
                    mUINotice.gameObject.SetActive(false);
                }
            }
        }

        void Update()
        {
            if (www != null)
            {
                try
                {
                    if (www.isDone)
                    {
                        // On an error or an empty body nothing is shown and the panel keeps its
                        // current state. Either way the request is released, so DisplayNotice runs
                        // at most once.
                        if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text))
                        {
                            DisplayNotice();
                        }
                        www = null;
                    }
                }
                catch (Exception)
                {
                    www = null;
                }
            }
			
			if(mUINotice && mUINotice.gameObject.activeSelf)
			{
				// Keeps the collider following the panel's scroll: a clip y of 50 puts the centre
				// at y -70.
				mTemp.y = -120+mUIPanel.clipRange.y;
				mBoxCollider.center = mTemp;
			}
        }
    }
}
