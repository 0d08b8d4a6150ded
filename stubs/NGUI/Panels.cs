// Stand-in for NGUI 2: panels and layout. UIPanel keeps its alpha and clip range; UIDraggablePanel
// moves its contents against the clip range and keeps its scroll bars in step (UIScrollBar,
// UIDragPanelContents, SpringPanel); UITable and UIGrid place their children on Reposition;
// UIAnchor keeps its camera. Sizes come from the widgets' bounds (a sprite is its scaled unit
// square, a label its measured text).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    [SerializeField]
    private float mAlpha = 1f;
    [SerializeField]
    private Vector4 mClipRange = Vector4.zero;

    public float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    /// <summary>The visible area in the panel's space: centre x, y and size z, w.</summary>
    public Vector4 clipRange
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }
}

public class UIDraggablePanel : IgnoreTimeScale
{
    /// <summary>The axes the contents move along.</summary>
    public Vector3 scale = Vector3.one;
    public float scrollWheelFactor = 0.25f;
    public Vector2 relativePositionOnReset = Vector2.zero;
    public UIScrollBar horizontalScrollBar;
    public UIScrollBar verticalScrollBar;
    private bool mIgnoreCallbacks;

    public UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    /// <summary>The contents' widgets in the panel's space.</summary>
    public Bounds bounds
    {
        get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); }
    }

    public Vector2 GetDraggablePanelSize()
    {
        return bounds.size;
    }

    void Start()
    {
        if (horizontalScrollBar != null)
        {
            horizontalScrollBar.onChange += OnScrollBar;
        }
        if (verticalScrollBar != null)
        {
            verticalScrollBar.onChange += OnScrollBar;
        }
        UpdateScrollbars();
    }

    private void OnScrollBar(UIScrollBar sb)
    {
        if (!mIgnoreCallbacks)
        {
            float x = horizontalScrollBar != null ? horizontalScrollBar.scrollValue : 0f;
            float y = verticalScrollBar != null ? verticalScrollBar.scrollValue : 0f;
            SetDragAmount(x, y, false);
        }
    }

    /// <summary>Moves the contents; the clip range moves the other way, so the view stays where it is on screen.</summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        Vector4 cr = panel.clipRange;
        cr.x -= relative.x;
        cr.y -= relative.y;
        panel.clipRange = cr;
        UpdateScrollbars();
    }

    /// <summary>Shows the part of the contents at x (0 left, 1 right) and y (0 top, 1 bottom).</summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y)
        {
            return;
        }
        Vector4 cr = panel.clipRange;
        float hx = cr.z * 0.5f;
        float hy = cr.w * 0.5f;
        float ox = Mathf.Lerp(b.min.x + hx, b.max.x - hx, x);
        float oy = Mathf.Lerp(b.max.y - hy, b.min.y + hy, y);
        Vector3 pos = transform.localPosition;
        if (scale.x != 0f)
        {
            pos.x += cr.x - ox;
            cr.x = ox;
        }
        if (scale.y != 0f)
        {
            pos.y += cr.y - oy;
            cr.y = oy;
        }
        transform.localPosition = pos;
        panel.clipRange = cr;
        if (updateScrollbars)
        {
            UpdateScrollbars();
        }
    }

    public void ResetPosition()
    {
        SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, true);
    }

    /// <summary>A wheel or stick step: moves the contents by the factor times the view's size, kept within the contents.</summary>
    public void Scroll(float delta)
    {
        if (!enabled || scrollWheelFactor == 0f)
        {
            return;
        }
        Vector4 cr = panel.clipRange;
        MoveRelative(Vector3.Scale(scale, new Vector3(cr.z, cr.w, 0f)) * (-delta * scrollWheelFactor));
        Vector2 amount = DragAmount();
        SetDragAmount(Mathf.Clamp01(amount.x), Mathf.Clamp01(amount.y), true);
    }

    /// <summary>Where the view is within the contents, 0 to 1 on each axis (0 when the contents fit).</summary>
    private Vector2 DragAmount()
    {
        Bounds b = bounds;
        Vector4 cr = panel.clipRange;
        float rx = b.size.x - cr.z;
        float ry = b.size.y - cr.w;
        return new Vector2(rx > 0f ? (cr.x - cr.z * 0.5f - b.min.x) / rx : 0f, ry > 0f ? (b.max.y - cr.w * 0.5f - cr.y) / ry : 0f);
    }

    internal void UpdateScrollbars()
    {
        Vector2 amount = DragAmount();
        mIgnoreCallbacks = true;
        if (horizontalScrollBar != null)
        {
            horizontalScrollBar.scrollValue = amount.x;
        }
        if (verticalScrollBar != null)
        {
            verticalScrollBar.scrollValue = amount.y;
        }
        mIgnoreCallbacks = false;
    }
}

