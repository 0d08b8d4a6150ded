using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 研发界面中展示的坦克：与车库中的坦克一样是 PlayerController（金色外观等由它处理），
    /// 由界面自己的摄像机 mCamera 照到 m_Texture 上显示。
    /// </summary>
    public class TankInfoController : PlayerController
    {
        public Camera mCamera;
        public Transform m_Texture;
    }
}
