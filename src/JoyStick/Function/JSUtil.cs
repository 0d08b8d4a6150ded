/*
 * Holds shared helpers for the gamepad panels. Two methods load an atlas from Resources and attach
 * a pixel-perfect NGUI sprite, used for hover frames and button hints, placed just above the
 * parent's existing widgets. The rest are IComparer classes used with Array.Sort on Component
 * arrays. They order components by object name, by local y position, or by both, which sets the
 * navigation order of widgets in each layer.
 */
using UnityEngine;
using System.Collections;
using System;


namespace JoyStick.Function
{
    public class JSUtil
    {
        public JSUtil()
        {
        }
        public static UISprite AddSpriteToGM(GameObject parent, string uname, Vector3 scale, Vector3 position)
        {
            // The atlas is loaded on every call. If it cannot be loaded, nothing is added and null
            // is returned.
            UIAtlas atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickAltas", typeof(UIAtlas));
            if (atlas != null)
            {
                UISprite sprite = NGUITools.AddSprite(parent, atlas,uname );
                // Depth is set just above the parent's existing widgets so the sprite draws on
                // top. Sliced type lets the scale argument stretch the frame without distorting
                // its borders.
                sprite.depth = NGUITools.CalculateNextDepth(parent);
                sprite.type = UISprite.Type.Sliced;
                sprite.transform.localScale = scale;
                sprite.transform.localPosition = position;
                sprite.MakePixelPerfect();
                return sprite;

            }
            return null;
        }
        public static UISprite AddSpriteToGMGuide(GameObject parent, string uname, Vector3 position)
        {
            // Same as AddSpriteToGM but from the guide atlas. It uses the Simple sprite type and
            // keeps the default scale, so the sprite shows at its pixel-perfect size.
            UIAtlas atlas = (UIAtlas)Resources.Load("ui/JoyStick/JoyStickGuideAtlas", typeof(UIAtlas));
            if (atlas != null)
            {
                UISprite sprite = NGUITools.AddSprite(parent, atlas, uname);
                sprite.depth = NGUITools.CalculateNextDepth(parent);
                sprite.type = UISprite.Type.Simple;
                sprite.transform.localPosition = position;
                sprite.MakePixelPerfect();
                return sprite;

            }
            return null;
        }

    }
    // Order by name
    public class GameObjectNameSort : System.Collections.IComparer
    {
        public int Compare(System.Object x, System.Object y)
        {
            Component objX = (Component)x;
            Component objY = (Component)y;
            // Plain string CompareTo, which is culture-sensitive. Names that share a prefix, such
            // as Item10 and Item2, sort by character, so Item10 comes before Item2.
            return objX.name.CompareTo(objY.name);
        }
    }

    // Order by name and Y
    public class GameObjectNameYSort : System.Collections.IComparer
    {
        public int Compare(System.Object x, System.Object y)
        {
            Component objX = (Component)x;
            Component objY = (Component)y;
            // Name decides the order. Only components with identical names are ordered by
            // ascending local y.
            if (objX.name.Equals(objY.name))
            {
                return objX.gameObject.transform.localPosition.y.CompareTo(objY.gameObject.transform.localPosition.y);
            }
            else
            {
                return objX.name.CompareTo(objY.name);
            }
        }
    }

    public class GameObjectParentYSort : System.Collections.IComparer
    {
        public int Compare(System.Object x, System.Object y)
        {
            Component objX = (Component)x;
            Component objY = (Component)y;
            // Orders by ascending local y alone, the same ordering as GameObjectYSort.
            return objX.gameObject.transform.localPosition.y.CompareTo(objY.gameObject.transform.localPosition.y);
        }
    }

    public class GameObjectYSort : System.Collections.IComparer
    {
        public int Compare(System.Object x, System.Object y)
        {
            Component objX = (Component)x;
            Component objY = (Component)y;
            return objX.gameObject.transform.localPosition.y.CompareTo(objY.gameObject.transform.localPosition.y);
        }
    }

    // sort by position
    public class GameObjectTankSort : System.Collections.IComparer
    {
        public int Compare(System.Object x, System.Object y)
        {
            Component objX = (Component)x;
            Component objY = (Component)y;
            // Orders in rows: ascending local y first, then ascending local x for items on the
            // same y.
            if (objX.gameObject.transform.localPosition.y != objY.gameObject.transform.localPosition.y)
            {
                return objX.gameObject.transform.localPosition.y.CompareTo(objY.gameObject.transform.localPosition.y);
            }
            else
            {
                return objX.gameObject.transform.localPosition.x.CompareTo(objY.gameObject.transform.localPosition.x);
            }
        }
    }
}
