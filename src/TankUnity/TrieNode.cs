/*
 * Character trie node: m_values maps each next character to its child node, and m_end marks that a
 * word ends here.
 */
using System.Collections.Generic;

namespace TankUnity
{
    /// <summary>  
    /// Trie树的节点  
    /// </summary>  
    public class TrieNode
    {
        public   bool m_end;//标记是不是单词的末尾  
       //还有其他域，可根据自己需要添加  
        public   Dictionary<char, TrieNode> m_values;//构成Trie的孩子节点  



        public   TrieNode()
        {
            m_values = new Dictionary<char, TrieNode>();
        }
    };
}
