/*
 * Once, on the first Update after Start, replaces each replaceString in the attached UILabel's
 * text with a newline.
 */
using UnityEngine;

public class StringReplacer : MonoBehaviour
{
    UILabel m_Lable;
    bool bReplaced;

    public string replaceString = "|";

    void Start()
    {
        m_Lable = this.GetComponent<UILabel>();
    }
    
    void Update()
    {
        if (!bReplaced)
        {
            m_Lable.text = m_Lable.text.Replace(replaceString, "\n");
            bReplaced = true;
        }
    }
}
