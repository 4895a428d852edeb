// Stand-in for UnityEngine.Object: names, instancing, destroying (at the end of the frame) and the engine's null test.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        static int ms_nNextID;
        static readonly List<KeyValuePair<Object, float>> ms_pendingDestroys = new List<KeyValuePair<Object, float>>();

        int m_nID = ++ms_nNextID;
        string m_strName = "";
        internal bool m_bDestroyed;

        public virtual string name { get { return m_strName; } set { m_strName = value ?? ""; } }

        public int GetInstanceID() { return m_nID; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            ms_pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// The allowDestroyingAssets flag is ignored here, while the engine refuses to destroy
        /// assets unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (obj == null) return;
            obj.DestroyNow();
        }
        /// <summary>
        /// This does nothing here, while the engine marks the object to survive scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T Instantiate<T>(T original) where T : Object { return (T)original.CloneObject(); }
        public static Object Instantiate(Object original) { return original.CloneObject(); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Instantiate(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)original.CloneObject(parent, worldPositionStays);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T o = (T)original.CloneObject();
            Transform t = o is GameObject go ? go.transform : (o as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T o = Instantiate(original, parent, false);
            Transform t = o is GameObject go ? go.transform : (o as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }

        // Runs the destroys asked for until now (the frame loop calls it at the end of each frame).
        internal static void FlushDestroys(bool all)
        {
            for (int i = 0; i < ms_pendingDestroys.Count;)
            {
                KeyValuePair<Object, float> p = ms_pendingDestroys[i];
                if (!all && p.Value > Time.time) { i++; continue; }
                ms_pendingDestroys.RemoveAt(i);
                if (p.Key != null) p.Key.DestroyNow();
            }
        }
        internal static void ClearPendingDestroys() { ms_pendingDestroys.Clear(); }

        internal virtual void DestroyNow() { m_bDestroyed = true; }
        /// <summary>
        /// MemberwiseClone keeps the name unchanged, so clones here lack the " (Clone)" suffix the
        /// engine adds to instantiated objects.
        /// </summary>
        internal virtual Object CloneObject(Transform parent = null, bool worldPositionStays = false)
        {
            Object o = (Object)MemberwiseClone();
            o.m_nID = ++ms_nNextID;
            o.m_bDestroyed = false;
            return o;
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_bDestroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object u ? this == u : (o == null && IsNull(this)); }
        public override int GetHashCode() { return m_nID; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }

}
