// Stand-in for iTween, the tweening library: MoveTo and ScaleTo move or scale an object to the
// x, y, z given in a Hash over "time" seconds after "delay", frame by frame (linearly: the game
// asks only for "linear"), in local space when "islocal" is true. Stop ends the object's tweens.
// As in iTween, a tween that starts ends a running one of the same kind on the object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private string mType;
    private Hashtable mArgs;
    private float mElapsed;
    private bool mRunning;
    private Vector3 mFrom;
    private Vector3 mTo;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.mArgs = null;
            Destroy(tween);
        }
    }

    private static void Launch(GameObject target, string type, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.mType = type;
        tween.mArgs = args;
    }

    private float Number(string key, float fallback)
    {
        return mArgs.ContainsKey(key) ? Convert.ToSingle(mArgs[key]) : fallback;
    }

    private bool IsLocal
    {
        get { return mType == "scale" || (mArgs.ContainsKey("islocal") && (bool)mArgs["islocal"]); }
    }

    private Vector3 Value
    {
        get { return mType == "scale" ? transform.localScale : IsLocal ? transform.localPosition : transform.position; }
        set
        {
            if (mType == "scale")
            {
                transform.localScale = value;
            }
            else if (IsLocal)
            {
                transform.localPosition = value;
            }
            else
            {
                transform.position = value;
            }
        }
    }

    void Update()
    {
        if (mArgs == null)
        {
            return;
        }
        mElapsed += Time.deltaTime;
        float delay = Number("delay", 0f);
        if (mElapsed < delay)
        {
            return;
        }
        if (!mRunning)
        {
            foreach (iTween other in GetComponents<iTween>())
            {
                if (other != this && other.mRunning && other.mType == mType)
                {
                    other.mArgs = null;
                    Destroy(other);
                }
            }
            mRunning = true;
            mFrom = Value;
            mTo = new Vector3(Number("x", mFrom.x), Number("y", mFrom.y), Number("z", mFrom.z));
        }
        float time = Number("time", 1f);
        float t = time > 0f ? Mathf.Clamp01((mElapsed - delay) / time) : 1f;
        Value = Vector3.Lerp(mFrom, mTo, t);
        if (t >= 1f)
        {
            mArgs = null;
            Destroy(this);
        }
    }
}
