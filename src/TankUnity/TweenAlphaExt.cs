using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// Tween the object's alpha.
    /// </summary>
    public class TweenAlphaExt : MonoBehaviour
    {
        /// <summary>
        /// All fields are static, so only one sprite fades at a time, and a new Begin restarts the
        /// time on the sprite of the object it is given.
        /// </summary>
        private static  float mLifeTime = 0f;

        public static UISprite mUISprite = null;
        public static bool mIsEnd = false;

        /// <summary>
        /// The sprite jumps to invisible after the time is up; it does not fade gradually.
        /// </summary>
        void Update()
        {
            if(mIsEnd)
                return;
            if(mUISprite != null && mUISprite.gameObject != gameObject)
                return;
            
            mLifeTime -= GameManager.GetDeltaTime();
            if(mLifeTime <=0)
            {
                mLifeTime = 0;
                mIsEnd = true;
                if(mUISprite != null)
                {
                    mUISprite.alpha = 0;
                }
            }
        }

        public static void Begin(GameObject gm, float time)
        {
            // The sprite of the object passed in is cached. A later call with another object takes
            // its sprite instead, and the earlier one stops fading.
            if(mUISprite == null || mUISprite.gameObject != gm)
            {
                mUISprite = gm.GetComponent<UISprite>();
            }
            
            if(mUISprite == null)
            {
                return;
            }
            
            if(gm.GetComponent<TweenAlphaExt>() == null)
            {
                gm.AddComponent<TweenAlphaExt>();
            }
            
            mUISprite.alpha = 1;
            mIsEnd = false;
            mLifeTime = time;
            
            
        }
    }
}
