using UnityEngine;

namespace cs
{
    /// <summary>
    /// The font settings TextGenerator lays text out with: UI Text's settings plus the spacing
    /// added between glyphs.
    /// </summary>
    [System.Serializable]
    public class TextData
    {
        public Font font;
        public int fontSize = 14;
        public FontStyle fontStyle = FontStyle.Normal;
        public bool richText = true;
        public float wordSpacing = 0.0f;
        public float lineSpacing = 1.0f;
        public TextAnchor alignment = TextAnchor.UpperLeft;
        public HorizontalWrapMode horizontalOverflow = HorizontalWrapMode.Wrap;
        public VerticalWrapMode verticalOverflow = VerticalWrapMode.Truncate;
    }
}
