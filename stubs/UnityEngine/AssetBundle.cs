// Stands in for UnityEngine.AssetBundle: a bundle file is a zip archive whose entries are the assets by name
// (a ScriptableObject as JSON of its serialized fields, anything else as a TextAsset of the entry's bytes).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        Dictionary<string, byte[]> m_assets = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        // The bundle, or null (with an error logged) when the file is missing or not a bundle.
        public static AssetBundle LoadFromFile(string path)
        {
            try
            {
                AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        using (Stream s = e.Open())
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            bundle.m_assets[e.FullName] = ms.ToArray();
                        }
                    }
                }
                return bundle;
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        public Object LoadAsset(string name, Type type)
        {
            byte[] data;
            if (m_assets == null || !m_assets.TryGetValue(name, out data)) return null;
            Object o;
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                o = ScriptableObject.CreateInstance(type);
                JsonUtility.FromJsonOverwrite(System.Text.Encoding.UTF8.GetString(data), o);
            }
            else if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(data);
            else return null;
            o.name = Path.GetFileNameWithoutExtension(name);
            return o;
        }

        public void Unload(bool unloadAllLoadedObjects) { m_assets = null; }
    }
}
