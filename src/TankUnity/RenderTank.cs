using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// The 3D tank preview's camera: it draws the tank into its own texture (460 by 460 unless
    /// setwidthheight says otherwise), which the screens put on a UITexture; it draws only while
    /// isShow.
    /// </summary>
    public class RenderTank : MonoBehaviour
    {
        public bool isShow = false;
        public int mWidth = 460;
        public int mHeight = 460;
        private RenderTexture mTexture = null;
        private Camera mCamera = null;

        public void setwidthheight(int Width, int Height)
        {
            if (mTexture != null && (mTexture.width != Width || mTexture.height != Height))
            {
                mTexture = null;
            }
            mWidth = Width;
            mHeight = Height;
        }

        public Texture GetTexture()
        {
            if (mTexture == null)
            {
                mTexture = RenderTexture.GetTemporary(mWidth, mHeight);
            }
            return mTexture;
        }

        void Update()
        {
            if (mCamera == null)
            {
                mCamera = GetComponent<Camera>();
            }
            if (mCamera != null && mCamera.enabled != isShow)
            {
                mCamera.enabled = isShow;
            }
        }
    }
}
