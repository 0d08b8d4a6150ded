/*
 * Lays out one handbook entry. MakeFixSize computes the entry height from the description text and
 * an optional icon, resizes the background and collider to match, and shows the jump button only
 * when mBtnId is positive. The caller sets the public fields first and reads mHeight afterwards to
 * stack entries. A press on the button calls onPressed with mBtnId.
 */
using UnityEngine;

namespace TankUnity
{
    public class CenterPartUI : MonoBehaviour
    {

        public UILabel mTitle;
        public UILabel mDesc;

        public string mIcon;
        public UIPressed mBtn;
        public int mBtnId;
        public UISprite mBg;
        public UITexture mIconTexture;

        public int mHeight = 0;

        public delegate void OnPressed(int mUIId);
        public OnPressed onPressed;

        public void MakeFixSize()
        {
            // The flag stays true when mIcon is empty or TextureCacher returns no texture, and
            // true selects the text-only layout.
            bool isHavePic = true;

            Texture2D tex = null;
            if (!string.IsNullOrEmpty(mIcon))
            {
                tex = TextureCacher.GetCacher().GetTexture(mIcon);
                if (tex != null)
                {
                    isHavePic = false;
                }
            }

            if (isHavePic)
            {
                mIconTexture.gameObject.SetActive(false);
                // Height is 70 plus the description height; for example, relativeSize.y 2.5 with
                // font size 20 gives 70 + 50 = 120.
                mHeight = 70 + Mathf.CeilToInt((float)(mDesc.relativeSize.y * mDesc.font.size));
                mBg.transform.localScale = new Vector3(577, mHeight, 0);
            }
            else
            {
                mHeight = 70 + Mathf.CeilToInt((float)(mDesc.relativeSize.y * mDesc.font.size));
                mIconTexture.gameObject.SetActive(true);
                HandBookIcons tmpHand = HandBookIcons.GetICon();

                var v3 = tmpHand.Vec3(mIcon);
                // A positive size from HandBookIcons takes precedence over the texture's own size.
                // For example, 300 by 200 gives x = 8 + (574 - 300) / 2 = 145 and adds 200 + 20 to
                // the height. The texture branch divides int widths, so its halving truncates.
                if (v3.x > 0 && v3.y > 0)
                {
                    mIconTexture.transform.localPosition = new Vector3(8 + (574 - v3.x) / 2, mHeight * -1, -5);
                    mIconTexture.transform.localScale = new Vector3(v3.x, v3.y, 0);
                }
                else
                {
                    mIconTexture.transform.localPosition = new Vector3(8 + (574 - tex.width) / 2, mHeight * -1, -5);
                    mIconTexture.transform.localScale = new Vector3(tex.width, tex.height, 0);
                }
                mIconTexture.mainTexture = tex;

                mHeight += Mathf.CeilToInt(mIconTexture.transform.localScale.y) + 20;
                mBg.transform.localScale = new Vector3(577, mHeight, 0);
            }

            BoxCollider boxCollider = GetComponent<BoxCollider>();
            // mHeight / 2 is integer division before CeilToInt, so a height of 131 centers the
            // collider at -65.
            boxCollider.center = new Vector3(300f, Mathf.CeilToInt(mHeight / 2) * -1f, -0.5f);
            boxCollider.size = new Vector3(590, mHeight * 1, -0.5f);


            // onPress is assigned rather than added to, so repeated layouts do not stack handlers.
            if (mBtnId > 0)//有跳转ID
            {
                mBtn.gameObject.SetActive(true);
                mBtn.onPress = OnGoToUI;
            }
            else
            {
                mBtn.gameObject.SetActive(false);
            }
        }

        private void SetVisibleBtn() {
            mBtn.gameObject.SetActive(false);
        }

        private void OnGoToUI()
        {
            if (onPressed != null)
            {
                onPressed(mBtnId);
            }
        }
    }
}
