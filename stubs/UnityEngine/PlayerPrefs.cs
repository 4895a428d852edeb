// Stand-in for UnityEngine.PlayerPrefs: key/value pairs kept in a JSON file under persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> ms_values;

        static string FilePath { get { return Application.persistentDataPath + "/PlayerPrefs.json"; } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (ms_values == null)
                {
                    ms_values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return ms_values;
            }
        }

        internal static void Reload() { ms_values = null; }

        /// <summary>
        /// Each set writes the whole JSON file at once. Unity keeps changes in memory and writes
        /// them to disk on Save or when the application quits.
        /// </summary>
        static void Set(string key, string value) { Values[key] = value; Save(); }
        static bool TryGet(string key, out string v) { return Values.TryGetValue(key, out v); }

        public static void SetInt(string key, int value) { Set(key, "i" + value); }
        public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, "s" + value); }
        public static int GetInt(string key, int defaultValue = 0)
        {
            return TryGet(key, out string v) && v[0] == 'i' ? int.Parse(v.Substring(1)) : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return TryGet(key, out string v) && v[0] == 'f' ? float.Parse(v.Substring(1), System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
        }
        public static string GetString(string key, string defaultValue = "")
        {
            return TryGet(key, out string v) && v[0] == 's' ? v.Substring(1) : defaultValue;
        }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}
