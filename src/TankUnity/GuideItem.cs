/*
 * A clickable guide slot that passes its stored item id to onPress on click, if a handler is set;
 * the guide panels point it at their detail popup.
 */
using UnityEngine;
namespace TankUnity
{
    public class GuideItem : MonoBehaviour
    {
        public UISprite sBg;
        public UISprite sICon;
        public UILabel sLabel;
        public int sId;

        public OnPress onPress;
        public delegate void OnPress(int id);
        void OnClick()
        {
            if (onPress != null)
            {
                onPress(sId);
            }
        }
    }
}
