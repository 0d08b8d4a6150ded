/*
 * Follows a target with a kinematic trigger sphere and, while objects on the ALPHA_DETECT layer
 * overlap it, switches their mesh materials to the "TankWar/Transparent" shader, then restores
 * each material's saved shader when the overlap ends. Start adds the physics parts and the layer.
 * SetTarget must run before the first LateUpdate, because both transform fields are still null
 * until then. Renderer lists and saved shaders are cached per entered GameObject in
 * mCachedMeshRenders.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity 
{
    public class CameraCollider : MonoBehaviour
    {
        private const string sAlphaShader = "TankWar/Transparent";
        /// <summary>
        /// Per-object cache: the renderers found under the object on first contact, and the
        /// original shader of each material keyed by the Material instance.
        /// </summary>
        protected class CachedMeshRender
        {
            public MeshRenderer[] mCachedRenders = null;
            public Shader mCachedShader = null;
            public Dictionary<Material, Shader> mCachedShaders = new Dictionary<Material, Shader>();
        }

        protected Rigidbody mRigidbody = null;
        protected Transform mTarget = null;
        protected Transform mTransform = null;
        /// <summary>
        /// Keyed by the GameObject whose collider triggered the event, with an initial capacity of
        /// 32; the code here only adds entries.
        /// </summary>
        protected Dictionary<GameObject, CachedMeshRender> mCachedMeshRenders = new Dictionary<GameObject,CachedMeshRender>(32);

        void Start()
        {
            // Unity raises trigger events only when one side has a Rigidbody, so a kinematic,
            // gravity-free, fully frozen body is added to get them without moving the camera.
            mRigidbody = gameObject.AddComponent<Rigidbody>();
            mRigidbody.isKinematic = true;
            mRigidbody.useGravity = false;
            mRigidbody.constraints = RigidbodyConstraints.FreezeAll;

            SphereCollider SphereCollider = gameObject.AddComponent<SphereCollider>();
            // Radius 2 in local units sets how close an object must come before it turns
            // transparent.
            SphereCollider.radius = 2;
            SphereCollider.isTrigger = true;

            GameUtil.SetLayer(gameObject, (int)MapLayer.CAMERA_COLLIDER);
        }

        public void SetTarget(Transform Target)
        {
            // The transform is cached here rather than in Start, so LateUpdate relies on this call
            // having happened.
            mTransform = transform;
            mTarget = Target;
            mTransform.position = Target.position;
        }

        void LateUpdate()
        {
            // Running in LateUpdate places the sphere after the target has moved in its own Update
            // this frame.
            mTransform.position = mTarget.position;
        }

        void OnTriggerEnter(Collider other)
        {
            AlphaGameObject(other.gameObject, true);
        }

        void OnTriggerExit(Collider other)
        {
            AlphaGameObject(other.gameObject, false);
        }

        protected void AlphaGameObject(GameObject Obj, bool Alpha)
        {
            int Layer = Obj.layer;
            // Objects on any other layer are ignored on both enter and exit.
            if (Layer == (int)MapLayer.ALPHA_DETECT)
            {
                CachedMeshRender CachedRender = null;
                if (!mCachedMeshRenders.TryGetValue(Obj, out CachedRender))
                {
                    CachedRender = new CachedMeshRender();
                    // Renderers are gathered only on first contact, so renderers added to the
                    // object later are not made transparent.
                    CachedRender.mCachedRenders = Obj.GetComponentsInChildren<MeshRenderer>();

                    mCachedMeshRenders.Add(Obj, CachedRender);
                }

                foreach (MeshRenderer R in CachedRender.mCachedRenders)
                {
                    // Each material's shader is saved on entry and restored to that material on leaving.
                    foreach (Material m in R.materials)
                    {
                        if (Alpha)
                        {
                            // Only the first entry saves the shader, so the original is kept.
                            if (!CachedRender.mCachedShaders.ContainsKey(m))
                                CachedRender.mCachedShaders[m] = m.shader;
                            m.shader = Shader.Find(sAlphaShader);
                        }
                        else
                        {
                            Shader Original;
                            // An exit with no saved shader for a material leaves that material
                            // untouched.
                            if (CachedRender.mCachedShaders.TryGetValue(m, out Original))
                            {
                                m.shader = Original;
                                CachedRender.mCachedShaders.Remove(m);
                            }
                        }
                    }
                } 
            }
        }
    }

}
