// Stand-in for the tweening library: each tween is an iTween component on the tweened object, advanced in its Update on game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    enum Kind { Value, Move, Scale, Rotate, Shake }

    Kind kind;
    object from, to;
    float time, elapsed;
    string easeType;
    bool isLocal, pingPong;
    Vector3 shakeMagnitude;
    string onUpdate, onComplete;
    GameObject onUpdateTarget, onCompleteTarget;

    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Value, args, Normalize(args["from"]), Normalize(args["to"]));
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 start = IsLocal(args) ? target.transform.localPosition : target.transform.position;
        Launch(target, Kind.Move, args, start, args["position"]);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Scale, args, target.transform.localScale, args["scale"]);
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        Hashtable args = new Hashtable();
        args.Add("time", time);
        Vector3 start = target.transform.eulerAngles;
        Vector3 end = start + new Vector3(DeltaAngle(start.x, rotation.x), DeltaAngle(start.y, rotation.y), DeltaAngle(start.z, rotation.z));
        Launch(target, Kind.Rotate, args, start, end);
    }

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        Vector3 start = IsLocal(args) ? target.transform.localPosition : target.transform.position;
        iTween tween = Launch(target, Kind.Shake, args, start, start);
        tween.shakeMagnitude = new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f));
    }

    public static void Pause(GameObject target)
    {
        SetEnabled(target, false);
    }

    public static void Resume(GameObject target)
    {
        SetEnabled(target, true);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in TweensOn(target))
        {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    static void SetEnabled(GameObject target, bool enabled)
    {
        foreach (iTween tween in TweensOn(target))
        {
            tween.enabled = enabled;
        }
    }

    static IEnumerable<iTween> TweensOn(GameObject target)
    {
        return target.GetComponentsInChildren<iTween>(true).Where(tween => tween.gameObject == target);
    }

    /// <summary>
    /// Only the keys read here are used; others such as delay or ignoretimescale are ignored,
    /// whereas iTween honours them.
    /// </summary>
    static iTween Launch(GameObject target, Kind kind, Hashtable args, object from, object to)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = from;
        tween.to = to;
        tween.time = Number(args, "time", 1f);
        tween.easeType = args["easetype"] as string;
        tween.isLocal = IsLocal(args);
        tween.pingPong = "pingpong".Equals(args["looptype"] as string, StringComparison.OrdinalIgnoreCase);
        tween.onUpdate = args["onupdate"] as string;
        tween.onUpdateTarget = (args["onupdatetarget"] as GameObject) ?? target;
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = (args["oncompletetarget"] as GameObject) ?? target;
        return tween;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
        Apply(t < 1f ? Interpolate(from, to, Ease(easeType, t)) : to, t < 1f);
        if (t < 1f)
        {
            return;
        }
        if (pingPong)
        {
            elapsed = 0f;
            object end = to;
            to = from;
            from = end;
            return;
        }
        Destroy(this);
        if (onComplete != null)
        {
            onCompleteTarget.SendMessage(onComplete, null);
        }
    }

    void Apply(object value, bool running)
    {
        switch (kind)
        {
            case Kind.Value:
                if (onUpdate != null)
                {
                    onUpdateTarget.SendMessage(onUpdate, value);
                }
                break;
            case Kind.Scale:
                transform.localScale = (Vector3)value;
                break;
            case Kind.Rotate:
                if (isLocal)
                {
                    transform.localEulerAngles = (Vector3)value;
                }
                else
                {
                    transform.eulerAngles = (Vector3)value;
                }
                break;
            default:
                Vector3 position = (Vector3)value;
                if (kind == Kind.Shake && running)
                {
                    position += new Vector3(Shake(shakeMagnitude.x), Shake(shakeMagnitude.y), Shake(shakeMagnitude.z));
                }
                if (isLocal)
                {
                    transform.localPosition = position;
                }
                else
                {
                    transform.position = position;
                }
                break;
        }
    }

    static float Shake(float magnitude)
    {
        return UnityEngine.Random.Range(-magnitude, magnitude);
    }

    static object Interpolate(object a, object b, float e)
    {
        if (a is Vector3)
        {
            Vector3 u = (Vector3)a, v = (Vector3)b;
            return u + (v - u) * e;
        }
        if (a is Color)
        {
            Color c = (Color)a, d = (Color)b;
            return new Color(c.r + (d.r - c.r) * e, c.g + (d.g - c.g) * e, c.b + (d.b - c.b) * e, c.a + (d.a - c.a) * e);
        }
        float x = (float)a, y = (float)b;
        return x + (y - x) * e;
    }

    static float Ease(string name, float t)
    {
        // Only easeInOutQuad and spring are shaped here; any other name, and a missing one, gives
        // linear motion, whereas iTween has many more curves and uses easeOutExpo when no ease
        // type is given.
        switch ((name ?? "").ToLowerInvariant())
        {
            case "easeinoutquad":
                return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
            case "spring":
                return 1f - (1f - t) * (1f - t) * (1f - t) * (float)Math.Cos(2.5 * Math.PI * t);
            default:
                return t;
        }
    }

    static float DeltaAngle(float from, float to)
    {
        float d = (to - from) % 360f;
        return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
    }

    static object Normalize(object value)
    {
        return value is Vector3 || value is Color ? value : (object)Convert.ToSingle(value);
    }

    static float Number(Hashtable args, string key, float missing)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : missing;
    }

    static bool IsLocal(Hashtable args)
    {
        return args.ContainsKey("islocal") && (bool)args["islocal"];
    }
}
