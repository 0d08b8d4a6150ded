using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 从 Resources 读取资源。
    /// </summary>
    public static class ResourceManager
    {
        //子弹轨迹的颜色：默认二维弹道以外的为蓝色，其余为黄色
        public static Color sBlue = new Color(0.0f, 0.5f, 1.0f, 1.0f);
        public static Color sYellow = new Color(1.0f, 0.8f, 0.0f, 1.0f);

        /// <summary>
        /// 路径相对于 Resources，不带扩展名；读不到时为 null。
        /// </summary>
        public static T LoadResource<T>(string Path) where T : Object
        {
            return Resources.Load(Path, typeof(T)) as T;
        }
    }
}
