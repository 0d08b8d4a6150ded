using System.Collections.Generic;
using UnityEngine;
using PROTO_CORPS;

namespace TankUnity
{
    /// <summary>
    /// 战队聊天: the team chat's rows (SocialChat) in a table; at most MAX_COUNT are kept, the
    /// oldest row is reused for a new line.
    /// </summary>
    public class SocialChatController : MonoBehaviour
    {
        public const int MAX_COUNT = 30;
        public UITable mTable;
        public GameObject mTemplate;

        private SocialChat NewRow()
        {
            if (mTemplate == null)
            {
                mTemplate = ResourceManager.LoadResource<GameObject>("ui/TeamUI/SocialChat");
            }
            GameObject lObj = mTemplate != null ? (GameObject)Instantiate(mTemplate) : new GameObject();
            lObj.transform.parent = mTable != null ? mTable.transform : transform;
            lObj.transform.localScale = Vector3.one;
            SocialChat lRow = lObj.GetComponent<SocialChat>();
            if (lRow == null)
            {
                lRow = lObj.AddComponent<SocialChat>();
            }
            return lRow;
        }

        private static void Fill(SocialChat Row, TSM_CORPS_CHAT Data)
        {
            bool lSelf = TankNetDataHolder.sPlayer != null && Data.id == TankNetDataHolder.sPlayer.SummonerID;
            Row.gameObject.SetActive(true);
            Row.InitChat(Data.name, Data.chatText, lSelf);
        }

        private void Reposition()
        {
            if (mTable != null)
            {
                mTable.repositionNow = true;
            }
        }

        /// <summary>
        /// One row per line of Datas, reusing the rows given; rows left over are hidden.
        /// </summary>
        public List<SocialChat> InitAllChatItem(List<TSM_CORPS_CHAT> Datas, List<SocialChat> Rows)
        {
            if (Rows == null)
            {
                Rows = new List<SocialChat>();
            }
            int lCount = Datas == null ? 0 : Datas.Count;
            for (int i = 0; i < lCount; i++)
            {
                if (i >= Rows.Count)
                {
                    Rows.Add(NewRow());
                }
                Fill(Rows[i], Datas[i]);
                Rows[i].name = (1000 + i).ToString();
            }
            for (int i = lCount; i < Rows.Count; i++)
            {
                Rows[i].gameObject.SetActive(false);
            }
            Reposition();
            return Rows;
        }

        /// <summary>
        /// A new line at the end; Count is the number of lines kept, this one included.
        /// </summary>
        public List<SocialChat> AddChat(TSM_CORPS_CHAT Data, List<SocialChat> Rows, int Count)
        {
            if (Rows == null)
            {
                Rows = new List<SocialChat>();
            }
            SocialChat lRow;
            if (Rows.Count >= MAX_COUNT)
            {
                lRow = Rows[0];
                Rows.RemoveAt(0);
            }
            else if (Rows.Count >= Count && Count > 0)
            {
                // A hidden row left from a longer list is used again.
                lRow = Rows[Count - 1];
                Rows.RemoveAt(Count - 1);
            }
            else
            {
                lRow = NewRow();
            }
            Rows.Add(lRow);
            Fill(lRow, Data);
            for (int i = 0; i < Rows.Count; i++)
            {
                Rows[i].name = (1000 + i).ToString();
            }
            Reposition();
            return Rows;
        }
    }
}
