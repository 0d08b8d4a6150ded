/*
 * Shows one reward entry in a message. Init writes the count and turns the item id into an icon
 * sprite through DataManager.s_ItemData. A click opens NewMessage's shared detail panel for that
 * id. Awake expects children named baseBG, Count, CountBG, Icon and IconBG, since it looks them up
 * without checks.
 */
using UnityEngine;

namespace TankUnity
{
  public class NewMessageAwardItem : MonoBehaviour
  {
    private UISprite mBaseBg;
    private UILabel mCount;
    private UISprite mCountBg;
    private UISprite mIcon;
    private UISprite mIconBg;
    private string mResId;

    private void Awake()
    {
      this.mBaseBg = base.transform.FindChild("baseBG").GetComponent<UISprite>();
      this.mCount = base.transform.FindChild("Count").GetComponent<UILabel>();
      this.mCountBg = base.transform.FindChild("CountBG").GetComponent<UISprite>();
      this.mIcon = base.transform.FindChild("Icon").GetComponent<UISprite>();
      this.mIconBg = base.transform.FindChild("IconBG").GetComponent<UISprite>();
    }

    public void Init(PROTO_OFFLINEMSG.TItemInfo data)
    {
      this.mCount.text = System.Convert.ToString(data.count);
      // The id is kept as a string; it keys both s_ItemData and the detail panel.
      this.mResId = data.id + string.Empty;
      string[] strArray = (string[]) DataManager.s_ItemData[this.mResId];
      if (strArray != null)
      {
        // Column 8 of the item row is parsed as an integer and used as the sprite name. A
        // non-numeric value throws FormatException, and an id with no row leaves the icon
        // unchanged.
        int num = int.Parse(strArray[8]);
        this.mIcon.spriteName = num.ToString();
      }
    }

    private void OnClick()
    {
      // Relies on NewMessage.Awake having set s_MsgAwardDetail.
      if (!NewMessage.s_MsgAwardDetail.gameObject.activeSelf)
      {
        NewMessage.s_MsgAwardDetail.gameObject.SetActive(true);
      }
      NewMessage.s_MsgAwardDetail.Refresh(this.mResId);
    }
  }
}
