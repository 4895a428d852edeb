// Stand-in for UnityEngine.Font, CharacterInfo, the text enums, UIVertex and Mesh: plain deterministic glyph metrics in a glyph atlas.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int minX;
        public int maxX;
        public int minY;
        public int maxY;
        public int advance;
        public Vector2 uvBottomLeft;
        public Vector2 uvBottomRight;
        public Vector2 uvTopRight;
        public Vector2 uvTopLeft;
    }

    // Glyphs: a box 0..size tall; wide (CJK) characters are size wide, others size/2 (bold +1), space has no box.
    // Requested glyphs take cells of a square atlas; when it is full the atlas grows, every uv moves and textureRebuilt is raised.
    public class Font : Object
    {
        public static event Action<Font> textureRebuilt;

        readonly Dictionary<long, int> m_cells = new Dictionary<long, int>();
        int m_nSide = 16;

        public Font() : this("Arial") { }
        public Font(string name) { this.name = name; material = new Material(Shader.Find("UI/Default")) { mainTexture = new Texture2D(256, 256) }; }

        public Material material { get; set; }
        public int fontSize { get; set; } = 14;
        /// <summary>
        /// Always true in this stub; Unity reports whether the font was imported as dynamic.
        /// </summary>
        public bool dynamic { get { return true; } }
        public int lineHeight { get { return fontSize; } }

        /// <summary>
        /// Any character from space upward counts as present here; Unity checks the font's own
        /// glyphs.
        /// </summary>
        public bool HasCharacter(char c) { return c >= ' '; }

        static long Key(char c, int size, FontStyle style) { return ((long)size << 24) | ((long)style << 16) | c; }

        public void RequestCharactersInTexture(string characters) { RequestCharactersInTexture(characters, 0, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size) { RequestCharactersInTexture(characters, size, FontStyle.Normal); }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            if (size <= 0) size = fontSize;
            bool grown = false;
            foreach (char c in characters)
            {
                if (!HasCharacter(c) || m_cells.ContainsKey(Key(c, size, style))) continue;
                if (m_cells.Count == m_nSide * m_nSide) { m_nSide *= 2; grown = true; }
                m_cells[Key(c, size, style)] = m_cells.Count;
            }
            if (grown)
            {
                material.mainTexture = new Texture2D(m_nSide * 16, m_nSide * 16);
                if (textureRebuilt != null) textureRebuilt(this);
            }
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 0, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo();
            if (size <= 0) size = fontSize;
            if (!m_cells.TryGetValue(Key(ch, size, style), out int cell)) return false;
            int w = ch >= '\u2E80' ? size : (size + 1) / 2 + ((style & FontStyle.Bold) != 0 ? 1 : 0);
            info.index = ch;
            info.size = size;
            info.style = style;
            info.advance = w;
            if (ch != ' ')
            {
                info.maxX = w;
                info.maxY = size;
            }
            float u = 1f / m_nSide;
            Vector2 bl = new Vector2(cell % m_nSide * u, cell / m_nSide * u);
            info.uvBottomLeft = bl;
            info.uvBottomRight = bl + new Vector2(u, 0f);
            info.uvTopRight = bl + new Vector2(u, u);
            info.uvTopLeft = bl + new Vector2(0f, u);
            return true;
        }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Color32 color;
        public Vector2 uv0;
        public Vector2 uv1;

    }

    public class Mesh : Object
    {
        /// <summary>
        /// These plain fields keep the caller's arrays as they are; Unity's mesh properties copy
        /// the arrays both ways.
        /// </summary>
        public Vector3[] vertices = new Vector3[0];
        public Color32[] colors32 = new Color32[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];

        public int vertexCount { get { return vertices.Length; } }
        public Color[] colors { get { return Array.ConvertAll(colors32, c => (Color)c); } }
        public void Clear() { vertices = new Vector3[0]; colors32 = new Color32[0]; uv = new Vector2[0]; triangles = new int[0]; }
    }
}
