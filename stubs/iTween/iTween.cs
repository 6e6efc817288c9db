// Stand-in for iTween: each tween is an iTween component on the moved object that changes its position, scale or a value over frames and then removes itself.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each MoveTo, ScaleTo or ValueTo call copies its argument table with lower-case keys and whole or
/// double numbers turned into floats, then adds a new iTween component to the target. That
/// component's Update counts down the delay and then calls Begin. Begin removes an already started
/// move or scale of the same kind, takes the start and end values, and turns "speed" into a time.
/// On each later frame Apply sets the eased position or scale, or CurrentValue feeds "onupdate".
/// Once the time is up, the end values, "onupdate" and "oncomplete" go out and the component
/// destroys itself. Only MoveTo, ScaleTo, ValueTo, Stop and Hash are public in this stub, while
/// iTween also has rotation, fade, punch, shake and other calls.
/// </summary>
public class iTween : MonoBehaviour {
    public enum EaseType {
        easeInQuad,
        easeOutQuad,
        easeInOutQuad,
        easeInCubic,
        easeOutCubic,
        easeInOutCubic,
        easeInQuart,
        easeOutQuart,
        easeInOutQuart,
        easeInQuint,
        easeOutQuint,
        easeInOutQuint,
        easeInSine,
        easeOutSine,
        easeInOutSine,
        easeInExpo,
        easeOutExpo,
        easeInOutExpo,
        easeInCirc,
        easeOutCirc,
        easeInOutCirc,
        linear,
        spring,
        easeInBounce,
        easeOutBounce,
        easeInOutBounce,
        easeInBack,
        easeOutBack,
        easeInOutBack,
        easeInElastic,
        easeOutElastic,
        easeInOutElastic,
        punch,
    }

    private enum Kind {
        Move,
        Scale,
        Value,
    }

    private Kind kind;
    private Hashtable args;
    private float time;
    private float delayLeft;
    private float elapsed;
    private EaseType easeType;
    private bool ignoreTimeScale;
    private bool isLocal;
    private bool started;

    // Start and end of the change, taken when the tween starts (after its delay).
    private Vector3 fromVector;
    private Vector3 toVector;
    private Vector3[] path;
    private float fromFloat;
    private float toFloat;
    private Color fromColor;
    private Color toColor;
    // Value tweens of float, Vector2, Vector3 or Color.
    private Type valueType;

