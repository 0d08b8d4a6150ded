/*
 * ViewBuff is a plain record of three ids. UIBuffer gives one buff row access to its background
 * sprite, name label and time label. Each part is found by child name on first access, placed at a
 * fixed local position and activated; later accesses return the cached reference.
 */
using UnityEngine;
namespace TankUnity
{
    public class ViewBuff
    {
        public uint ViewIndex;
        public uint BuffId;
        public uint BuffModelId;

        public ViewBuff(uint ViewIndex, uint BuffId, uint BuffModelId)
        {
            this.ViewIndex = ViewIndex;
            this.BuffId = BuffId;
            this.BuffModelId = BuffModelId;
        }
    }

    public class UIBuffer : MonoBehaviour
    {
        private UISprite mBuffer;
        private UILabel mName;
        private UILabel mTime;
        public UISprite MBuffer
        {
            get
            {
                if (mBuffer == null)
                {
                    // The lookup needs a child named _Buffer; the same holds for _Name and _Time
                    // below.
                    mBuffer = transform.FindChild("_Buffer").GetComponent<UISprite>(); 
                    mBuffer.transform.localPosition = new Vector3(0, 0, 0);
                    mBuffer.gameObject.SetActive(true);
                }
                return mBuffer;
            }
        }

        public UILabel MName
        {
            get
            {
                if (mName == null)
                {
                    mName = transform.FindChild("_Name").GetComponent<UILabel>();
                    mName.transform.localPosition = new Vector3(5, -5, 0);
                    mName.gameObject.SetActive(true);
                }
                return mName;
            }
        }
        public UILabel MTime
        {
            get
            {
                if (mTime == null)
                {
                    mTime = transform.FindChild("_Time").GetComponent<UILabel>();
                    // The time label sits at x 226, to the right of the name at x 5, and one unit
                    // forward in z.
                    mTime.transform.localPosition = new Vector3(226, -5, -1);
                    mTime.gameObject.SetActive(true);
                }
                return mTime;
            }
        }
    }
}
