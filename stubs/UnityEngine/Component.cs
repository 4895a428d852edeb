// Stand-in for UnityEngine.Component: a part of a GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject != null ? m_gameObject.m_transform : null; } }
        public override string name { get { return m_gameObject != null ? m_gameObject.name : base.name; } set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        /// <summary>
        /// Any string is simply compared here; Unity reports an error when the tag has not been
        /// defined in the project.
        /// </summary>
        public bool CompareTag(string t) { return m_gameObject.tag == t; }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public bool TryGetComponent<T>(out T component) { return m_gameObject.TryGetComponent(out component); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_gameObject.GetComponents(results); }
        public Component[] GetComponents(Type type)
        {
            List<Component> l = new List<Component>();
            foreach (Component c in m_gameObject.m_components)
            {
                if (type.IsInstanceOfType(c)) l.Add(c);
            }
            return l.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> l = new List<Component>();
            Collect(transform, type, includeInactive, l, true);
            return l.Count > 0 ? l[0] : null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> l = new List<T>(); GetComponentsInChildren(includeInactive, l); return l.ToArray(); }
        public void GetComponentsInChildren<T>(List<T> result) { GetComponentsInChildren(false, result); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            List<Component> l = new List<Component>();
            Collect(transform, typeof(T), includeInactive, l, false);
            foreach (Component c in l) result.Add((T)(object)c);
        }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> l = new List<Component>();
            Collect(transform, type, includeInactive, l, false);
            return l.ToArray();
        }
        static void Collect(Transform t, Type type, bool includeInactive, List<Component> l, bool firstOnly)
        {
            if (!includeInactive && !t.m_gameObject.activeInHierarchy) return;
            foreach (Component c in t.m_gameObject.m_components)
            {
                if (type.IsInstanceOfType(c)) { l.Add(c); if (firstOnly) return; }
            }
            foreach (Transform ch in t.m_children)
            {
                Collect(ch, type, includeInactive, l, firstOnly);
                if (firstOnly && l.Count > 0) return;
            }
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transform; t != null; t = t.m_parent)
            {
                if (!t.m_gameObject.activeInHierarchy) continue;
                Component c = t.m_gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> l = new List<T>();
            for (Transform t = transform; t != null; t = t.m_parent)
            {
                if (!includeInactive && !t.m_gameObject.activeInHierarchy) continue;
                foreach (Component c in t.m_gameObject.m_components)
                {
                    if (c is T x) l.Add(x);
                }
            }
            return l.ToArray();
        }

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }

        internal override void DestroyNow()
        {
            // A Transform is silently left in place here; Unity logs an error instead, saying the
            // Transform cannot be destroyed and Destroy should be called on the GameObject.
            if (m_bDestroyed || this is Transform) return;
            bool active = m_gameObject != null && m_gameObject.activeInHierarchy;
            if (this is Behaviour b) b.OnRemoved(active);
            if (m_gameObject != null) m_gameObject.m_components.Remove(this);
            m_bDestroyed = true;
        }
        internal override Object CloneObject(Transform parent = null, bool worldPositionStays = false)
        {
            GameObject copy = m_gameObject.Clone(parent, worldPositionStays, true);
            return copy.m_components[m_gameObject.m_components.IndexOf(this)];
        }
    }
}
