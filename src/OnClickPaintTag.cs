/*
 * Runs a pair of tab buttons that switch the paint screen between two kinds: mType 0, and any
 * other value. Awake finds the child sprite named Background. A click highlights this tab, clears
 * the partner tab's highlight and stores this tab's kind in the shared sType. It then clears the
 * selected paint item and asks DepotMessage to rebuild the list.
 */
using UnityEngine;

public class OnClickPaintTag : MonoBehaviour
{		
    public Transform sOtherTag;
    private UISprite mBackGround;
    public int mType;

    /// <summary>
    /// Shared by every instance: it holds the mType of the last clicked tab and stays 0 until a tab
    /// is clicked.
    /// </summary>
    public static int sType = 0;

    void Awake()
    {
        // GetComponentsInChildren includes this object itself, and if several children are named
        // Background the last one found wins.
        Transform[] ts = gameObject.GetComponentsInChildren<Transform>();
        for (int i = 0, len = ts.Length; i < len; i ++)
        {
            if (ts[i].name.Equals("Background"))
            {   
                mBackGround = ts[i].GetComponent<UISprite>();
            }
        }
    }
    void OnEnable()
    {
        // Only the kind-0 tab highlights itself on enable, so it shows as the default selection.
        if (mType == 0)
        {
            SetSprite(true);
        }
    }
    public void SetSprite(bool select)
    {
        if (mBackGround != null)
        {
            if (mType == 0)
            {
                mBackGround.spriteName = select ? "paint_press" : "paint";
            }
            else
            {	
                mBackGround.spriteName = select ? "tiehua_press" : "tiehua";
            }
        }
    }
    void OnClick()
    {
        SetSprite(true);
        if (sOtherTag != null)
        {
            sOtherTag.GetComponent<OnClickPaintTag>().SetSprite(false);
        }
        //切换涂装/贴花：列表按这一类重新列出，购买和装上也按这一类发出
        sType = mType;
        // Cleared before UITankPaintDataInit runs, so the rebuilt list starts with no paint item
        // selected.
        TankUnity.OnPaintUpdateDate.sPaintItemData = null;
        TankUnity.DepotMessage.UITankPaintDataInit();
    }
}
