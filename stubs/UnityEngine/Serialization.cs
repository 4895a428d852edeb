// Stand-in only: the engine's field serialization (public and [SerializeField] fields) shared by Instantiate,
// JsonUtility and the asset reader.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    internal static class Serialization
    {
        static readonly Dictionary<Type, FieldInfo[]> ms_fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Dictionary<string, Type> ms_types = new Dictionary<string, Type>();

        internal static FieldInfo[] Fields(Type type)
        {
            if (ms_fields.TryGetValue(type, out FieldInfo[] r)) return r;
            List<FieldInfo> l = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly && !t.IsValueType;
                List<FieldInfo> own = new List<FieldInfo>();
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (((f.IsPublic && !engine) || f.IsDefined(typeof(SerializeField), false)) && Serializable(f.FieldType)) own.Add(f);
                }
                l.InsertRange(0, own);
            }
            r = l.ToArray();
            ms_fields[type] = r;
            return r;
        }

        internal static Type FindType(string name)
        {
            if (ms_types.TryGetValue(name, out Type t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name);
                if (t != null) break;
            }
            ms_types[name] = t;
            return t;
        }

        static Type ElementType(Type t)
        {
            if (t.IsArray) return t.GetElementType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return t.GetGenericArguments()[0];
            return null;
        }
        // What the engine serializes: plain values, engine types (AnimationCurve ...), objects, [Serializable]
        // types of the game, and arrays/lists of those.
        static bool Serializable(Type t)
        {
            Type et = ElementType(t);
            if (et != null) return ElementType(et) == null && Serializable(et);
            if (IsPlain(t) || t.Assembly == typeof(Object).Assembly || typeof(Object).IsAssignableFrom(t)) return true;
            return t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");
        }
        static bool IsPlain(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal); }
        internal static object NewInstance(Type t)
        {
            if (t.IsValueType) return Activator.CreateInstance(t);
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
        }

        // Copies the serialized fields; references to objects in the map point to their copies.
        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), f.FieldType, map));
        }
        static object CopyValue(object v, Type t, Dictionary<Object, Object> map)
        {
            if (v == null || IsPlain(t)) return v;
            if (v is Object o) return map != null && map.TryGetValue(o, out Object c) ? c : o;
            Type et = ElementType(t);
            if (et != null)
            {
                IList src = (IList)v;
                IList dst = t.IsArray ? Array.CreateInstance(et, src.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < src.Count; i++)
                {
                    object e = CopyValue(src[i], et, map);
                    if (t.IsArray) dst[i] = e; else dst.Add(e);
                }
                return dst;
            }
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return v;
            if (typeof(Delegate).IsAssignableFrom(t) || t == typeof(object)) return v;
            object n = NewInstance(v.GetType());
            CopyFields(v, n, map);
            return n;
        }

        internal static void Write(Utf8JsonWriter w, object v, Type t)
        {
            if (t == typeof(string)) { w.WriteStringValue((string)v ?? ""); return; }
            if (t == typeof(bool)) { w.WriteBooleanValue((bool)v); return; }
            if (t.IsEnum) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (t == typeof(float)) { w.WriteNumberValue((float)v); return; }
            if (t == typeof(double)) { w.WriteNumberValue((double)v); return; }
            if (t.IsPrimitive) { w.WriteNumberValue(Convert.ToDecimal(v)); return; }
            if (typeof(Object).IsAssignableFrom(t))
            {
                w.WriteStartObject();
                w.WriteNumber("instanceID", v is Object o && o != null ? o.GetInstanceID() : 0);
                w.WriteEndObject();
                return;
            }
            Type et = ElementType(t);
            if (et != null)
            {
                w.WriteStartArray();
                if (v != null) foreach (object e in (IList)v) Write(w, e, et);
                w.WriteEndArray();
                return;
            }
            // Unity stops nesting serializable classes at a depth of ten and warns. Here a class
            // whose field has its own type, left null, keeps creating and writing new instances
            // with no limit.
            WriteFields(w, v ?? NewInstance(t));
        }

        // An object of the serialized fields (a MonoBehaviour or ScriptableObject given to JsonUtility too).
        internal static void WriteFields(Utf8JsonWriter w, object v)
        {
            w.WriteStartObject();
            foreach (FieldInfo f in Fields(v.GetType()))
            {
                w.WritePropertyName(f.Name);
                Write(w, f.GetValue(v), f.FieldType);
            }
            w.WriteEndObject();
        }

        // Sets the serialized fields named in a JSON object; resolve turns object references into objects.
        internal static void ReadInto(JsonElement e, object target, Func<JsonElement, Type, object> resolve)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                if (e.TryGetProperty(f.Name, out JsonElement p)) f.SetValue(target, Read(p, f.FieldType, resolve));
            }
        }

        internal static object Read(JsonElement e, Type t, Func<JsonElement, Type, object> resolve)
        {
            if (typeof(Object).IsAssignableFrom(t)) return resolve != null && e.ValueKind == JsonValueKind.Object ? resolve(e, t) : null;
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t == typeof(bool)) return e.ValueKind == JsonValueKind.Number ? e.GetDouble() != 0 : e.GetBoolean();
            if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString()) : Enum.ToObject(t, e.GetInt64());
            if (t.IsPrimitive || t == typeof(decimal))
            {
                double d = e.ValueKind == JsonValueKind.String ? double.Parse(e.GetString(), CultureInfo.InvariantCulture) : e.GetDouble();
                return Convert.ChangeType(d, t, CultureInfo.InvariantCulture);
            }
            Type et = ElementType(t);
            if (et != null)
            {
                List<object> items = new List<object>();
                foreach (JsonElement x in e.EnumerateArray()) items.Add(Read(x, et, resolve));
                IList dst = t.IsArray ? Array.CreateInstance(et, items.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < items.Count; i++)
                {
                    if (t.IsArray) dst[i] = items[i]; else dst.Add(items[i]);
                }
                return dst;
            }
            object n = NewInstance(t);
            ReadInto(e, n, resolve);
            return n;
        }

        // Calls a parameterless engine message on any object (ScriptableObject Awake/OnEnable ...).
        internal static void Call(object target, string method)
        {
            for (Type t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                try
                {
                    m.Invoke(target, null);
                }
                catch (TargetInvocationException ex)
                {
                    FrameLoop.ReportException(ex.InnerException ?? ex);
                }
                return;
            }
        }
    }
}
