// Stand-in for UnityEngine.JsonUtility: JSON over public and [SerializeField] fields.
using System;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) { return ToJson(obj, false); }
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = prettyPrint, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                {
                    if (obj is Object) Serialization.WriteFields(w, obj);
                    else Serialization.Write(w, obj, obj.GetType());
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            using (JsonDocument d = JsonDocument.Parse(json)) return Serialization.Read(d.RootElement, type, null);
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json)) return;
            using (JsonDocument d = JsonDocument.Parse(json)) Serialization.ReadInto(d.RootElement, objectToOverwrite, null);
        }
    }
}
