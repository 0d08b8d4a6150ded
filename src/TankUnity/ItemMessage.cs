/*
 * Holds one timed text entry. Init sets its lifetime to (22 per character + 550) / mSpeed, so 10
 * characters at speed 30 give 770 / 30 ≈ 25.7. UpdateTime adds frame time and returns true once
 * that lifetime is reached.
 */
using UnityEngine;

namespace TankUnity
{
  public class ItemMessage
  {
    public string mText;
    public string mText1;
    public float mTime;
    private float mCurTime;
    public float mSpeed = 30;
    public string mColor;
    public void Init(string text,string color ,string yuanshi)
    {
      mText = text;
      mColor = color;
      float width = text.Length * 22f;
      mTime = (width + 550)/mSpeed;
      mText1 = yuanshi;
    }
    public string GetString()
    {
      return mText1;
    }
    public bool UpdateTime()
    {
      mCurTime += Time.deltaTime;
      if (mCurTime >= mTime)
      {
        return true;
      }
      return false;
    }

  }
}
