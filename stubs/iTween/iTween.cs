// Stand-in for the iTween tweening library (not available here): each call adds an iTween component
// to the target, which moves/scales/rotates it from its value at the start of the tween (after
// "delay") to the final value over "time" seconds, then sends "oncomplete" and removes itself.
// Global namespace, like iTween. Easing: linear, easeOutCubic honoured; other curves run linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutCubic }
    public enum LoopType { none, loop, pingPong }

    /// <summary>Tween kind: "move", "scale" or "rotate" (LookTo and MoveBy are rotate and move).</summary>
    public string type;
    Hashtable args;
    Vector3 from, to, by;
    bool started, done, local, unscaled, hasBy;
    float time, delay, elapsed, dir = 1f;
    EaseType ease;
    LoopType loop;

    /// <summary>Key/value pairs into a Hashtable whose keys ignore case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);
    public static void MoveTo(GameObject target, Vector3 position, float time) => MoveTo(target, Hash("position", position, "time", time));
    public static void ScaleTo(GameObject target, Vector3 scale, float time) => ScaleTo(target, Hash("scale", scale, "time", time));
    public static void RotateTo(GameObject target, Vector3 rotation, float time) => RotateTo(target, Hash("rotation", rotation, "time", time));

    /// <summary>Moves by amount along the object's own axes.</summary>
    public static void MoveBy(GameObject target, Vector3 amount, float time) => Launch(target, "move", Hash("amount", amount, "time", time));

    /// <summary>Turns to face "looktarget" (a Vector3 or Transform).</summary>
    public static void LookTo(GameObject target, Hashtable args)
    {
        args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
        Transform t = target.transform;
        Quaternion keep = t.rotation;
        object lt = args["looktarget"];
        if (lt is Transform tr) t.LookAt(tr); else if (lt is Vector3 v) t.LookAt(v);
        args["rotation"] = t.eulerAngles; args["islocal"] = false;
        t.rotation = keep;
        Launch(target, "rotate", args);
    }

    // The From calls put the object at the given values now and tween it back to where it was.
    public static void MoveFrom(GameObject target, Hashtable args) => From(target, "move", args);
    public static void ScaleFrom(GameObject target, Hashtable args) => From(target, "scale", args);
    public static void RotateFrom(GameObject target, Hashtable args) => From(target, "rotate", args);

    static void From(GameObject target, string type, Hashtable args)
    {
        args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
        bool local = Get(args, "islocal", false);
        Vector3 now = Read(target.transform, type, local);
        Write(target.transform, type, local, Target(args, type, now));
        args[type == "move" ? "position" : type == "rotate" ? "rotation" : type] = now;
        args.Remove("x"); args.Remove("y"); args.Remove("z");
        Launch(target, type, args);
    }

    static void Launch(GameObject target, string type, Hashtable args)
    {
        if (target == null) return;
        Stop(target, type); // a new tween of a kind replaces the running one, as in iTween
        iTween tw = target.AddComponent<iTween>();
        tw.type = type;
        tw.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
        tw.time = Get(tw.args, "time", 1f);
        tw.delay = Get(tw.args, "delay", 0f);
        tw.local = Get(tw.args, "islocal", false);
        tw.unscaled = Get(tw.args, "ignoretimescale", false);
        tw.ease = Get(tw.args, "easetype", EaseType.linear);
        tw.loop = Get(tw.args, "looptype", LoopType.none);
        if (tw.args["amount"] is Vector3 by) { tw.hasBy = true; tw.by = by; }
    }

    public static void Stop(GameObject target)
    {
        if (target == null) return;
        foreach (iTween t in target.GetComponents<iTween>()) t.Kill();
    }

    /// <summary>Stops the target's tweens of one kind ("move", "scale", "rotate"; "MoveTo" etc. work too).</summary>
    public static void Stop(GameObject target, string type)
    {
        if (target == null) return;
        foreach (iTween t in target.GetComponents<iTween>())
            if (type.StartsWith(t.type, StringComparison.OrdinalIgnoreCase)) t.Kill();
    }

    void Kill() { if (done) return; done = true; Destroy(this); }

    /// <summary>Puts the object at percent (0..1) of the way along the path of straight segments,
    /// each segment taking an equal share.</summary>
    public static void PutOnPath(GameObject target, Vector3[] path, float percent)
    {
        if (target == null || path == null || path.Length == 0) return;
        float p = Mathf.Clamp01(percent) * (path.Length - 1);
        int i = Mathf.Min(Mathf.FloorToInt(p), Mathf.Max(path.Length - 2, 0));
        target.transform.position = path.Length == 1 ? path[0] : Vector3.Lerp(path[i], path[i + 1], p - i);
    }

    public static void PutOnPath(GameObject target, Transform[] path, float percent) =>
        PutOnPath(target, path == null ? null : Array.ConvertAll(path, t => t.position), percent);

    void Update()
    {
        if (done) return;
        float dt = unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
        if (delay > 0f) { delay -= dt; if (delay > 0f) return; dt = -delay; }
        if (!started)
        {
            started = true;
            from = Read(transform, type, local);
            to = hasBy ? from + (type == "move" ? transform.TransformDirection(by) : by) : Target(args, type, from);
        }
        elapsed += dt;
        float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
        float f = dir > 0 ? t : 1f - t;
        if (ease == EaseType.easeOutCubic) f = 1f - (1f - f) * (1f - f) * (1f - f);
        Vector3 v = new Vector3(Mathf.Lerp(from.x, to.x, f), Mathf.Lerp(from.y, to.y, f), Mathf.Lerp(from.z, to.z, f));
        if (type == "rotate") v = new Vector3(LerpAngle(from.x, to.x, f), LerpAngle(from.y, to.y, f), LerpAngle(from.z, to.z, f));
        Write(transform, type, local, v);
        if (t < 1f) return;
        if (loop == LoopType.loop) { elapsed = 0f; return; }
        if (loop == LoopType.pingPong) { elapsed = 0f; dir = -dir; return; }
        done = true;
        if (args["oncomplete"] is string method)
        {
            GameObject receiver = args["oncompletetarget"] as GameObject ?? gameObject;
            if (args.ContainsKey("oncompleteparams")) receiver.SendMessage(method, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
            else receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
        }
        Destroy(this);
    }

    static float LerpAngle(float a, float b, float f) => a + ((b - a) % 360f + 540f) % 360f * f - 180f * f;

    static Vector3 Read(Transform t, string type, bool local) =>
        type == "move" ? (local ? t.localPosition : t.position) :
        type == "scale" ? t.localScale : (local ? t.localEulerAngles : t.eulerAngles);

    static void Write(Transform t, string type, bool local, Vector3 v)
    {
        if (type == "move") { if (local) t.localPosition = v; else t.position = v; }
        else if (type == "scale") t.localScale = v;
        else if (local) t.localEulerAngles = v; else t.eulerAngles = v;
    }

    /// <summary>Final value: "position"/"scale"/"rotation" (Vector3, Transform or Quaternion), then
    /// "x", "y", "z" override single axes; unset axes keep the current value.</summary>
    static Vector3 Target(Hashtable args, string type, Vector3 current)
    {
        Vector3 v = current;
        object whole = args[type == "move" ? "position" : type == "rotate" ? "rotation" : "scale"];
        if (whole is Vector3 w) v = w;
        else if (whole is Quaternion q) v = q.eulerAngles;
        else if (whole is Transform tr) v = type == "move" ? tr.position : type == "scale" ? tr.localScale : tr.eulerAngles;
        v.x = Get(args, "x", v.x); v.y = Get(args, "y", v.y); v.z = Get(args, "z", v.z);
        return v;
    }

    /// <summary>Reads a value; numbers of any type (int, float, double) are converted.</summary>
    static T Get<T>(Hashtable args, string key, T fallback)
    {
        object o = args[key];
        if (o == null) return fallback;
        if (typeof(T) == typeof(float)) return (T)(object)Convert.ToSingle(o);
        if (typeof(T).IsEnum && o is string s) return (T)Enum.Parse(typeof(T), s, true);
        return o is T t ? t : fallback;
    }
}
