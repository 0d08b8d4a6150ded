/*
 * Only maps the cancel button to the OnClickGuideClose handler; no layer or widget is added before
 * the base focus handling.
 */
using UnityEngine;
/// <summary>
/// GuideOver.cs
/// 新手指引查看界面
/// </summary>
namespace JoyStick.Depot
{
    public class GuideOver : JSPanel
    {
        public GuideOver()
        {
            
        }

        public override void OnFocus()
        {
            SetCancelButton(typeof(TankUnity.OnClickGuideClose));
            base.OnFocus();
        }
    }
}
