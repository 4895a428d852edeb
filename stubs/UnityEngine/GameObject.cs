// Stand-in for UnityEngine.GameObject: components, active state, lookup by name, instancing of whole trees.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class GameObject : Object
    {
        internal static readonly List<GameObject> ms_all = new List<GameObject>();
        internal static bool ms_bBuildingAsset;

        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_bActiveSelf = true;
        internal bool m_bIsAsset;

        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when the tag is not defined in the
        /// tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            m_bIsAsset = ms_bBuildingAsset;
            if (!m_bIsAsset) ms_all.Add(this);
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_bActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return m_bActiveSelf && (m_transform.m_parent == null || m_transform.m_parent.m_gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_bActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_bActiveSelf = value;
            if (was != activeInHierarchy) OnActiveChanged(!was);
        }
        public bool CompareTag(string t) { return tag == t; }

        // Sends Awake/OnEnable or OnDisable down the tree after its active state in the hierarchy changed.
        internal void OnActiveChanged(bool nowActive)
        {
            if (m_bIsAsset) return;
            foreach (Component c in m_components.ToArray())
            {
                if (c is Behaviour b) b.OnHierarchyActive(nowActive);
            }
            foreach (Transform ch in m_transform.m_children.ToArray())
            {
                if (ch.m_gameObject.m_bActiveSelf) ch.m_gameObject.OnActiveChanged(nowActive);
            }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type r in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                {
                    if (r != null && GetComponent(r) == null) AddComponent(r);
                }
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            AttachComponent(c);
            if (c is Behaviour b && activeInHierarchy && !m_bIsAsset) b.OnHierarchyActive(true);
            return c;
        }
        internal void AttachComponent(Component c)
        {
            c.m_gameObject = this;
            if (c is Transform t)
            {
                Transform old = m_transform;
                t.CopyFrom(old);
                m_components[m_components.IndexOf(old)] = t;
                m_transform = t;
                old.m_bDestroyed = true;
                return;
            }
            m_components.Add(c);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
            {
                if (c.GetType().Name == type) return c;
            }
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() { List<T> l = new List<T>(); GetComponents(l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_components)
            {
                if (c is T t) results.Add(t);
            }
        }
        public Component[] GetComponents(Type type) { return m_transform.GetComponents(type); }

        public T GetComponentInChildren<T>() { return m_transform.GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_transform.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return m_transform.GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive) { return m_transform.GetComponentInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_transform.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_transform.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { m_transform.GetComponentsInChildren(includeInactive, result); }
        public void GetComponentsInChildren<T>(List<T> result) { m_transform.GetComponentsInChildren(false, result); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return m_transform.GetComponentsInChildren(type, includeInactive); }
        public T GetComponentInParent<T>() { return m_transform.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return m_transform.GetComponentInParent(type); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return m_transform.GetComponentsInParent<T>(includeInactive); }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour mb) mb.CallMessage(methodName, value, true);
            }
        }

        // Finds an active GameObject by name, or by path "a/b/c" from a root.
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            string first = name.TrimStart('/');
            int slash = first.IndexOf('/');
            foreach (GameObject go in ms_all.ToArray())
            {
                if (go == null || !go.activeInHierarchy) continue;
                if (slash < 0)
                {
                    if (go.name == first) return go;
                }
                else if (go.m_transform.m_parent == null && go.name == first.Substring(0, slash))
                {
                    Transform t = go.m_transform.Find(first.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (m_bDestroyed) return;
            if (m_transform.m_parent != null) m_transform.m_parent.m_children.Remove(m_transform);
            m_transform.m_parent = null;
            DestroyTree();
        }
        void DestroyTree()
        {
            bool active = activeInHierarchy;
            foreach (Transform ch in m_transform.m_children.ToArray()) ch.m_gameObject.DestroyTree();
            for (int i = m_components.Count - 1; i >= 0; i--)
            {
                if (m_components[i] is Behaviour b) b.OnRemoved(active);
            }
            foreach (Component c in m_components) c.m_bDestroyed = true;
            m_bDestroyed = true;
            ms_all.Remove(this);
        }

        internal override Object CloneObject(Transform parent = null, bool worldPositionStays = false) { return Clone(parent, worldPositionStays, true); }

        // Copies this tree (its serialized component fields, with references inside the tree pointing to the copies).
        internal GameObject Clone(Transform parent, bool worldPositionStays, bool appendCloneToName)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(map);
            if (appendCloneToName) copy.name = name + "(Clone)";
            foreach (KeyValuePair<Object, Object> p in map)
            {
                if (p.Key is Component src) Serialization.CopyFields(src, p.Value, map);
            }
            if (parent != null) copy.m_transform.SetParent(parent, worldPositionStays);
            copy.AwakeTree();
            return copy;
        }
        GameObject CopyTree(Dictionary<Object, Object> map)
        {
            bool asset = ms_bBuildingAsset;
            ms_bBuildingAsset = true;
            GameObject go;
            try
            {
                go = new GameObject(name);
            }
            finally
            {
                ms_bBuildingAsset = asset;
            }
            go.m_bIsAsset = false;
            ms_all.Add(go);
            go.layer = layer;
            go.tag = tag;
            go.m_bActiveSelf = m_bActiveSelf;
            map[this] = go;
            foreach (Component c in m_components)
            {
                Component n = c is Transform ? (c.GetType() == typeof(Transform) ? go.m_transform : (Component)Activator.CreateInstance(c.GetType(), true)) : (Component)Activator.CreateInstance(c.GetType(), true);
                if (n != go.m_transform) go.AttachComponent(n);
                if (c is Transform ct) ((Transform)n).CopyLocal(ct);
                map[c] = n;
            }
            foreach (Transform ch in m_transform.m_children)
            {
                GameObject cc = ch.m_gameObject.CopyTree(map);
                cc.m_transform.m_parent = go.m_transform;
                go.m_transform.m_children.Add(cc.m_transform);
            }
            return go;
        }
        internal void AwakeTree()
        {
            if (activeInHierarchy) OnActiveChanged(true);
        }
    }
}
