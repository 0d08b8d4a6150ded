/*
 * Rotates a single shared indicator sprite on the fight UI so it points from a target toward
 * whatever hit it. GetNewZhunXin creates that indicator once from a resource and caches it
 * statically. OnShowDirectory sets the two transforms, activates the indicator and starts an alpha
 * tween. While the sprite is still visible, Update recomputes the angle every second frame.
 */
namespace TankUnity
{
    using System;
    using UnityEngine;

    public class UIDirectory : MonoBehaviour
    {
        /// <summary>
        /// A single shared instance serves all hits, and each OnShowDirectory call retargets it.
        /// </summary>
        private static GameObject mZhunXin;
        private Transform mTarget;
        private Transform mHitter;
        private Transform mTransform;
        private UISprite mUISprite;
        public float mTargetAngle;
        private Vector3 mDir = Vector3.zero;

        public static GameObject GetNewZhunXin()
        {
            if (mZhunXin == null)
            {
                GameObject original = ResourceManager.LoadResource<GameObject>("ui/Head_ui/ZhunXinUI");
                mZhunXin = UnityEngine.Object.Instantiate(original) as GameObject;
                Transform transform = PlayerController.GetUICamera().camera.transform.FindChild("Anchor/FightUI");
                mZhunXin.transform.parent = transform;
                mZhunXin.transform.localPosition = new Vector3(0f, 50f, 0f);
                mZhunXin.transform.localScale = new Vector3(300f, 300f, 1f);
                mZhunXin.AddComponent<UIDirectory>();
            }
            return mZhunXin;
        }

        public static void OnShowDirectory(Transform Target, Transform Hitter)
        {
            UIDirectory component = GetNewZhunXin().GetComponent<UIDirectory>();
            component.gameObject.SetActive(true);
            component.mTarget = Target;
            component.mHitter = Hitter;
            TweenAlphaExt.Begin(component.gameObject, 5f);
        }

        private void Start()
        {
            this.mTransform = base.transform;
            this.mUISprite = base.GetComponentInChildren<UISprite>();
        }

        /// <summary>
        /// Vector3.Angle gives 0 to 180 degrees, and the sign of the cross product's y component
        /// extends this to 0 to 360. With the target facing +z, a hitter to the right gives a cross
        /// y of -1 and an angle of 270, a hitter to the left gives 90, and one behind gives 180.
        /// mTarget and mHitter must be set before the sprite becomes visible.
        /// </summary>
        private void Update()
        {
            if (this.mUISprite.alpha > 0.1f && Time.frameCount % 2 == 0)
            {
                this.mDir = (this.mHitter.position - this.mTarget.position).normalized;
                this.mTargetAngle = Vector3.Angle(this.mDir, this.mTarget.forward);
                if (Vector3.Cross(this.mDir, this.mTarget.forward).y < 0f)
                {
                    this.mTargetAngle = 360f - this.mTargetAngle;
                }
                Vector3 localEulerAngles = this.mTransform.localEulerAngles;
                localEulerAngles.z = this.mTargetAngle;
                this.mTransform.localEulerAngles = localEulerAngles;
            }
        }
    }
}
