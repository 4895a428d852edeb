// Stand-in for UnityEngine.Resources: LoadAll reads the assets under every Assets/**/Resources/<path>/ folder as AssetDatabase does.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        // Every asset of the type in (and below) the folder at path in any Resources folder of the project.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> found = new List<T>();
            foreach (string resources in Directory.GetDirectories(Application.dataPath, "Resources", SearchOption.AllDirectories))
            {
                string folder = Path.Combine(resources, path);
                if (!Directory.Exists(folder)) continue;
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    T asset = UnityEditor.AssetDatabase.LoadAssetAtPath<T>("Assets" + file.Substring(Application.dataPath.Length).Replace('\\', '/'));
                    if (asset != null) found.Add(asset);
                }
            }
            return found.ToArray();
        }
    }
}
