/*
 * Makes the clicked button grow toward 1.1 times its size while the others shrink back to normal
 * size. A click clears m_StartScale on every OnClickScale under the same parent, including this
 * one, and then sets its own flag. Update then eases the scale toward the chosen target every
 * frame.
 */
using UnityEngine;

public class OnClickScale : MonoBehaviour 
{
    private Vector3 m_NormalScale = new Vector3(1f, 1f, 1f);
    private Vector3 m_BigScale = new Vector3(1.1f, 1.1f, 1.1f);
    public bool m_StartScale;
    private OnClickScale[] TransformObject;
    void OnClick()
    {
        TransformObject = transform.parent.gameObject.GetComponentsInChildren<OnClickScale>();
        for (int i = 0;i < TransformObject.Length;i++)
        {
            TransformObject[i].m_StartScale = false;
        }
        m_StartScale = true;
    }
        // Use this for initialization
        void Start () 
    {
    
    }
    
    // Update is called once per frame
    void Update () 
    {
        if (m_StartScale)
        {
            // Each frame closes half of the remaining gap, so the scale goes 1.0, then 1.05, then
            // 1.075, and so on.
            this.transform.localScale = Vector3.Lerp(this.transform.localScale,m_BigScale,0.5f);
            if (Equals(this.transform.localScale, m_BigScale))
            {
                m_StartScale = false;
            }
        }
        else
        {
            this.transform.localScale = Vector3.Lerp(this.transform.localScale, m_NormalScale, 0.5f);
        }
    }
}
