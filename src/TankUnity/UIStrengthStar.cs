/*
 * Shows a value as a row of child star sprites, including inactive ones.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 强化提示后面的星星：子物体里的星星按 当前值/最大值 的比例点亮（向上取整），其余隐藏。
    /// </summary>
    public class UIStrengthStar : MonoBehaviour
    {
        public void Init(int sCur, int sMax)
        {
            UISprite[] _Stars = GetComponentsInChildren<UISprite>(true);
            // Example: 3 of 10 with 5 stars gives ceil(1.5) = 2 lit. The value is clamped first,
            // and a max of zero lights none.
            int _Light = sMax > 0 ? Mathf.CeilToInt(Mathf.Clamp(sCur, 0, sMax) * _Stars.Length / (float)sMax) : 0;
            for (int i = 0; i < _Stars.Length; i++)
            {
                _Stars[i].gameObject.SetActive(i < _Light);
            }
        }
    }
}
