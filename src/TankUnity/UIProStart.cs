using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 星级: Max star sprites under this object, the first Count of them lit.
    /// </summary>
    public class UIProStart : MonoBehaviour
    {
        public const string STAR_ON = "star_on";
        public const string STAR_OFF = "star_off";
        public int mCount;

        public void Init(int Count, int Max)
        {
            mCount = Mathf.Clamp(Count, 0, Max);
            UISprite[] lStars = GetComponentsInChildren<UISprite>(true);
            for (int i = 0; i < lStars.Length; i++)
            {
                lStars[i].gameObject.SetActive(i < Max);
                lStars[i].spriteName = i < mCount ? STAR_ON : STAR_OFF;
            }
        }
    }
}
