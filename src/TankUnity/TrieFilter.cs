namespace TankUnity
{
    /// <summary>
    /// 敏感词过滤: the words of datas/DirtyWorld kept in a Trie of TrieNode.
    /// </summary>
    public class TrieFilter
    {
        /// <summary>
        /// 当前玩家是否为管理员 (GM); the chat shows the GM button only for one.
        /// </summary>
        public static bool bAdministrator = false;

        private static TrieFilter sInstance = null;
        private TrieNode mRoot = new TrieNode();

        public static TrieFilter Instance()
        {
            if (sInstance == null)
            {
                sInstance = new TrieFilter();
            }
            return sInstance;
        }

        public void AddKey(string sKey)
        {
            if (string.IsNullOrEmpty(sKey))
            {
                return;
            }
            TrieNode node = mRoot;
            for (int i = 0; i < sKey.Length; i++)
            {
                TrieNode next;
                if (!node.m_values.TryGetValue(sKey[i], out next))
                {
                    next = new TrieNode();
                    node.m_values.Add(sKey[i], next);
                }
                node = next;
            }
            node.m_end = true;
        }

        /// <summary>
        /// sText with every character of each filtered word replaced by cMask. At each position the
        /// longest word wins, and the search goes on after it.
        /// </summary>
        public string Replace(string sText, char cMask)
        {
            if (string.IsNullOrEmpty(sText))
            {
                return sText;
            }
            char[] chars = sText.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int end = -1;
                TrieNode node = mRoot;
                for (int j = i; j < chars.Length && node.m_values.TryGetValue(sText[j], out node); j++)
                {
                    if (node.m_end)
                    {
                        end = j;
                    }
                }
                if (end >= 0)
                {
                    for (int k = i; k <= end; k++)
                    {
                        chars[k] = cMask;
                    }
                    i = end;
                }
            }
            return new string(chars);
        }
    }
}
