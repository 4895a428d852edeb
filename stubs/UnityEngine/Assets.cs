// Stand-in for the engine's asset types: text, ScriptableObject, and blank textures, sprites, materials and shaders.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        readonly byte[] m_bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }

        public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
        public byte[] bytes { get { return m_bytes; } }
        public override string ToString() { return text; }
    }

    public partial class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject o = (ScriptableObject)Activator.CreateInstance(type, true);
            o.name = "";
            Serialization.Call(o, "Awake");
            Serialization.Call(o, "OnEnable");
            return o;
        }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(string className) { return CreateInstance(Serialization.FindType(className)); }

        internal override void DestroyNow()
        {
            if (m_bDestroyed) return;
            Serialization.Call(this, "OnDisable");
            Serialization.Call(this, "OnDestroy");
            base.DestroyNow();
        }
        internal override Object CloneObject(Transform parent = null, bool worldPositionStays = false)
        {
            ScriptableObject o = (ScriptableObject)Activator.CreateInstance(GetType(), true);
            Serialization.CopyFields(this, o, null);
            o.name = name + "(Clone)";
            Serialization.Call(o, "Awake");
            Serialization.Call(o, "OnEnable");
            return o;
        }
    }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        /// <summary>
        /// Each call makes a new blank texture in this stub, where Unity returns one shared
        /// built-in white texture.
        /// </summary>
        public static Texture2D whiteTexture { get { return new Texture2D(4, 4); } }
        /// <summary>
        /// Does nothing here; Unity uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
        }
    }

    public partial class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader in this stub, where Unity returns null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public partial class Material : Object
    {
        readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            foreach (KeyValuePair<string, object> p in source.m_values) m_values[p.Key] = p.Value;
        }

        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        T Get<T>(string key) { return m_values.TryGetValue(key, out object v) && v is T t ? t : default(T); }
        public float GetFloat(string key) { return Get<float>(key); }
        public void SetFloat(string key, float value) { m_values[key] = value; }
        public int GetInt(string key) { return Get<int>(key); }
        public void SetInt(string key, int value) { m_values[key] = value; }
        public Color GetColor(string key) { return m_values.ContainsKey(key) ? Get<Color>(key) : Color.white; }
        public void SetColor(string key, Color value) { m_values[key] = value; }
        public Vector4 GetVector(string key) { return Get<Vector4>(key); }
        public Texture GetTexture(string key) { return Get<Texture>(key); }
        public void SetTexture(string key, Texture value) { m_values[key] = value; }
        /// <summary>
        /// Only the Vector2 is stored under key + "_ST", so GetVector on that key gives zero; Unity
        /// puts the scale in x and y of a Vector4 there and keeps the offset in z and w.
        /// </summary>
        public void SetTextureScale(string key, Vector2 value) { m_values[key + "_ST"] = value; }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (KeyValuePair<string, object> p in mat.m_values) m_values[p.Key] = p.Value; }
    }
}