/// <summary>Marks what drags a draggable panel.</summary>
public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;
}

public class UIScrollBar : MonoBehaviour
{
    public delegate void OnScrollBarChange(UIScrollBar sb);

    public OnScrollBarChange onChange;
    [SerializeField]
    private float mScroll;

    /// <summary>0 to 1; a change tells onChange (its draggable panel follows).</summary>
    public float scrollValue
    {
        get { return mScroll; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mScroll != val)
            {
                mScroll = val;
                if (onChange != null)
                {
                    onChange(this);
                }
            }
        }
    }
}

/// <summary>Springs a panel's contents to a position over the frames, moving its clip range with them.</summary>
public class SpringPanel : IgnoreTimeScale
{
    public Vector3 target = Vector3.zero;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null)
        {
            sp = go.AddComponent<SpringPanel>();
        }
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        float delta = UpdateRealTimeDelta();
        Vector3 before = transform.localPosition;
        Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * delta));
        if ((target - after).magnitude < 0.001f)
        {
            after = target;
            enabled = false;
        }
        transform.localPosition = after;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector4 cr = panel.clipRange;
            cr.x -= after.x - before.x;
            cr.y -= after.y - before.y;
            panel.clipRange = cr;
        }
        UIDraggablePanel drag = GetComponent<UIDraggablePanel>();
        if (drag != null)
        {
            drag.UpdateScrollbars();
        }
    }
}

/// <summary>Lays its children out in rows of `columns` cells (one column when 0), each cell as big as its row and column need, downwards.</summary>
public class UITable : MonoBehaviour
{
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool sorted;
    public bool hideInactive = true;
    public bool repositionNow;
    private readonly List<Transform> mChildren = new List<Transform>();
    private bool mStarted;

    /// <summary>The children it lays out: the active ones (sorted by name when sorted), gathered when the list is empty.</summary>
    public List<Transform> children
    {
        get
        {
            if (mChildren.Count == 0)
            {
                foreach (Transform child in transform)
                {
                    if (!hideInactive || child.gameObject.activeSelf)
                    {
                        mChildren.Add(child);
                    }
                }
                if (sorted)
                {
                    mChildren.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
                }
            }
            return mChildren;
        }
    }

    void Start()
    {
        mStarted = true;
        Reposition();
    }

    void LateUpdate()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void Reposition()
    {
        if (!mStarted)
        {
            repositionNow = true;
            return;
        }
        mChildren.Clear();
        List<Transform> list = children;
        int cols = columns > 0 ? columns : 1;
        int rows = (list.Count + cols - 1) / cols;
        Bounds[] cells = new Bounds[list.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < list.Count; i++)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list[i], list[i]);
            Vector3 s = list[i].localScale;
            b = new Bounds(Vector3.Scale(b.center, s), Vector3.Scale(b.size, s));
            cells[i] = b;
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], b.size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], b.size.y);
        }
        float y = 0f;
        for (int r = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < cols && r * cols + c < list.Count; c++)
            {
                Bounds b = cells[r * cols + c];
                Transform t = list[r * cols + c];
                // the cell's widgets start at its left edge and are centred in its row
                t.localPosition = new Vector3(x + padding.x - b.min.x, -y - padding.y - rowHeight[r] * 0.5f - b.center.y, t.localPosition.z);
                x += colWidth[c] + padding.x * 2f;
            }
            y += rowHeight[r] + padding.y * 2f;
        }
    }
}

/// <summary>Lays its children out in cells of cellWidth x cellHeight, maxPerLine to a line (one line when 0).</summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool sorted;
    public bool hideInactive = true;
    public bool repositionNow;
    private bool mStarted;

    void Start()
    {
        mStarted = true;
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void Reposition()
    {
        if (!mStarted)
        {
            repositionNow = true;
            return;
        }
        List<Transform> list = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf)
            {
                list.Add(child);
            }
        }
        if (sorted)
        {
            list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        int x = 0;
        int y = 0;
        foreach (Transform t in list)
        {
            float depth = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, depth) : new Vector3(cellWidth * y, -cellHeight * x, depth);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}

public class UIAnchor : MonoBehaviour
{
    public Camera uiCamera;
}

internal static class NGUIMath
{
    /// <summary>The box round the active widgets under child, in root's space (each widget is its relativeSize, centred, in its own space).</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
    {
        UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0)
        {
            return new Bounds(Vector3.zero, Vector3.zero);
        }
        Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
        foreach (UIWidget w in widgets)
        {
            Vector2 size = w.relativeSize;
            for (int i = 0; i < 4; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? -0.5f * size.x : 0.5f * size.x, (i & 2) == 0 ? -0.5f * size.y : 0.5f * size.y, 0f);
                Vector3 p = root.InverseTransformPoint(w.transform.TransformPoint(corner));
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }
}
