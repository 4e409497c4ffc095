// Stand-in for Unity's Object (the engine isn't available here): destroyed-equals-null, Destroy at the
// end of the frame, DontDestroyOnLoad, Instantiate (deep clone of a hierarchy with reference remapping,
// Unity-serialisation style) and FindObject(s)OfType over the active scene objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8,
        DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    [AttributeUsage(AttributeTargets.Field)] public partial class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public partial class SerializeField : Attribute { }

    public partial class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
        public UnityException(string message, Exception inner) : base(message, inner) { }
    }

    public partial class Object
    {
        static int nextId;
        internal bool dead, dying;      // destroyed: compares equal to null from now on; being destroyed
        int id = ++nextId;
        string _name = "";

        public virtual string name { get => _name; set => _name = value; }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => id;
        public override string ToString() => dead ? "null" : name + " (" + GetType().Name + ")";

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.dead;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        // ---- destruction ----
        public static void Destroy(Object obj, float t = 0f)
        {
            if (IsNull(obj)) return;
            if (t > 0f) Host.timedDestroys.Add((Time.time + t, obj));
            else if (!Host.destroyQueue.Contains(obj)) Host.destroyQueue.Add(obj);
        }
        /// <summary>
        /// The allowDestroyingAssets argument is ignored here, so assets are destroyed like any
        /// object; Unity refuses to destroy an asset and logs an error unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) => Host.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        // ---- lookup (active scene objects only) ----
        public static Object FindObjectOfType(Type type) { var a = FindObjectsOfType(type); return a.Length > 0 ? a[0] : null; }
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static T[] FindObjectsOfType<T>() where T : Object => (T[])FindObjectsOfType(typeof(T));
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in Host.sceneObjects)
            {
                if (go.dead || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (var c in go.components) if (!c.dead && type.IsInstanceOfType(c)) found.Add(c);
            }
            var arr = Array.CreateInstance(type, found.Count); // runtime type T[], so "as T[]" works
            for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
            return (Object[])arr;
        }

        // ---- Instantiate ----
        public static Object Instantiate(Object original) => Clone(original, false, default, default);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, false, default, default);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, true, position, rotation);

        static Object Clone(Object original, bool posed, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {   // plain asset (Material, ...): member copy, its containers copied too
                var copy = (Object)original.MemberwiseClone();
                copy.id = ++nextId;
                CopyFields(original, copy, original.GetType(), new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component src, Component dst)>();
            var root = CloneTree(srcGo, map, pairs);
            foreach (var (src, dst) in pairs)
            {
                if (src is Transform st)
                {
                    var dt = (Transform)dst;
                    dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
                }
                else CopyFields(src, dst, src.GetType(), map);
            }
            root.name = srcGo.name + "(Clone)";
            root.transform.localPosition = posed ? position : srcGo.transform.position;
            root.transform.localRotation = posed ? rotation : srcGo.transform.rotation;
            root.transform.localScale = srcGo.transform.localScale;
            Host.Activate(root);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer, hideFlags = src.hideFlags };
            go.activeSelfField = src.activeSelf;
            map[src] = go; map[src.transform] = go.transform;
            pairs.Add((src.transform, go.transform));
            foreach (var c in src.components)
            {
                if (c is Transform || c.dead) continue;
                var nc = go.CreateComponent(c.GetType());
                if (c is Behaviour b) ((Behaviour)nc).enabledField = b.enabledField;
                map[c] = nc; pairs.Add((c, nc));
            }
            foreach (Transform child in src.transform)
                CloneTree(child.gameObject, map, pairs).transform.Attach(go.transform);
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new();
        static FieldInfo[] FieldsOf(Type t)
        {
            if (fieldCache.TryGetValue(t, out var fs)) return fs;
            var list = new List<FieldInfo>();
            for (var k = t; k != null && k != typeof(object); k = k.BaseType)
            {
                // Every instance field not marked NonSerialized is collected, including private
                // fields without SerializeField and readonly ones, so Instantiate copies state
                // that Unity's serialisation-based copy does not carry over into the clone.
                if (k == typeof(Object) || k == typeof(Component) || k == typeof(Behaviour) || k == typeof(MonoBehaviour)) break;
                foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false)) list.Add(f);
            }
            return fieldCache[t] = list.ToArray();
        }

        static void CopyFields(object src, object dst, Type t, Dictionary<object, object> map)
        {
            foreach (var f in FieldsOf(t)) f.SetValue(dst, CopyValue(f.GetValue(src), map));
        }

        // Unity-serialisation style copy: Objects remapped into the clone, containers and [Serializable] data copied.
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out var mapped)) return mapped;
            // Delegates are handed to the clone as the same instance here; Unity does not
            // serialise plain C# delegate fields, so its copy does not carry them over.
            if (v is Object || v is string || v is Delegate || v is Type) return v;
            var t = v.GetType();
            if (t.IsValueType) return v;
            if (v is Array a && a.Rank == 1)
            {
                var na = (Array)a.Clone(); map[v] = na;
                if (!t.GetElementType().IsValueType)
                    for (int i = 0; i < na.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t); map[v] = nl;
                foreach (var item in (IList)v) nl.Add(CopyValue(item, map));
                return nl;
            }
            if (v is IDictionary d && t.GetConstructor(Type.EmptyTypes) != null)
            {   // not Unity-serialisable, but a clone must not share e.g. an Animator's parameter table
                var nd = (IDictionary)Activator.CreateInstance(t); map[v] = nd;
                foreach (DictionaryEntry e in d) nd[CopyValue(e.Key, map)] = CopyValue(e.Value, map);
                return nd;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !t.Assembly.GetName().Name.StartsWith("System"))
            {
                var n = RuntimeHelpers.GetUninitializedObject(t); map[v] = n;
                for (var k = t; k != null && k != typeof(object); k = k.BaseType)
                    foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(n, CopyValue(f.GetValue(v), map));
                return n;
            }
            return v;
        }
    }
}
