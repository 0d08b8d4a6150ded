// Stand-in for NGUI 2: IgnoreTimeScale and the tweeners (UITweener, TweenPosition, TweenAlpha,
// TweenColor, TweenScale). A tweener moves its value from `from` to `to` over its duration, frame
// by frame, eased by its method; at the end it calls its finished delegate and its eventReceiver.
using UnityEngine;

/// <summary>A script that counts real time, so that it runs while the game's time is paused.</summary>
public class IgnoreTimeScale : MonoBehaviour
{
    private float mTimeStart;
    private bool mTimeStarted;

    protected virtual void OnEnable()
    {
        mTimeStarted = true;
        mTimeStart = Time.realtimeSinceStartup;
    }

    /// <summary>Real seconds since the last call (at most one).</summary>
    protected float UpdateRealTimeDelta()
    {
        float now = Time.realtimeSinceStartup;
        float delta = mTimeStarted ? Mathf.Clamp(now - mTimeStart, 0f, 1f) : 0f;
        mTimeStarted = true;
        mTimeStart = now;
        return delta;
    }
}

public abstract class UITweener : IgnoreTimeScale
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong
    }

    public delegate void OnFinished(UITweener tween);

    public OnFinished onFinished;
    public Method method = Method.Linear;
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float duration = 1f;
    public GameObject eventReceiver;
    public string callWhenFinished;
    private float mFactor;
    private float mAmountPerDelta = 1f;

    private float amountPerDelta
    {
        get
        {
            float amount = duration > 0f ? 1f / duration : 1000f;
            return mAmountPerDelta < 0f ? -amount : amount;
        }
    }

    void Start()
    {
        Update();
    }

    void Update()
    {
        float delta = ignoreTimeScale ? UpdateRealTimeDelta() : Time.deltaTime;
        mAmountPerDelta = amountPerDelta;
        mFactor += mAmountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f)
            {
                mFactor -= Mathf.Floor(mFactor);
            }
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                mAmountPerDelta = -mAmountPerDelta;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                mAmountPerDelta = -mAmountPerDelta;
            }
        }
        if (style == Style.Once && (mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            if (onFinished != null)
            {
                onFinished(this);
            }
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
            {
                eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            Sample(mFactor, false);
        }
    }

    /// <summary>Sets the value at this point of the tween (0 start, 1 end), eased by the method.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseIn)
        {
            val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
        }
        else if (method == Method.EaseOut)
        {
            val = Mathf.Sin(0.5f * Mathf.PI * val);
        }
        else if (method == Method.EaseInOut)
        {
            val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
        }
        OnUpdate(val, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Back to the start of the tween.</summary>
    public void Reset()
    {
        mFactor = mAmountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    /// <summary>The tweener of this type on the object (added when missing), restarted with this duration and no receivers.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mAmountPerDelta = 1f;
        comp.style = Style.Once;
        comp.onFinished = null;
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.enabled = true;
        return comp;
    }

    /// <summary>A tween of no duration ends at once.</summary>
    protected void EndNowIfInstant()
    {
        if (duration <= 0f)
        {
            Sample(1f, true);
            enabled = false;
        }
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 position
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        position = from * (1f - factor) + to * factor;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.position;
        comp.to = pos;
        comp.EndNowIfInstant();
        return comp;
    }
}

/// <summary>Tweens the alpha of the object's panel, else of its (or its children's first) widget.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    public float alpha
    {
        get
        {
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
            {
                return panel.alpha;
            }
            UIWidget widget = GetComponentInChildren<UIWidget>();
            return widget != null ? widget.alpha : 0f;
        }
        set
        {
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.alpha = value;
                return;
            }
            UIWidget widget = GetComponentInChildren<UIWidget>();
            if (widget != null)
            {
                widget.alpha = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        alpha = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.alpha;
        comp.to = alpha;
        comp.EndNowIfInstant();
        return comp;
    }
}

/// <summary>Tweens the colour of the object's widget.</summary>
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    /// <summary>
    /// This stub reads and writes only a UIWidget on this same object; with none, the getter gives
    /// black and the setter does nothing. NGUI's TweenColor also falls back to the object's
    /// renderer material or its light.
    /// </summary>
    public Color color
    {
        get
        {
            UIWidget widget = GetComponent<UIWidget>();
            return widget != null ? widget.color : Color.black;
        }
        set
        {
            UIWidget widget = GetComponent<UIWidget>();
            if (widget != null)
            {
                widget.color = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        color = Color.Lerp(from, to, factor);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 scale
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        scale = from * (1f - factor) + to * factor;
    }
}
