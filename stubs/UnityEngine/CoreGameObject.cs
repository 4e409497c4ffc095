// Stand-in for Unity's GameObject and Component (the engine isn't available here): the component list,
// active state, tags, lookups by type / type name / name path, and SendMessage/BroadcastMessage by reflection.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true, keepOnLoad, isAsset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            isAsset = Host.assetDepth > 0;
            if (!isAsset) Host.sceneObjects.Add(this);
            transform = (Transform)CreateComponent(typeof(Transform));
            foreach (var t in types) AddComponent(t);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is accepted here, and CompareTag only compares strings; Unity throws when a
        /// tag not defined in the Tag Manager is assigned, and its CompareTag logs an error for an
        /// undefined tag.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is stored here; Unity accepts only layers 0 to 31 and logs an error for any
        /// other value.
        /// </summary>
        public int layer { get; set; }
        public bool CompareTag(string t) => tag == t;

        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy => activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value)
        {
            if (activeSelfField == value || dead) return;
            activeSelfField = value;
            Host.Activate(this);
        }

        // ---- components ----
        internal Component CreateComponent(Type t)
        {
            var prev = Host.building; Host.building = this; // Component's field initialiser picks this up
            try { var c = (Component)Activator.CreateInstance(t, true); components.Add(c); return c; }
            finally { Host.building = prev; }
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transform;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            { Debug.LogError("AddComponent asking for invalid type " + type.Name); return null; }
            var c = CreateComponent(type);
            Host.RefreshComponent(c);
            return c;
        }

        IEnumerable<Component> Live => components.Where(c => !c.dead);
        public T GetComponent<T>() { foreach (var c in Live) if (c is T t) return t; return default; }
        public Component GetComponent(Type type) => Live.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => Live.FirstOrDefault(c => c.GetType().Name == type);
        public T[] GetComponents<T>() => Live.OfType<T>().ToArray();

        IEnumerable<GameObject> Subtree(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform c in transform)
                foreach (var g in c.gameObject.Subtree(includeInactive)) yield return g;
        }
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            foreach (var g in Subtree(includeInactive)) { var c = g.GetComponent<T>(); if (c != null) return c; }
            return default;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => Subtree(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.activeInHierarchy) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
            return default;
        }

        // ---- messages (delivered only while the object is active in the hierarchy) ----
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!activeInHierarchy) return;
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            foreach (var g in Subtree(false).ToList()) any |= g.Deliver(methodName, parameter);
            if (!any && activeInHierarchy && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        bool Deliver(string methodName, object value)
        {
            bool any = false;
            foreach (var c in components.ToArray())
            {
                if (c.dead) continue;
                var m = Host.Receiver(c.GetType(), methodName, value);
                if (m == null) continue;
                any = true;
                Host.Call(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            return any;
        }

        // ---- scene lookups: active scene objects only ----
        static IEnumerable<GameObject> ActiveObjects => Host.sceneObjects.ToArray().Where(g => !g.dead && g.activeInHierarchy);
        public static GameObject Find(string name)
        {
            if (name == null || !name.Contains('/')) return ActiveObjects.FirstOrDefault(g => g.name == name);
            var parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
            foreach (var g in ActiveObjects)
            {
                if (g.name != parts[0] || (name.StartsWith("/") && g.transform.parent != null)) continue;
                var t = g.transform;
                for (int i = 1; i < parts.Length && t != null; i++)
                    t = t.Cast<Transform>().FirstOrDefault(c => c.name == parts[i] && c.gameObject.activeSelf);
                if (t != null) return t.gameObject;
            }
            return null;
        }
        /// <summary>
        /// An undefined tag just finds nothing here and gives null, or an empty array below; Unity
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => ActiveObjects.FirstOrDefault(g => g.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => ActiveObjects.Where(g => g.tag == tag).ToArray();
    }

    public partial class Component : Object
    {
        internal GameObject go = Host.building;
        internal bool awoken, started, enabledState; // Awake ran, Start ran, OnEnable ran (and no OnDisable since)

        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go?.name; set { if (go != null) go.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string t) => go.tag == t;

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public Component GetComponent(string type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();

        public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
            => go.SendMessage(methodName, value, options);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => go.BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
            => go.BroadcastMessage(methodName, parameter, options);
    }

    public partial class Behaviour : Component
    {
        internal bool enabledField = true;
        public bool enabled
        {
            get => enabledField;
            set { if (enabledField == value) return; enabledField = value; Host.RefreshComponent(this); }
        }
        public bool isActiveAndEnabled => enabledField && go != null && go.activeInHierarchy;
    }
}
