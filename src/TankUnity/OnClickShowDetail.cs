using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 旧成员界面卡片图标上的标记脚本：拖动时复制出的图标要去掉它（MemberDragableItem），
    /// 点击显示详情由同一物体上的 MemberDragableItem 处理。
    /// </summary>
    public class OnClickShowDetail : MonoBehaviour
    {
    }
}
