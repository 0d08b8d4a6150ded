using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 变异击杀: the count of kills made as a mutant, shown for a moment.
    /// </summary>
    public class MutationJiShaUI : MonoBehaviour
    {
        public UILabel mCount;

        public void Show(int Count)
        {
            if (mCount == null)
            {
                mCount = GetComponentInChildren<UILabel>();
            }
            mCount.text = Count.ToString();
        }
    }
}
