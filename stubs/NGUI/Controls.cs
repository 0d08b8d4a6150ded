// Stand-in for NGUI 2: UICamera, which sends the interface's events (OnPress, OnClick, OnSelect, OnDrag, OnDrop)
// to the object a touch hit, and the controls that answer them: UIEventListener, UIInput,
// UICheckbox, UISlider, UIImageButton and UIButtonSound. There is no touch screen or physics
// world to raycast: the host says which object a tap or a drag hit (UICamera.Tap, Press/Drag/Release), and UICamera sets its
// current touch, hit and selection as it would for that touch.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    private static readonly List<UICamera> sList = new List<UICamera>();
    private static GameObject sSelected;

    /// <summary>The camera that saw the current event.</summary>
    public static Camera currentCamera;
    /// <summary>What the last touch hit, and where on the screen.</summary>
    public static RaycastHit lastHit;
    public static Vector2 lastTouchPosition = Vector2.zero;
    /// <summary>True while a finger is pressed on the interface (so the scene does not take it too).</summary>
    public static bool sPressUI;

    void Awake()
    {
        sList.Add(this);
    }

    void OnDestroy()
    {
        sList.Remove(this);
    }

    /// <summary>An arrow key the player pressed goes to the selected object as OnKey, as NGUI's first camera sends it.</summary>
    void Update()
    {
        if (sSelected == null || sList[0] != this)
        {
            return;
        }
        foreach (KeyCode key in new[] { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow })
        {
            if (Input.GetKeyDown(key))
            {
                Notify(sSelected, "OnKey", key);
            }
        }
    }

    /// <summary>The object that has the selection; a change sends OnSelect(false) to the old one and OnSelect(true) to the new one.</summary>
    public static GameObject selectedObject
    {
        get { return sSelected; }
        set
        {
            if (sSelected == value)
            {
                return;
            }
            if (sSelected != null)
            {
                Notify(sSelected, "OnSelect", false);
            }
            sSelected = value;
            if (sSelected != null)
            {
                Notify(sSelected, "OnSelect", true);
            }
        }
    }

    /// <summary>The interface camera that draws this layer.</summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        foreach (UICamera cam in sList)
        {
            Camera c = cam.GetComponent<Camera>();
            if (c != null && (c.cullingMask & (1 << layer)) != 0)
            {
                return cam;
            }
        }
        return null;
    }

    private static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null)
        {
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// The host's tap on an object: a finger goes down on it and lifts. It gets OnPress(true), the
    /// selection, OnPress(false) and OnClick, with the camera, touch position and hit set as the
    /// handlers read them; the lifted finger is in Input in the next frame. A disabled collider is
    /// not hit: the object gets nothing.
    /// </summary>
    public static void Tap(GameObject go)
    {
        Collider hit = go.GetComponent<Collider>();
        if (hit != null && !hit.enabled)
        {
            return;
        }
        Press(go);
        sPressUI = false;
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
        EngineHost.ReleaseTouch(lastTouchPosition);
    }

    /// <summary>The host's drag, first part: a finger goes down on the object (OnPress(true), the selection).</summary>
    public static void Press(GameObject go)
    {
        UICamera cam = FindCameraForLayer(go.layer);
        currentCamera = cam != null ? cam.GetComponent<Camera>() : null;
        lastTouchPosition = ScreenPoint(go);
        lastHit = new RaycastHit();
        lastHit.collider = go.GetComponent<Collider>();
        lastHit.point = go.transform.position;
        sPressUI = true;
        Notify(go, "OnPress", true);
        selectedObject = go;
    }

    /// <summary>The finger on the pressed object moves by DELTA screen pixels: OnDrag(delta).</summary>
    public static void Drag(GameObject pressed, Vector2 delta)
    {
        lastTouchPosition += delta;
        Notify(pressed, "OnDrag", delta);
    }

    /// <summary>The finger lifts over HIT (null: nothing): OnPress(false) to the pressed object, OnDrop to HIT.</summary>
    public static void Release(GameObject pressed, GameObject hit)
    {
        lastHit = new RaycastHit();
        if (hit != null)
        {
            lastHit.collider = hit.GetComponent<Collider>();
            lastHit.point = hit.transform.position;
        }
        sPressUI = false;
        Notify(pressed, "OnPress", false);
        Notify(hit, "OnDrop", pressed);
        EngineHost.ReleaseTouch(lastTouchPosition);
    }

    /// <summary>Where the object is on the screen, as the camera of its layer sees it (no camera: the middle).</summary>
    public static Vector2 ScreenPoint(GameObject go)
    {
        UICamera cam = FindCameraForLayer(go.layer);
        Camera c = cam != null ? cam.GetComponent<Camera>() : null;
        Vector3 screen = c != null ? c.WorldToScreenPoint(go.transform.position) : new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
        return screen;
    }
}

