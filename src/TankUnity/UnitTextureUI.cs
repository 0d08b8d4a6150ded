/*
 * Shows a rendered tank in a UI texture. Start adds a RenderTank to the camera, and Update copies
 * that renderer's texture into the UITexture every frame. Both live in static fields, so the
 * instance that started most recently supplies the texture and renderer that every instance uses.
 */
namespace TankUnity
{
using UnityEngine;

    public class UnitTextureUI : MonoBehaviour
    {
        public GameObject mUnitGameObject;
        public Camera mUnitCamera;
        public static UITexture texture;
        public static RenderTank render;

        void Start()
        {
            if (mUnitGameObject != null)
            {
                texture = this.mUnitGameObject.GetComponent<UITexture>();
            }
            if (mUnitCamera != null)
            {
                mUnitCamera.transform.localPosition = new Vector3(11.0805f, 1.589227f, 4.217462f);
                render = mUnitCamera.gameObject.AddComponent<RenderTank>();
                render.isShow = true;
                render.setwidthheight(460, 460);
                mUnitCamera.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Clears the texture and stops the camera while the panel is hidden; OnEnable turns the
        /// camera back on.
        /// </summary>
        void OnDisable()
        {
            if (mUnitCamera != null)
            {
                texture.mainTexture = null;
                mUnitCamera.gameObject.SetActive(false);
            }
        }

        void OnEnable()
        {
            mUnitCamera.gameObject.SetActive(true);
        }
        // Update is called once per frame
        void Update()
        {
            if (render != null)
            {
                texture.mainTexture = render.GetTexture();
            }
        }
    }
}
