// Stand-in for UnityEditor.AssetDatabase (loading by asset path "Assets/..."): reads plain files under the project.
// Text and .bytes -> TextAsset; .asset -> ScriptableObject from JSON of its serialized fields; .prefab -> a GameObject
// tree from JSON {"name","active","layer","tag","components":[{"type":..., field or property: value}],"children":[...]}
// where {"$ref":"child/path","$type":"Component type"} points inside the prefab and {"$asset":"Assets/..."} at another
// asset; images -> blank Texture2D/Sprite; audio -> blank AudioClip; fonts -> Font.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor
{
    public static class AssetDatabase
    {
        /// <summary>
        /// The key pairs a path with the asked type, so a prefab asked as GameObject and again as
        /// one of its components is built as two separate trees, unlike Unity, where loads of one
        /// asset share the same object.
        /// </summary>
        static readonly Dictionary<string, Object> ms_cache = new Dictionary<string, Object>();
        static readonly HashSet<string> ms_images = new HashSet<string> { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".gif", ".exr" };
        static readonly HashSet<string> ms_audio = new HashSet<string> { ".wav", ".mp3", ".ogg", ".aif", ".aiff" };

        static AssetDatabase() { FrameLoop.onReset += ms_cache.Clear; }

        static string FullPath(string assetPath) { return Path.GetDirectoryName(Application.dataPath) + "/" + assetPath; }

        public static T LoadAssetAtPath<T>(string assetPath) where T : Object { return (T)LoadAssetAtPath(assetPath, typeof(T)); }

        // The asset at that path as the asked type, or null when there is none.
        public static Object LoadAssetAtPath(string assetPath, Type type)
        {
            string full = FullPath(assetPath);
            if (!File.Exists(full)) return null;
            string key = assetPath + "|" + type.FullName;
            if (ms_cache.TryGetValue(key, out Object o) && o != null) return o;
            o = Read(full, assetPath, type);
            if (o != null && !type.IsInstanceOfType(o)) o = o is GameObject go && typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
            if (o != null) ms_cache[key] = o;
            return o;
        }

        static Object Read(string full, string assetPath, Type type)
        {
            string ext = Path.GetExtension(full).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(full);
            Object o;
            if (ext == ".prefab") o = ReadPrefab(full);
            else if (ext == ".asset") o = ReadScriptable(full, type);
            else if (ms_images.Contains(ext))
            {
                // The image is never read: every image becomes a blank 4x4 texture, and a Sprite
                // wraps it at 100 pixels per unit, where Unity uses the imported pixels, size and
                // sprite settings.
                Texture2D tex = new Texture2D(4, 4) { name = name };
                o = type == typeof(Sprite) ? Sprite.Create(tex, new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f)) : tex;
            }
            else if (ms_audio.Contains(ext)) o = new AudioClip();
            else if (ext == ".mat") o = new Material((Shader)null);
            else if (ext == ".ttf" || ext == ".otf" || ext == ".fontsettings") o = new Font(name);
            else if (ext == ".unity" || ext == ".meta") o = null;
            else o = new TextAsset(File.ReadAllBytes(full));
            if (o != null && !(o is GameObject)) o.name = name;
            return o;
        }

        static Object ReadScriptable(string full, Type type)
        {
            using (JsonDocument d = JsonDocument.Parse(File.ReadAllText(full)))
            {
                JsonElement root = d.RootElement;
                if (root.TryGetProperty("$type", out JsonElement t)) type = Serialization.FindType(t.GetString()) ?? type;
                if (!typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract) return null;
                ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
                Serialization.ReadInto(root, so, ResolveAsset);
                Serialization.Call(so, "Awake");
                Serialization.Call(so, "OnEnable");
                return so;
            }
        }

        static object ResolveAsset(JsonElement e, Type t)
        {
            return e.TryGetProperty("$asset", out JsonElement a) ? LoadAssetAtPath(a.GetString(), t) : null;
        }

        static GameObject ReadPrefab(string full)
        {
            bool was = GameObject.ms_bBuildingAsset;
            GameObject.ms_bBuildingAsset = true;
            try
            {
                using (JsonDocument d = JsonDocument.Parse(File.ReadAllText(full)))
                {
                    List<KeyValuePair<Component, JsonElement>> fields = new List<KeyValuePair<Component, JsonElement>>();
                    GameObject root = Build(d.RootElement, null, fields);
                    Func<JsonElement, Type, object> resolve = (e, t) =>
                    {
                        if (!e.TryGetProperty("$ref", out JsonElement r)) return ResolveAsset(e, t);
                        Transform tr = root.transform.Find(r.GetString());
                        if (tr == null) return null;
                        if (e.TryGetProperty("$type", out JsonElement ct)) t = Serialization.FindType(ct.GetString()) ?? t;
                        return t == typeof(GameObject) || t == typeof(Object) ? tr.gameObject : (object)tr.GetComponent(t);
                    };
                    foreach (KeyValuePair<Component, JsonElement> p in fields) SetMembers(p.Key, p.Value, resolve);
                    return root;
                }
            }
            finally
            {
                GameObject.ms_bBuildingAsset = was;
            }
        }

        static GameObject Build(JsonElement e, Transform parent, List<KeyValuePair<Component, JsonElement>> fields)
        {
            GameObject go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject");
            if (e.TryGetProperty("active", out JsonElement a)) go.m_bActiveSelf = a.GetBoolean();
            if (e.TryGetProperty("layer", out JsonElement l)) go.layer = l.GetInt32();
            if (e.TryGetProperty("tag", out JsonElement tg)) go.tag = tg.GetString();
            if (parent != null) go.transform.SetParent(parent, false);
            if (e.TryGetProperty("components", out JsonElement cs))
            {
                foreach (JsonElement c in cs.EnumerateArray())
                {
                    string tn = c.GetProperty("type").GetString();
                    Type t = Serialization.FindType(tn) ?? throw new InvalidDataException("Unknown component type " + tn);
                    Component comp = t == typeof(Transform) ? go.transform : (go.GetComponent(t) ?? go.AddComponent(t));
                    fields.Add(new KeyValuePair<Component, JsonElement>(comp, c));
                }
            }
            if (e.TryGetProperty("children", out JsonElement ch))
            {
                foreach (JsonElement c in ch.EnumerateArray()) Build(c, go.transform, fields);
            }
            return go;
        }

        // Sets each named field (any visibility) or else writable property.
        static void SetMembers(object target, JsonElement e, Func<JsonElement, Type, object> resolve)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (JsonProperty p in e.EnumerateObject())
            {
                if (p.Name == "type") continue;
                FieldInfo f = null;
                for (Type t = target.GetType(); t != null && f == null; t = t.BaseType) f = t.GetField(p.Name, all | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, Serialization.Read(p.Value, f.FieldType, resolve)); continue; }
                PropertyInfo pi = target.GetType().GetProperty(p.Name, all);
                if (pi == null || !pi.CanWrite) throw new InvalidDataException("No member " + p.Name + " on " + target.GetType());
                pi.SetValue(target, Serialization.Read(p.Value, pi.PropertyType, resolve));
            }
        }
    }
}
