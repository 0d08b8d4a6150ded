using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 图片缓存: pictures loaded once from Resources/textures by name and kept until Destory, which
    /// runs on the return to the login scene.
    /// </summary>
    public class TextureCacher
    {
        private const string TEXTURE_PATH = "textures/";
        private static TextureCacher sCacher = null;
        private Dictionary<string, Texture2D> mTextures = new Dictionary<string, Texture2D>();

        public static TextureCacher GetCacher()
        {
            if (sCacher == null)
            {
                sCacher = new TextureCacher();
            }
            return sCacher;
        }

        public static void Destory()
        {
            if (sCacher != null)
            {
                sCacher.mTextures.Clear();
                sCacher = null;
            }
        }

        /// <summary>
        /// The picture named sName, or null when there is none.
        /// </summary>
        public Texture2D GetTexture(string sName)
        {
            Texture2D tex;
            if (!mTextures.TryGetValue(sName, out tex))
            {
                tex = Resources.Load(TEXTURE_PATH + sName, typeof(Texture2D)) as Texture2D;
                if (tex != null)
                {
                    mTextures[sName] = tex;
                }
            }
            return tex;
        }
    }
}
