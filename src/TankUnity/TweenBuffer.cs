using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 状态剩余时间: counts a buff's remaining time (BufferSource.mDura, seconds) down on
    /// its row's time label; a new duration from the server starts it again, and a removed buff
    /// stops it.
    /// </summary>
    public class TweenBuffer : MonoBehaviour
    {
        public BufferSource mSource;
        public UILabel mLabel;
        private int mDura;
        private float mLeft;

        public static TweenBuffer Begin(GameObject go, BufferSource Source, UILabel Label)
        {
            TweenBuffer comp = go.GetComponent<TweenBuffer>();
            if (comp == null)
            {
                comp = go.AddComponent<TweenBuffer>();
            }
            comp.mSource = Source;
            comp.mLabel = Label;
            comp.Restart();
            comp.enabled = true;
            return comp;
        }

        private void Restart()
        {
            mDura = mSource.mDura;
            mLeft = mDura;
            Show();
        }

        private void Show()
        {
            if (mLabel != null)
            {
                mLabel.text = Mathf.CeilToInt(Mathf.Max(mLeft, 0.0f)) + "s";
            }
        }

        void Update()
        {
            if (mSource == null || mSource.IsRemove)
            {
                enabled = false;
                return;
            }
            if (mSource.mDura != mDura)
            {
                Restart();
                return;
            }
            mLeft -= Time.deltaTime;
            Show();
            if (mLeft <= 0.0f)
            {
                enabled = false;
            }
        }
    }
}
