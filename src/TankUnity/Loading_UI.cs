/*
 * Exposes the login wait indicator through a static reference set in Awake and cleared on destroy
 * only if it still points here; Show and Hidden just toggle the object's active state.
 */
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 登录界面的等待提示（资源检查、登录车库服务器时显示）。
    /// </summary>
    public class Loading_UI : MonoBehaviour
    {
        public static Loading_UI s_LoadingUI = null;

        void Awake()
        {
            s_LoadingUI = this;
        }

        void OnDestroy()
        {
            if (s_LoadingUI == this)
            {
                s_LoadingUI = null;
            }
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hidden()
        {
            gameObject.SetActive(false);
        }
    }
}
