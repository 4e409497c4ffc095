// Stand-in for NGUI's input side (NGUI isn't available here): UICamera.Click is the host's tap,
// delivered the way NGUI's UICamera does it (OnClick message, then the UIButton's onClick list), and
// EventDelegate is NGUI's "target component + method name (+ arguments)" callback set up by the views.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class UICamera : MonoBehaviour
{
    /// <summary>Host entry: a tap on go. Only if go is active in the hierarchy, its collider (if any)
    /// is enabled and its UIButton (if any) isEnabled: the button shows its normal sprite again
    /// (press and release), "OnClick" is sent to go, then the button's onClick delegates run.
    /// Returns whether any OnClick method or delegate received it.</summary>
    public static bool Click(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled) return false;
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null && !btn.isEnabled) return false;
        bool delivered = false;
        foreach (Component c in go.GetComponents<Component>())
            delivered |= Host.Receiver(c.GetType(), "OnClick", null) != null; // SendMessage's own pick
        if (btn != null) btn.PressAndRelease();
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        if (btn != null) foreach (EventDelegate d in btn.onClick.ToArray()) delivered |= d != null && d.Execute();
        return delivered;
    }
}

/// <summary>A call of target.methodName(args). The method is found by name on the target's type
/// (most-derived declaration, any access). Arguments: pass them to the constructor, e.g.
/// new EventDelegate(inventory, "BuyItem", itemGameObject), or set them NGUI-style through
/// parameters[i].obj / parameters[i].value (the array is sized to the method's parameter count).
/// A Component argument for a GameObject parameter passes its gameObject (and the reverse
/// GetComponent); numbers are converted; missing arguments are null/default.</summary>
[Serializable]
public class EventDelegate
{
    [Serializable]
    public class Parameter
    {
        public Object obj;
        object val;
        public Parameter() { }
        public Parameter(object value) { this.value = value; }
        public object value { get => obj ?? val; set { obj = value as Object; val = obj is null ? value : null; } }
    }

    public MonoBehaviour target;
    public string methodName;
    Parameter[] args;

    public EventDelegate() { }
    public EventDelegate(MonoBehaviour target, string methodName, params object[] arguments)
    {
        this.target = target; this.methodName = methodName;
        if (arguments != null && arguments.Length > 0) args = Array.ConvertAll(arguments, a => new Parameter(a));
    }

    public bool isValid => target != null && !string.IsNullOrEmpty(methodName);
    MethodInfo Method => isValid ? FindMethod(target.GetType(), methodName, args?.Length ?? -1) : null;

    public Parameter[] parameters
    {
        get
        {
            if (args == null) { MethodInfo m = Method; args = new Parameter[m == null ? 0 : m.GetParameters().Length]; }
            for (int i = 0; i < args.Length; i++) if (args[i] == null) args[i] = new Parameter();
            return args;
        }
        set => args = value;
    }

    /// <summary>Calls the method (an exception is logged, as Unity does); false if the target is gone
    /// or has no such method.</summary>
    public bool Execute()
    {
        MethodInfo m = Method;
        if (m == null) return false;
        ParameterInfo[] ps = m.GetParameters();
        object[] a = new object[ps.Length];
        for (int i = 0; i < ps.Length; i++)
            a[i] = Convert(args != null && i < args.Length && args[i] != null ? args[i].value : null, ps[i].ParameterType);
        Host.Call(target, m, a);
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list != null) foreach (EventDelegate d in list.ToArray()) d?.Execute();
    }

    static object Convert(object v, Type t)
    {
        if (v is Component c && t == typeof(GameObject)) return c != null ? c.gameObject : null;
        if (v is GameObject g && typeof(Component).IsAssignableFrom(t)) return g != null ? g.GetComponent(t) : null;
        if (v != null && !t.IsInstanceOfType(v) && v is IConvertible) return System.Convert.ChangeType(v, t);
        return v ?? (t.IsValueType ? Activator.CreateInstance(t) : null);
    }

    /// <summary>Most-derived method of that name, any access; among overloads in one class the one
    /// taking argCount parameters, else the one with the fewest (argCount -1: any).</summary>
    static MethodInfo FindMethod(Type type, string name, int argCount)
    {
        const BindingFlags F = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
        {
            MethodInfo best = null;
            foreach (MethodInfo m in t.GetMethods(F))
            {
                if (m.Name != name || m.IsGenericMethodDefinition) continue;
                int n = m.GetParameters().Length;
                if (n == argCount) return m;
                if (argCount == 0) continue;
                if (best == null || n < best.GetParameters().Length) best = m;
            }
            if (best != null) return best;
        }
        return null;
    }
}
