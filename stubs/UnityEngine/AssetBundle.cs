// Stands in for UnityEngine.AssetBundle: a bundle file is a JSON object of its assets by name (ScriptableObject fields or text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        Dictionary<string, string> m_assets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // The bundle, or null (with an error logged) when the file is missing or not a bundle.
        public static AssetBundle LoadFromFile(string path)
        {
            try
            {
                AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
                using (JsonDocument d = JsonDocument.Parse(File.ReadAllText(path)))
                {
                    foreach (JsonProperty p in d.RootElement.EnumerateObject())
                        bundle.m_assets[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
                }
                return bundle;
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is InvalidOperationException || e is UnauthorizedAccessException)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        public Object LoadAsset(string name, Type type)
        {
            string data;
            if (m_assets == null || !m_assets.TryGetValue(name, out data)) return null;
            Object o;
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                o = ScriptableObject.CreateInstance(type);
                JsonUtility.FromJsonOverwrite(data, o);
            }
            else if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(data);
            else return null;
            o.name = Path.GetFileNameWithoutExtension(name);
            return o;
        }

        /// <summary>
        /// The argument is ignored and only the bundle's data is dropped, so later LoadAsset calls
        /// return null; with true, Unity also destroys the objects already loaded from the bundle,
        /// which stay alive here.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { m_assets = null; }
    }
}
