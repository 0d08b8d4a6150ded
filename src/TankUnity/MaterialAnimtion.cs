/*
 * Scrolls the main texture offset of one material on this renderer. SetMatName chooses the
 * material, EnableAnim sets the offset step, and Update adds that step once per frame. Unless auto
 * update is on, Update switches the animation off after a single step, so EnableAnim must be
 * called every frame to keep scrolling.
 */
using UnityEngine;

namespace TankUnity
{
    public class MaterialAnimtion : MonoBehaviour
    {
        protected Material mMat = null;
        protected bool bEnableAotuUpdate = false;
        protected bool bEnableAnim = false;
        protected Vector2 mOffset = Vector2.zero;

        public void SetMatName(string MatNameLower)
        {

            Renderer render = GetComponent<Renderer>();
            Material[] Mats = render.materials;

            if (Mats.Length > 0)
            {
                for (int i = 0; i < Mats.Length; ++i)
                {
                    // Only the material name is lowercased, so the argument must already be lower
                    // case. If several names match, the last one is kept, and each match has its
                    // offset reset to zero.
                    if (Mats[i].name.ToLower().Contains(MatNameLower))
                    {
                        mMat = Mats[i];
                        mMat.SetTextureOffset("_MainTex", Vector2.zero);
                    }
                }
            }
            else
            {
                // This branch runs only when the renderer has no materials at all, not when no
                // name matches.
                GameUtil.LogWarning(string.Format("NOT Found Material Index {0} in {1}", MatNameLower, gameObject.name), true);
                Destroy(this);
            }
        }

        public void EnableAotuUpdate(bool Enable)
        {
            bEnableAotuUpdate = Enable;
        }

        public void EnableAnim(bool Enable, Vector2 Offset)
        {
            bEnableAnim = Enable;
            mOffset = Offset;
        }

        public void Update()
        {
            if (mMat != null && bEnableAnim)
            {
                Vector2 Offset = mMat.GetTextureOffset("_MainTex");
                mMat.SetTextureOffset("_MainTex", Offset + mOffset);
            }

            if (!bEnableAotuUpdate)
            {
                bEnableAnim = false;
            }
        }
    }
}
