/*
 * Keeps a static handle to the live instance, set on wake and cleared on destroy, and shows or
 * hides the assigned center object by toggling its active state.
 */
using UnityEngine;
namespace TankUnity
{
    public class DepotUI : MonoBehaviour
    {
        public static DepotUI mIns;
        public GameObject mCenter;
        
        void Awake()
        {
            mIns = this;
        }
        
        public void Show()
        {
            // A missing center object is skipped, so Show and Hiden do nothing until one is
            // assigned.
            if (mCenter)
                mCenter.gameObject.SetActive(true);
        }

        public void Hiden()
        {
            if (mCenter)
                mCenter.gameObject.SetActive(false);
        }

                void OnDestroy()
        {
            mIns = null;
        }
    }
}