/// <summary>Turns the events an object gets into delegate calls.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null)
        {
            onPress(gameObject, isPressed);
        }
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }
}

/// <summary>A text field: keeps its text (shown on its label) and sends OnSubmit when the text is entered.</summary>
public class UIInput : MonoBehaviour
{
    public static UIInput current;

    public UILabel label;
    public int maxChars;
    public bool useLabelTextAtStart;
    public GameObject eventReceiver;
    public string functionName = "OnSubmit";
    [SerializeField]
    private string mText = "";
    private bool mDoInit = true;

    private void Init()
    {
        if (!mDoInit)
        {
            return;
        }
        mDoInit = false;
        if (label == null)
        {
            label = GetComponentInChildren<UILabel>();
        }
        if (label != null && useLabelTextAtStart)
        {
            mText = label.text;
        }
    }

    public string text
    {
        get
        {
            Init();
            return mText;
        }
        set
        {
            Init();
            mText = value ?? "";
            if (maxChars > 0 && mText.Length > maxChars)
            {
                mText = mText.Substring(0, maxChars);
            }
            if (label != null)
            {
                label.text = mText;
            }
        }
    }

    /// <summary>The player entered the text: OnSubmit(text) goes to the eventReceiver (this object when none), as on the Return key.</summary>
    public void Submit()
    {
        current = this;
        GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
        receiver.SendMessage(functionName, text, SendMessageOptions.DontRequireReceiver);
        current = null;
    }
}

/// <summary>A checkbox, or a radio button when it has a radioButtonRoot: a click toggles it, and a change tells onStateChange and the eventReceiver.</summary>
public class UICheckbox : MonoBehaviour
{
    public delegate void OnStateChange(bool state);

    public static UICheckbox current;

    public UISprite checkSprite;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    public bool startsChecked = true;
    public Transform radioButtonRoot;
    public bool optionCanBeNone;
    public OnStateChange onStateChange;
    private bool mChecked = true;
    private bool mStarted;

    public bool isChecked
    {
        get { return mStarted ? mChecked : startsChecked; }
        set
        {
            if (radioButtonRoot == null || value || optionCanBeNone || !mStarted)
            {
                Set(value);
            }
        }
    }

    void Start()
    {
        if (eventReceiver == null)
        {
            eventReceiver = gameObject;
        }
        mChecked = !startsChecked;
        mStarted = true;
        Set(startsChecked);
    }

    void OnClick()
    {
        if (enabled)
        {
            isChecked = !isChecked;
        }
    }

    private void Set(bool state)
    {
        if (!mStarted)
        {
            mChecked = state;
            startsChecked = state;
            if (checkSprite != null)
            {
                checkSprite.alpha = state ? 1f : 0f;
            }
            return;
        }
        if (mChecked == state)
        {
            return;
        }
        if (radioButtonRoot != null && state)
        {
            foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
            {
                if (cb != this && cb.radioButtonRoot == radioButtonRoot)
                {
                    cb.Set(false);
                }
            }
        }
        mChecked = state;
        if (checkSprite != null)
        {
            checkSprite.alpha = state ? 1f : 0f;
        }
        current = this;
        if (onStateChange != null)
        {
            onStateChange(mChecked);
        }
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
        }
        current = null;
    }
}

