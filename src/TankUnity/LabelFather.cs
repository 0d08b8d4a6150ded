/*
 * Shows rising, fading text labels under this object. Add takes a label from the free pool or
 * creates one and appends it with a zero timer; Update advances every timer, moves and fades each
 * label, and returns finished ones to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 飘字: the damage and heal numbers over a tank. Each Add shows a coloured label that rises
    /// and fades out over FLOAT_TIME seconds; finished labels are reused.
    /// </summary>
    public class LabelFather : MonoBehaviour
    {
        public const float FLOAT_TIME = 1.0f;
        public const float FLOAT_HEIGHT = 40.0f;
        /// <summary>
        /// mLabels and mTimes are parallel lists, index i of one belonging to index i of the other,
        /// so they are always added to and removed from together.
        /// </summary>
        private List<UILabel> mLabels = new List<UILabel>();
        private List<float> mTimes = new List<float>();
        private List<UILabel> mFree = new List<UILabel>();

        public void Add(Color LabelColor, string Text)
        {
            UILabel lLabel;
            if (mFree.Count > 0)
            {
                lLabel = mFree[0];
                mFree.RemoveAt(0);
            }
            else
            {
                GameObject lObj = new GameObject("_Label_");
                lObj.transform.parent = transform;
                lObj.transform.localScale = Vector3.one;
                lLabel = lObj.AddComponent<UILabel>();
            }
            lLabel.gameObject.SetActive(true);
            lLabel.text = Text;
            lLabel.color = LabelColor;
            lLabel.transform.localPosition = Vector3.zero;
            mLabels.Add(lLabel);
            mTimes.Add(0.0f);
        }

        void Update()
        {
            // Walking backwards lets RemoveAt drop finished labels without skipping the next one.
            for (int i = mLabels.Count - 1; i >= 0; i--)
            {
                mTimes[i] += Time.deltaTime;
                UILabel lLabel = mLabels[i];
                float lFactor = Mathf.Clamp01(mTimes[i] / FLOAT_TIME);
                // At 0.5 s the factor is 0.5, so the label sits 20 units up at half opacity; at 1
                // s it is 40 up, invisible and recycled.
                lLabel.transform.localPosition = new Vector3(0.0f, FLOAT_HEIGHT * lFactor, 0.0f);
                Color lColor = lLabel.color;
                lColor.a = 1.0f - lFactor;
                lLabel.color = lColor;
                if (lFactor >= 1.0f)
                {
                    lLabel.gameObject.SetActive(false);
                    mLabels.RemoveAt(i);
                    mTimes.RemoveAt(i);
                    mFree.Add(lLabel);
                }
            }
        }
    }
}
