using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 履带印: the track marks one side (0 left, 1 right) of a tank leaves, as points of the
    /// trail point's path that last mTime seconds; mWidth is the mark's width.
    /// </summary>
    public class TankTrail : MonoBehaviour
    {
        public float mWidth;
        public float mTime;
        public bool mEnabled = true;
        private List<Vector3> mPoints = new List<Vector3>();
        private List<float> mPointTimes = new List<float>();

        public static TankTrail CreateTankTrack(PlayerController Controller, int Index, float Width, float Time)
        {
            Transform lParent = Controller.GetTrail(Index);
            GameObject lObj = new GameObject("_TankTrail_" + Index);
            lObj.transform.parent = lParent != null ? lParent : Controller.transform;
            lObj.transform.localPosition = Vector3.zero;
            TankTrail lTrail = lObj.AddComponent<TankTrail>();
            lTrail.mWidth = Width;
            lTrail.mTime = Time;
            return lTrail;
        }

        /// <summary>
        /// Reset drops the marks already left (after a jump to a new position).
        /// </summary>
        public void SetEnabled(bool Enabled, bool Reset)
        {
            if (Reset)
            {
                mPoints.Clear();
                mPointTimes.Clear();
            }
            mEnabled = Enabled;
        }

        void LateUpdate()
        {
            float lNow = Time.time;
            while (mPointTimes.Count > 0 && lNow - mPointTimes[0] > mTime)
            {
                mPoints.RemoveAt(0);
                mPointTimes.RemoveAt(0);
            }
            if (!mEnabled)
            {
                return;
            }
            Vector3 lPos = transform.position;
            if (mPoints.Count == 0 || (mPoints[mPoints.Count - 1] - lPos).sqrMagnitude > mWidth * mWidth * 0.25f)
            {
                mPoints.Add(lPos);
                mPointTimes.Add(lNow);
            }
        }
    }
}