/// <summary>A slider from 0 to 1 (in numberOfSteps steps when more than one): its foreground is scaled to the value, and a change tells onValueChange and the eventReceiver.</summary>
public class UISlider : IgnoreTimeScale
{
    public enum Direction
    {
        Horizontal,
    }

    public delegate void OnValueChange(float val);

    public static UISlider current;

    public Transform foreground;
    public Direction direction = Direction.Horizontal;
    public GameObject eventReceiver;
    public string functionName = "OnSliderChange";
    public int numberOfSteps;
    public OnValueChange onValueChange;
    [SerializeField]
    private float rawValue = 1f;
    private Vector3 mFullSize = Vector3.zero;

    public float sliderValue
    {
        get
        {
            float val = rawValue;
            if (numberOfSteps > 1)
            {
                val = Mathf.Round(val * (numberOfSteps - 1)) / (numberOfSteps - 1);
            }
            return val;
        }
        set { Set(value, false); }
    }

    void Start()
    {
        Set(rawValue, true);
    }

    /// <summary>The arrow keys along the slider move it a step (an eighth when it has no steps).</summary>
    void OnKey(KeyCode key)
    {
        float step = numberOfSteps > 1 ? 1f / (numberOfSteps - 1) : 0.125f;
        KeyCode less = direction == Direction.Horizontal ? KeyCode.LeftArrow : KeyCode.DownArrow;
        KeyCode more = direction == Direction.Horizontal ? KeyCode.RightArrow : KeyCode.UpArrow;
        if (key == less)
        {
            Set(rawValue - step, false);
        }
        else if (key == more)
        {
            Set(rawValue + step, false);
        }
    }

    public void ForceUpdate()
    {
        Set(rawValue, true);
    }

    private void Set(float input, bool force)
    {
        if (foreground != null && mFullSize == Vector3.zero)
        {
            mFullSize = foreground.localScale;
        }
        float before = sliderValue;
        rawValue = Mathf.Clamp01(input);
        float after = sliderValue;
        if (!force && before == after)
        {
            return;
        }
        if (foreground != null)
        {
            Vector3 scale = mFullSize;
            if (direction == Direction.Horizontal)
            {
                scale.x *= after;
            }
            else
            {
                scale.y *= after;
            }
            foreground.localScale = scale;
        }
        current = this;
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, after, SendMessageOptions.DontRequireReceiver);
        }
        if (onValueChange != null)
        {
            onValueChange(after);
        }
        current = null;
    }
}

/// <summary>A button that shows its normal, hover, pressed or disabled sprite on its target; its collider is its enabled state.</summary>
public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;

    public bool isEnabled
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return col != null && col.enabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col != null && col.enabled != value)
            {
                col.enabled = value;
                UpdateImage();
            }
        }
    }

    void Awake()
    {
        if (target == null)
        {
            target = GetComponentInChildren<UISprite>();
        }
    }

    void OnEnable()
    {
        UpdateImage();
    }

    private void UpdateImage()
    {
        if (target != null)
        {
            target.spriteName = isEnabled ? normalSprite : disabledSprite;
            target.MakePixelPerfect();
        }
    }

    void OnHover(bool isOver)
    {
        if (isEnabled && target != null)
        {
            target.spriteName = isOver ? hoverSprite : normalSprite;
            target.MakePixelPerfect();
        }
    }

    void OnPress(bool pressed)
    {
        if (pressed && isEnabled && target != null)
        {
            target.spriteName = pressedSprite;
            target.MakePixelPerfect();
        }
        else
        {
            UpdateImage();
        }
    }
}

/// <summary>The click sound of a button; there is no audio device, so only the game's volume for them is kept.</summary>
public class UIButtonSound : MonoBehaviour
{
    public static float sVolume = 1f;
}
