/*
 * Hides the object in m_Panel when clicked; nothing else is undone.
 */
using UnityEngine;

/// <summary>
/// 成员界面确认框（升级确认、吞噬已出战成员的确认）的取消按钮：只关闭确认框。
/// </summary>
public class OnClickCancel : MonoBehaviour
{
    public GameObject m_Panel;                  //要关闭的确认框

    void OnClick()
    {
        m_Panel.SetActive(false);
    }
}
