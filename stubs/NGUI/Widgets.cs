// Stand-in for NGUI 2: UIWidget and the widgets the game uses (UILabel, UISprite, UISlicedSprite,
// UITexture) with their atlas and font (UIAtlas, UIFont) and UISpriteAnimation. Nothing is drawn:
// each keeps what the code sets (text, sprite, atlas, colour, depth). A label measures its text
// as a font would, one em for a CJK or full-width character and half an em for the others, with
// NGUI's colour codes ([rrggbb], [-]) left out.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    [SerializeField]
    protected Color mColor = Color.white;
    [SerializeField]
    protected int mDepth;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }

    /// <summary>The widget's size in its own scaled space: a sprite is the unit square that its scale stretches.</summary>
    public virtual Vector2 relativeSize
    {
        get { return Vector2.one; }
    }

    /// <summary>Whole pixels: the position is rounded.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
    }
}

public class UILabel : UIWidget
{
    private static readonly Regex sColorCodes = new Regex(@"\[[0-9a-fA-F]{6}\]|\[-\]");

    [SerializeField]
    private string mText = "";
    [SerializeField]
    private UIFont mFont;
    [SerializeField]
    private int mLineWidth;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    /// <summary>A label of the scene (a placeholder) has a font: the blank one, as nothing is packaged.</summary>
    public UIFont font
    {
        get
        {
            if (mFont == null && EngineHost.IsPlaceholder(gameObject))
            {
                mFont = (UIFont)Resources.Load("UIFont", typeof(UIFont));
            }
            return mFont;
        }
        set { mFont = value; }
    }

    /// <summary>Wrap width in pixels; 0 does not wrap.</summary>
    public int lineWidth
    {
        get { return mLineWidth; }
        set { mLineWidth = value; }
    }

    /// <summary>The printed text's width (longest line) and height (lines) in ems.</summary>
    public override Vector2 relativeSize
    {
        get
        {
            float size = transform.localScale.x;
            return Measure(mText, mLineWidth > 0 && size > 0f ? mLineWidth / size : 0f);
        }
    }

    public Vector2 GetSize()
    {
        return relativeSize;
    }

    /// <summary>The number of lines the text takes when wrapped at this width in pixels, at this font size.</summary>
    public int GetRow(int width, int size)
    {
        return (int)Measure(mText, size > 0 ? (float)width / size : 0f).y;
    }

    public override void MakePixelPerfect()
    {
        if (font != null)
        {
            transform.localScale = new Vector3(font.size, font.size, 1f);
        }
        base.MakePixelPerfect();
    }

    private static float GlyphWidth(char c)
    {
        return c >= 0x2E80 ? 1f : 0.5f;
    }

    /// <summary>Width of the longest line and the number of lines, wrapping words at maxWidth ems (0: no wrap).</summary>
    private static Vector2 Measure(string text, float maxWidth)
    {
        string plain = sColorCodes.Replace(text ?? "", "");
        float widest = 0f;
        int lines = 0;
        foreach (string line in plain.Split('\n'))
        {
            float width = 0f;
            lines++;
            foreach (char c in line)
            {
                float w = GlyphWidth(c);
                if (maxWidth > 0f && width + w > maxWidth && width > 0f)
                {
                    widest = Mathf.Max(widest, width);
                    lines++;
                    width = 0f;
                }
                width += w;
            }
            widest = Mathf.Max(widest, width);
        }
        return new Vector2(widest, lines);
    }
}

public class UISprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
    }

    [SerializeField]
    private UIAtlas mAtlas;
    [SerializeField]
    private string mSpriteName = "";
    [SerializeField]
    protected Type mType = Type.Simple;
    [SerializeField]
    private float mFillAmount = 1f;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set { mAtlas = value; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value ?? ""; }
    }

    public Type type
    {
        get { return mType; }
        set { mType = value; }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}

/// <summary>NGUI 2's sliced sprite: a sprite of the sliced type.</summary>
public class UISlicedSprite : UISprite
{
    public UISlicedSprite()
    {
        mType = Type.Sliced;
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

/// <summary>The sprite sheet a sprite is cut from; no art is packaged, so an atlas holds no pictures.</summary>
public class UIAtlas : MonoBehaviour
{
}

public class UIFont : MonoBehaviour
{
    /// <summary>The font's pixel size (a blank font's is the default 16).</summary>
    [SerializeField]
    private int mSize = 16;

    public int size
    {
        get { return mSize; }
    }
}

/// <summary>Plays the atlas's sprites in turn; a blank atlas has none, so the sprite keeps its name.</summary>
public class UISpriteAnimation : MonoBehaviour
{
}