    /// <summary>Builds an argument table from name/value pairs: Hash("position", p, "time", 1f).</summary>
    public static Hashtable Hash(params object[] args) {
        Hashtable table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0) {
            Debug.LogError("iTween Error: Hash requires an even number of arguments!");
            return null;
        }
        for (int i = 0; i < args.Length - 1; i += 2) {
            table.Add(args[i], args[i + 1]);
        }
        return table;
    }

    /// <summary>Moves to "position" (or "x"/"y"/"z", or along "path"); "islocal" moves the local position.</summary>
    public static void MoveTo(GameObject target, Hashtable args) {
        Launch(target, args, Kind.Move);
    }

    /// <summary>Scales the local scale to "scale" (or "x"/"y"/"z").</summary>
    public static void ScaleTo(GameObject target, Hashtable args) {
        Launch(target, args, Kind.Scale);
    }

    /// <summary>Runs a value from "from" to "to" (float, Vector2, Vector3 or Color) and reports it through "onupdate".</summary>
    public static void ValueTo(GameObject target, Hashtable args) {
        if (!args.ContainsKey("onupdate") || !args.ContainsKey("from") || !args.ContainsKey("to")) {
            Debug.LogError("iTween Error: ValueTo() requires an 'onupdate' callback function and a 'from' and 'to' property.");
            return;
        }
        Launch(target, args, Kind.Value);
    }

    /// <summary>Stops and removes every tween on the object.</summary>
    public static void Stop(GameObject target) {
        iTween[] tweens = target.GetComponents<iTween>();
        for (int i = 0; i < tweens.Length; i++) {
            tweens[i].Dispose();
        }
    }

    private static void Launch(GameObject target, Hashtable args, Kind kind) {
        Hashtable clean = new Hashtable();
        foreach (DictionaryEntry e in args) {
            object v = e.Value;
            // Lua and literals hand over ints and doubles where floats are meant.
            if (v is int || v is double || v is long) {
                v = Convert.ToSingle(v);
            }
            clean[e.Key.ToString().ToLowerInvariant()] = v;
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = clean;
        tween.time = clean.ContainsKey("time") ? (float)clean["time"] : 1f;
        tween.delayLeft = clean.ContainsKey("delay") ? (float)clean["delay"] : 0f;
        tween.easeType = EaseType.easeOutExpo;
        if (clean.ContainsKey("easetype")) {
            object ease = clean["easetype"];
            if (ease is EaseType) {
                tween.easeType = (EaseType)ease;
            }
            else if (ease is string) {
                tween.easeType = (EaseType)Enum.Parse(typeof(EaseType), (string)ease, true);
            }
            else {
                tween.easeType = (EaseType)Convert.ToInt32(ease);
            }
        }
        tween.ignoreTimeScale = clean.ContainsKey("ignoretimescale") && (bool)clean["ignoretimescale"];
        tween.isLocal = clean.ContainsKey("islocal") && (bool)clean["islocal"];
    }

    private void Update() {
        if (args == null) {
            return;
        }
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!started) {
            if (delayLeft > 0f) {
                delayLeft -= delta;
                if (delayLeft > 0f) {
                    return;
                }
                delta = -delayLeft;
            }
            Begin();
            if (args == null) {
                return;
            }
        }
        elapsed += delta;
        float percentage = time > 0f ? elapsed / time : 1f;
        // This stub reads no "looptype", so every tween ends here and removes itself once its time
        // is up; iTween can restart a tween or ping-pong it when "looptype" asks for that.
        if (percentage >= 1f) {
            Apply(1f);
            CallBack("onupdate");
            CallBack("oncomplete");
            Dispose();
            return;
        }
        Apply(percentage);
        CallBack("onupdate");
    }

    private void Begin() {
        started = true;
        // A newer move or scale on the same object replaces the one already running.
        if (kind != Kind.Value) {
            iTween[] others = gameObject.GetComponents<iTween>();
            for (int i = 0; i < others.Length; i++) {
                if (others[i] != this && others[i].started && others[i].kind == kind) {
                    others[i].Dispose();
                }
            }
        }
        Transform t = transform;
        // A move in this stub only changes position and ignores "orienttopath" and "looktarget";
        // iTween can also turn the object along the path or toward a target.
        if (kind == Kind.Move) {
            fromVector = isLocal ? t.localPosition : t.position;
            if (args.ContainsKey("path")) {
                SetupPath();
            }
            else {
                toVector = TargetVector(fromVector, "position", true);
            }
        }
        else if (kind == Kind.Scale) {
            fromVector = t.localScale;
            toVector = TargetVector(fromVector, "scale", false);
        }
        else {
            SetupValue();
        }
        if (args.ContainsKey("speed")) {
            float speed = (float)args["speed"];
            time = speed > 0f ? Distance() / speed : 0f;
        }
        CallBack("onstart");
    }

    private Vector3 TargetVector(Vector3 current, string key, bool position) {
        Vector3 v = current;
        if (args.ContainsKey(key)) {
            object o = args[key];
            if (o is Transform) {
                Transform other = (Transform)o;
                v = position ? (isLocal ? other.localPosition : other.position) : other.localScale;
            }
            else {
                v = (Vector3)o;
            }
        }
        else {
            if (args.ContainsKey("x")) {
                v.x = (float)args["x"];
            }
            if (args.ContainsKey("y")) {
                v.y = (float)args["y"];
            }
            if (args.ContainsKey("z")) {
                v.z = (float)args["z"];
            }
        }
        return v;
    }

    // The path runs through its points on a Catmull-Rom curve; by default it starts from where the object is.
    private void SetupPath() {
        object o = args["path"];
        Vector3[] nodes;
        if (o is Transform[]) {
            Transform[] ts = (Transform[])o;
            nodes = new Vector3[ts.Length];
            for (int i = 0; i < ts.Length; i++) {
                nodes[i] = isLocal ? ts[i].localPosition : ts[i].position;
            }
        }
        else {
            nodes = (Vector3[])o;
        }
        bool moveToPath = !args.ContainsKey("movetopath") || (bool)args["movetopath"];
        int offset = moveToPath ? 1 : 0;
        Vector3[] points = new Vector3[nodes.Length + offset];
        if (moveToPath) {
            points[0] = fromVector;
        }
        Array.Copy(nodes, 0, points, offset, nodes.Length);
        // Two extra control points extend the ends in a straight line.
        path = new Vector3[points.Length + 2];
        Array.Copy(points, 0, path, 1, points.Length);
        int n = points.Length;
        path[0] = n > 1 ? points[0] + (points[0] - points[1]) : points[0];
        path[n + 1] = n > 1 ? points[n - 1] + (points[n - 1] - points[n - 2]) : points[n - 1];
        toVector = points[n - 1];
    }

    private void SetupValue() {
        object from = args["from"];
        object to = args["to"];
        valueType = from.GetType();
        if (from is float) {
            fromFloat = (float)from;
            toFloat = Convert.ToSingle(to);
        }
        else if (from is Vector2) {
            fromVector = (Vector2)from;
            toVector = (Vector2)to;
        }
        else if (from is Vector3) {
            fromVector = (Vector3)from;
            toVector = (Vector3)to;
        }
        else if (from is Color) {
            fromColor = (Color)from;
            toColor = (Color)to;
        }
        else {
            // A Rect "from" value falls into this branch and stops the tween in this stub, while
            // iTween's ValueTo also interpolates Rect values.
            Debug.LogError("iTween Error: ValueTo() only works with float, Vector2, Vector3 and Color values.");
            Dispose();
        }
    }

    private float Distance() {
        if (kind == Kind.Value && valueType == typeof(float)) {
            return Math.Abs(toFloat - fromFloat);
        }
        if (kind == Kind.Value && valueType == typeof(Color)) {
            float r = toColor.r - fromColor.r, g = toColor.g - fromColor.g, b = toColor.b - fromColor.b, a = toColor.a - fromColor.a;
            return (float)Math.Sqrt(r * r + g * g + b * b + a * a);
        }
        if (path != null) {
            // Path length, measured along the curve.
            float length = 0f;
            Vector3 prev = PathPoint(0f);
            int steps = (path.Length - 2) * 20;
            for (int i = 1; i <= steps; i++) {
                Vector3 p = PathPoint((float)i / steps);
                length += (p - prev).magnitude;
                prev = p;
            }
            return length;
        }
        return (toVector - fromVector).magnitude;
    }

    private Vector3 PathPoint(float u) {
        int sections = path.Length - 3;
        if (sections <= 0) {
            return path[1];
        }
        int current = Math.Min((int)Math.Floor(u * sections), sections - 1);
        float f = u * sections - current;
        Vector3 a = path[current];
        Vector3 b = path[current + 1];
        Vector3 c = path[current + 2];
        Vector3 d = path[current + 3];
        return 0.5f * ((-a + 3f * b - 3f * c + d) * (f * f * f) + (2f * a - 5f * b + 4f * c - d) * (f * f) + (-a + c) * f + 2f * b);
    }

    private void Apply(float percentage) {
        float e = Ease(easeType, percentage);
        Transform t = transform;
        if (kind == Kind.Move) {
            Vector3 p = path != null ? PathPoint(Clamp01(e)) : fromVector + (toVector - fromVector) * e;
            if (isLocal) {
                t.localPosition = p;
            }
            else {
                t.position = p;
            }
        }
        else if (kind == Kind.Scale) {
            t.localScale = fromVector + (toVector - fromVector) * e;
        }
    }

    private object CurrentValue() {
        float e = Ease(easeType, Clamp01(time > 0f ? elapsed / time : 1f));
        if (valueType == typeof(float)) {
            return fromFloat + (toFloat - fromFloat) * e;
        }
        if (valueType == typeof(Vector2)) {
            Vector3 v = fromVector + (toVector - fromVector) * e;
            return new Vector2(v.x, v.y);
        }
        if (valueType == typeof(Vector3)) {
            return fromVector + (toVector - fromVector) * e;
        }
        return new Color(fromColor.r + (toColor.r - fromColor.r) * e, fromColor.g + (toColor.g - fromColor.g) * e,
            fromColor.b + (toColor.b - fromColor.b) * e, fromColor.a + (toColor.a - fromColor.a) * e);
    }

    // Runs "onstart", "onupdate" or "oncomplete": a method name sent to the "...target" object (this one by
    // default) with the "...params" value, or a delegate called with it. A value tween's onupdate gets the value.
    private void CallBack(string name) {
        if (args == null || !args.ContainsKey(name)) {
            return;
        }
        object callback = args[name];
        object param = kind == Kind.Value && name == "onupdate" ? CurrentValue() : args[name + "params"];
        Delegate del = callback as Delegate;
        if (del != null) {
            if (del.Method.GetParameters().Length == 0) {
                del.DynamicInvoke();
            }
            else {
                del.DynamicInvoke(param);
            }
            return;
        }
        GameObject receiver = args[name + "target"] as GameObject;
        if (receiver == null) {
            receiver = gameObject;
        }
        SendTo(receiver, callback.ToString(), param);
    }

    // Like GameObject.SendMessage: every behaviour on the object that has the method gets the call.
    private static void SendTo(GameObject receiver, string method, object param) {
        MonoBehaviour[] behaviours = receiver.GetComponents<MonoBehaviour>();
        for (int i = 0; i < behaviours.Length; i++) {
            MethodInfo[] methods = behaviours[i].GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            for (int j = 0; j < methods.Length; j++) {
                MethodInfo m = methods[j];
                if (m.Name != method) {
                    continue;
                }
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) {
                    m.Invoke(behaviours[i], null);
                    break;
                }
                if (ps.Length == 1) {
                    m.Invoke(behaviours[i], new object[] { param });
                    break;
                }
            }
        }
    }

    private void Dispose() {
        args = null;
        Destroy(this);
    }

    static float Clamp01(float v) {
        return v < 0f ? 0f : (v > 1f ? 1f : v);
    }

    // The standard easing curves: 0 at the start, 1 at the end.
    internal static float Ease(EaseType type, float t) {
        const float halfPi = (float)(Math.PI / 2);
        switch (type) {
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return t * (2f - t);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case EaseType.easeInCubic: return t * t * t;
            case EaseType.easeOutCubic: { float u = t - 1f; return u * u * u + 1f; }
            case EaseType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : Cube(2f * t - 2f) / 2f + 1f;
            case EaseType.easeInQuart: return t * t * t * t;
            case EaseType.easeOutQuart: { float u = t - 1f; return 1f - u * u * u * u; }
            case EaseType.easeInOutQuart: { if (t < 0.5f) return 8f * t * t * t * t; float u = t - 1f; return 1f - 8f * u * u * u * u; }
            case EaseType.easeInQuint: return t * t * t * t * t;
            case EaseType.easeOutQuint: { float u = t - 1f; return 1f + u * u * u * u * u; }
            case EaseType.easeInOutQuint: { if (t < 0.5f) return 16f * t * t * t * t * t; float u = 2f * t - 2f; return 1f + u * u * u * u * u / 2f; }
            case EaseType.easeInSine: return 1f - (float)Math.Cos(t * halfPi);
            case EaseType.easeOutSine: return (float)Math.Sin(t * halfPi);
            case EaseType.easeInOutSine: return (float)(0.5 - 0.5 * Math.Cos(t * Math.PI));
            case EaseType.easeInExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1f));
            case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
            case EaseType.easeInOutExpo:
                if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2f : (2f - (float)Math.Pow(2, -20 * t + 10)) / 2f;
            case EaseType.easeInCirc: return 1f - (float)Math.Sqrt(Math.Max(0f, 1f - t * t));
            case EaseType.easeOutCirc: { float u = t - 1f; return (float)Math.Sqrt(Math.Max(0f, 1f - u * u)); }
            case EaseType.easeInOutCirc:
                if (t < 0.5f) return (1f - (float)Math.Sqrt(Math.Max(0f, 1f - 4f * t * t))) / 2f;
                { float u = 2f * t - 2f; return ((float)Math.Sqrt(Math.Max(0f, 1f - u * u)) + 1f) / 2f; }
            case EaseType.spring:
                // Overshoots, then settles on the end value.
                return (float)((Math.Sin(t * Math.PI * (0.2 + 2.5 * t * t * t)) * Math.Pow(1 - t, 2.2) + t) * (1 + 1.2 * (1 - t)));
            case EaseType.easeInBounce: return 1f - BounceOut(1f - t);
            case EaseType.easeOutBounce: return BounceOut(t);
            case EaseType.easeInOutBounce: return t < 0.5f ? (1f - BounceOut(1f - 2f * t)) / 2f : (1f + BounceOut(2f * t - 1f)) / 2f;
            case EaseType.easeInBack: { const float s = 1.70158f; return t * t * ((s + 1f) * t - s); }
            case EaseType.easeOutBack: { const float s = 1.70158f; float u = t - 1f; return u * u * ((s + 1f) * u + s) + 1f; }
            case EaseType.easeInOutBack: {
                const float s = 1.70158f * 1.525f;
                if (t < 0.5f) { float u = 2f * t; return u * u * ((s + 1f) * u - s) / 2f; }
                float w = 2f * t - 2f;
                return (w * w * ((s + 1f) * w + s) + 2f) / 2f;
            }
            case EaseType.easeInElastic:
                if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                return (float)(-Math.Pow(2, 10 * t - 10) * Math.Sin((t * 10 - 10.75) * (2 * Math.PI / 3)));
            case EaseType.easeOutElastic:
                if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
            case EaseType.easeInOutElastic:
                if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                if (t < 0.5f) return (float)(-(Math.Pow(2, 20 * t - 10) * Math.Sin((20 * t - 11.125) * (2 * Math.PI / 4.5))) / 2);
                return (float)(Math.Pow(2, -20 * t + 10) * Math.Sin((20 * t - 11.125) * (2 * Math.PI / 4.5)) / 2 + 1);
            case EaseType.punch:
                // Kicks out to the end value and swings back to the start.
                if (t <= 0f || t >= 1f) return 0f;
                return (float)(Math.Pow(2, -10 * t) * Math.Sin(t * 6 * Math.PI));
            default:
                return t;
        }
    }

    static float Cube(float v) {
        return v * v * v;
    }

    static float BounceOut(float t) {
        const float n = 7.5625f;
        const float d = 2.75f;
        if (t < 1f / d) {
            return n * t * t;
        }
        if (t < 2f / d) {
            t -= 1.5f / d;
            return n * t * t + 0.75f;
        }
        if (t < 2.5f / d) {
            t -= 2.25f / d;
            return n * t * t + 0.9375f;
        }
        t -= 2.625f / d;
        return n * t * t + 0.984375f;
    }
}
