/*
 * Lays text out into a UI mesh with one quad per drawn character. It has two paths: plain text
 * measured straight from the font, and rich text whose "<c=…>", "</c>", "<s=…>" and "</s>" tags
 * are first stripped into per-character RichTextInfo records by ParseText. Setting text marks it
 * dirty. GenerateRichTextMesh calls TryParseText, which reparses only while dirty. Both Generate
 * methods run the same steps: break into lines within the owner's RectTransform, compute per-line
 * alignment offsets, then emit quads through a static VertexHelper and fill the given mesh. The
 * preferred width and height come out of that pass and are read afterwards through the two
 * getters.
 */
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace cs
{
    public class TextGenerator
    {
        /// <summary>
        /// Maps a tag prefix to its handler. Keys for tags with a value end at '=' ("&lt;c="), and
        /// keys for closing tags end at '&gt;' ("&lt;/c&gt;"). ParseText cuts the key from the text
        /// the same way, so "&lt;c=red&gt;" looks up "&lt;c=". A bare "&lt;c&gt;" matches no key.
        /// </summary>
        private static Dictionary<string, Parse> ms_parseFuncs = new Dictionary<string, Parse>();
        private static string ms_closeTag = ">";
        private static string ms_equalTag = "=";
        /// <summary>
        /// A char rather than a string, because ParseText compares it against single characters
        /// while scanning.
        /// </summary>
        private static char ms_startTag = '<';

        /// <summary>
        /// One VertexHelper shared by all instances. Both Generate methods clear it first and copy
        /// it into the mesh last, so it holds only the quads of the call in progress.
        /// </summary>
        private static readonly VertexHelper ms_vertexHelper = new VertexHelper();
        /// <summary>
        /// Scratch corners for one glyph quad, in the order top-left, bottom-left, bottom-right,
        /// top-right. The uv0 values are written in the same order.
        /// </summary>
        private static readonly UIVertex[] ms_tempVerts = new UIVertex[4];
        /// <summary>
        /// Scratch struct that is copied into the line lists. Its offset fields still hold old
        /// values when a line is added; the alignment switch overwrites them.
        /// </summary>
        private static LineInfo ms_tempLineInfo = new LineInfo();
        /// <summary>
        /// Receives glyph metrics from the font. When a glyph is missing, the measuring pass in
        /// GenerateTextMesh writes only the five box fields into it, while the drawing pass first
        /// replaces it with a fresh struct.
        /// </summary>
        private static CharacterInfo ms_characterInfo = new CharacterInfo();

        /// <summary>
        /// Holds one record per character left after tags are removed, in text order. It is created
        /// on the first parse and refilled in place afterwards, and layout stores each character's
        /// line number on it.
        /// </summary>
        private List<RichTextInfo> m_richTextInfos = null;
        /// <summary>
        /// Set by whichever Generate method ran last, and read back through GetPreferredWidth and
        /// GetPreferredHeight.
        /// </summary>
        private float m_fPreferredWidth = 0.0f;
        private float m_fPreferredHeight = 0.0f;
        /// <summary>
        /// Starts true so that the first rich-text generation parses the text.
        /// </summary>
        private bool m_bTextDirty = true;
        private string m_text = string.Empty;

        /// <summary>
        /// Font, size, spacing, wrap, overflow and alignment settings. Every method except the text
        /// property dereferences it without a null check, so it must be set first.
        /// </summary>
        public TextData textData { get; set; }
        public string text { // 文本
            get {
                return m_text;
            }
            set {         
                // Assigning an equal string leaves the dirty flag alone, so setting the same text
                // every frame does not force a reparse.
                if (m_text != value) {
                    m_text = value;
                    m_bTextDirty = true;
                }
            }
        }

        /// <summary>
        /// Measurements for one laid-out line. Width and height come from the measuring loop, and
        /// the offsets come from the alignment switch. A negative lineOffsetY moves the whole line
        /// down.
        /// </summary>
        private struct LineInfo
        {
            public float lineHeight;
            public float lineWidth;
            public float lineOffsetX;
            public float lineOffsetY;
        }

        /// <summary>
        /// Tag handler. a_strValue is the text between '=' and '&gt;', or empty for a closing tag.
        /// a_info is the running state that later characters copy, so changes to it apply from the
        /// tag onward. A non-empty a_insertAfter is spliced into the text where the tag was.
        /// </summary>
        private delegate void Parse(string a_strValue, RichTextInfo a_info, ref string a_insertAfter, TextGenerator a_obj);

        static TextGenerator()
        {
            ms_parseFuncs.Add(ms_startTag + "c" + ms_equalTag, _ParseColorBegin);
            ms_parseFuncs.Add(ms_startTag + "/c" + ms_closeTag, _ParseColorEnd);
            ms_parseFuncs.Add(ms_startTag + "s" + ms_equalTag, _ParseSizeBegin);
            ms_parseFuncs.Add(ms_startTag + "/s" + ms_closeTag, _ParseSizeEnd);
        }

        /// <summary>
        /// Clears the list first, so afterwards it contains exactly one entry: the font from
        /// textData.
        /// </summary>
        public void GetAllFonts(List<Font> a_arrFonts)
        {
            a_arrFonts.Clear();
            a_arrFonts.Add(textData.font);
        }

        public void Invalidate()
        {

        }

        /// <summary>
        /// Parsing runs only when the text was never parsed or has changed since the last parse,
        /// and rich text is on. If richText is off, the text stays dirty, so it is parsed once rich
        /// text is enabled.
        /// </summary>
        public void TryParseText()
        {
            if (m_bTextDirty && textData.richText)
            {
                // The list is allocated once and reused, because ParseText clears it before
                // filling it.
                if (m_richTextInfos == null)
                {
                    m_richTextInfos = new List<RichTextInfo>();
                }
                // The stripped string returned here is discarded; only the records in
                // m_richTextInfos are kept.
                ParseText(text, m_richTextInfos);
                m_bTextDirty = false;
            }
        }

        /// <summary>
        /// Strips recognised tags from a_text and returns the result. a_infos gets one record per
        /// remaining character, each a snapshot of the tag state in force at that character. Trace
        /// of "a&lt;c=red&gt;b&lt;/c&gt;": 'a' gets a default record. At i=1 the key is "&lt;c="
        /// and the value is "red"; the tag is removed and i is revisited, so 'b' gets the color
        /// state. "&lt;/c&gt;" then clears that state, and the result is "ab" with two records.
        /// </summary>
        public string ParseText(string a_text, List<RichTextInfo> a_infos)
        {
            a_infos.Clear();

            // Running state that tag handlers edit. Every record added below is built from it.
            RichTextInfo tTempInfo = new RichTextInfo();
            tTempInfo.textData = textData;

            for (int i = 0; i < a_text.Length; i++)
            {
                bool tbModify = false;

                // With rich text off, '<' is kept as an ordinary character.
                if (textData.richText && a_text[i] == ms_startTag)
                {
                    // A '<' with no later '>' fails this search and is kept as text.
                    int tnCloseIndex = a_text.IndexOf(ms_closeTag, i);
                    if (tnCloseIndex > 0)
                    {
                        // Searches only between the '<' and the first '>', so an '=' after the tag
                        // is ignored. In "</c>" none is found, so the key runs to '>'.
                        int tnEqualIndex = a_text.IndexOf(ms_equalTag, i, tnCloseIndex - i);
                        // The key ends at the '=' when the tag has one, otherwise at the '>'. For
                        // "<s=12>" at i=0, the key end is 2 and the value is "12".
                        int tnKeyEndIndex = (tnEqualIndex > -1 && tnCloseIndex > -1) ? Mathf.Min(tnEqualIndex, tnCloseIndex) : tnCloseIndex;

                        string tstrKey = a_text.Substring(i, tnKeyEndIndex - i + 1);
                        string tstrValue = (tnEqualIndex > -1) ? a_text.Substring(tnEqualIndex + 1, tnCloseIndex - tnEqualIndex - 1): string.Empty;
                        string tstrInsert = string.Empty;

                        Parse tParse = null;

                        // An unknown tag is not removed; its '<' falls through and is recorded
                        // like any other character.
                        ms_parseFuncs.TryGetValue(tstrKey, out tParse);
                        if (tParse != null)
                        {
                            tParse(tstrValue, tTempInfo, ref tstrInsert, this);

                            // Removes the whole tag including '>'. The character now at i may be
                            // another tag, as in "<c=a><s=2>x", and the i-- below sends the loop
                            // back to it.
                            a_text = a_text.Remove(i, tnCloseIndex + 1 - i);
                            if (!string.IsNullOrEmpty(tstrInsert))
                            {
                                a_text = a_text.Insert(i, tstrInsert);
                            }

                            tbModify = true;
                        }
                    }
                }

                // Keeps a_infos indexed like the text. When i is revisited after a tag removal,
                // the record already at i is refreshed with the new state instead of a second
                // record being added.
                if (a_infos.Count - 1 == i)
                {
                    a_infos[i].CopyFrom(tTempInfo);
                }
                else if (i < a_text.Length)
                {
                    a_infos.Add(new RichTextInfo(tTempInfo));
                }

                if (tbModify)
                {
                    // Offsets the loop's i++ so that position i is scanned again.
                    i--;
                }
                else
                {
                    // Reached only for a real character. The per-character fields of the running
                    // state are reset after this record has taken them, so they apply to this one
                    // character, while color and size carry on.
                    a_infos[i].character = a_text[i];
                    tTempInfo.delayData = null;
                    tTempInfo.quadData = null;
                    tTempInfo.ev.Clear();
                    tTempInfo.readTime = -1.0f;
                    tTempInfo.quadIndex = -1;
                }
            }

            return a_text;
        }

        /// <summary>
        /// Lays out a_strText as plain text; tags are not parsed here. It first assigns each
        /// character to a line and measures the lines, then aligns the lines within the
        /// RectTransform of a_obj, then emits quads for the lines up to the last one that fits the
        /// height.
        /// </summary>
        public void GenerateTextMesh(string a_strText, GameObject a_obj, Mesh a_workMesh)
        {
            m_fPreferredWidth = 0.0f;
            m_fPreferredHeight = 0.0f;

            ms_vertexHelper.Clear();

            RectTransform tRectTrans = a_obj.GetComponent<RectTransform>();

            // Index of the last line whose height fitted when it closed. While it is -1, no
            // character is drawn.
            int tnLastLine = -1;
            // Pooled lists, returned to the pool before the mesh is filled.
            List<LineInfo> tArrLine = ListPool<LineInfo>.Get();
            // Line number of each character, indexed like a_strText.
            List<int> tArrCharacterLine = ListPool<int>.Get();

            // Width of the current '\n'-separated line. Unlike lineWidth it is not reset on a
            // wrap, so the preferred width is the widest unwrapped line.
            float tfWidthPerLine = 0.0f;
            float tfMaxWidth = tRectTrans.rect.width;
            float tfMaxHeight = tRectTrans.rect.height;

            int lineIndex = 0;
            float lineWidth = 0.0f;

            // Sentinels, so that the first glyph on a line sets both extremes.
            float fontMaxY = -1000000.0f;
            float fontMinY = 1000000.0f;
            // The line height never drops below the font size, even for a line of short glyphs.
            float fontMaxHeight = textData.fontSize;

            float fRemainHeight = tfMaxHeight;
            // Has the font load the glyphs for this text at this size and style before
            // GetCharacterInfo reads them.
            textData.font.RequestCharactersInTexture(a_strText, textData.fontSize, textData.fontStyle);
            for (int i = 0; i < a_strText.Length; i++)
            {
                // Recorded before this character can close the line, so a character that ends a
                // line, whether '\n', an overflowing glyph or the last character, belongs to that
                // line.
                tArrCharacterLine.Add(lineIndex);
                bool newLine = false;
                char tChar = a_strText[i];
                if (tChar == '\n')
                {
                    newLine = true;
                    if (tfWidthPerLine > m_fPreferredWidth)
                    {
                        m_fPreferredWidth = tfWidthPerLine;
                    }
                    tfWidthPerLine = 0.0f;
                }
                else
                {
                    if (textData.font.HasCharacter(tChar))
                    {
                        textData.font.GetCharacterInfo(tChar, out ms_characterInfo, textData.fontSize, textData.fontStyle);
                    }
                    else
                    {
                        // Fallback box for a glyph the font lacks. With fontSize 20 it spans x 1
                        // to 21 and y 0 to 20, with an advance of 22.
                        ms_characterInfo.minX = 1;
                        ms_characterInfo.maxX = textData.fontSize + 1;
                        ms_characterInfo.minY = 0;
                        ms_characterInfo.maxY = textData.fontSize;
                        ms_characterInfo.advance = textData.fontSize + 2;
                    }

                    fontMinY = Mathf.Min(ms_characterInfo.minY, fontMinY);
                    fontMaxY = Mathf.Max(ms_characterInfo.maxY, fontMaxY);
                    // Example with fontSize 20: glyphs reaching from minY -5 to maxY 18 give a
                    // height of max(23, 20) = 23.
                    fontMaxHeight = Mathf.Max(fontMaxY - fontMinY, fontMaxHeight);

                    float tfTempWidth = lineWidth;

                    // No spacing before the first glyph of a line. With advances 10 and 12 and
                    // wordSpacing 2, the widths go 10, then 24.
                    if (tfTempWidth <= 0.0f)
                    {
                        tfTempWidth = ms_characterInfo.advance;
                    }
                    else
                    {
                        tfTempWidth += textData.wordSpacing;
                        tfTempWidth += ms_characterInfo.advance;
                    }

                    // With Wrap, a glyph that would overflow the width ends the line, and its
                    // width is not added to it.
                    if (textData.horizontalOverflow == HorizontalWrapMode.Wrap && tfTempWidth > tfMaxWidth)
                    {
                        newLine = true;
                    }
                    else
                    {
                        lineWidth = tfTempWidth;
                    }

                    if (tfWidthPerLine <= 0.0f)
                    {
                        tfWidthPerLine = ms_characterInfo.advance;
                    }
                    else
                    {
                        tfWidthPerLine += textData.wordSpacing;
                        tfWidthPerLine += ms_characterInfo.advance;
                    }
                }

                // The last character closes the final line so that line gets recorded.
                if (i == a_strText.Length - 1)
                {
                    newLine = true;
                }

                if (newLine)
                {
                    if (fontMaxHeight <= fRemainHeight)
                    {
                        tnLastLine = lineIndex;
                    }

                    // Space left shrinks by the spaced height even for a line that did not fit.
                    fRemainHeight -= fontMaxHeight * textData.lineSpacing;

                    ms_tempLineInfo.lineWidth = lineWidth;
                    ms_tempLineInfo.lineHeight = fontMaxHeight;
                    tArrLine.Add(ms_tempLineInfo);

                    lineWidth = 0.0f;

                    // Resets the extents so the next line measures its own glyphs.
                    fontMaxY = -1000000.0f;
                    fontMinY = 1000000.0f;
                    fontMaxHeight = textData.fontSize;

                    lineIndex++;
                }
            }
            // A last line with no '\n' after it is compared here.
            if (tfWidthPerLine > m_fPreferredWidth)
            {
                m_fPreferredWidth = tfWidthPerLine;
            }

            // Shown height sums only the lines up to tnLastLine, while the preferred height sums
            // all lines. Neither includes lineSpacing.
            float tfTotalShowHeight = 0.0f;
            for (int i = 0; i < tArrLine.Count; i++)
            {
                if (i <= tnLastLine)
                {
                    tfTotalShowHeight += tArrLine[i].lineHeight;
                }

                m_fPreferredHeight += tArrLine[i].lineHeight;
            }

            // X offsets split the unused width: none for left, half for center, all for right. Y
            // offsets move the shown block down by half the unused height for middle and all of it
            // for lower. Example: box 200×100, line width 120, shown height 40: MiddleCenter gives
            // x 40, y -30.
            switch (textData.alignment)
            {
                case TextAnchor.UpperLeft:
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = 0.0f;
                        ms_tempLineInfo.lineOffsetY = 0.0f;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.UpperCenter:
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = (tfMaxWidth - ms_tempLineInfo.lineWidth) / 2.0f;
                        ms_tempLineInfo.lineOffsetY = 0.0f;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.UpperRight:
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = tfMaxWidth - ms_tempLineInfo.lineWidth;
                        ms_tempLineInfo.lineOffsetY = 0.0f;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.MiddleLeft:
                    float tfMiddleLeftOffsetY = -(tfMaxHeight - tfTotalShowHeight) / 2.0f;
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = 0.0f;
                        ms_tempLineInfo.lineOffsetY = tfMiddleLeftOffsetY;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.MiddleCenter:
                    float tfMiddleOffsetY = -(tfMaxHeight - tfTotalShowHeight) / 2.0f;
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = (tfMaxWidth - ms_tempLineInfo.lineWidth) / 2.0f;
                        ms_tempLineInfo.lineOffsetY = tfMiddleOffsetY;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.MiddleRight:
                    float tfMiddleRightOffsetY = -(tfMaxHeight - tfTotalShowHeight) / 2.0f;
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = tfMaxWidth - ms_tempLineInfo.lineWidth;
                        ms_tempLineInfo.lineOffsetY = tfMiddleRightOffsetY;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.LowerLeft:
                    float tfLowerLeftOffsetY = -(tfMaxHeight - tfTotalShowHeight);
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = 0.0f;
                        ms_tempLineInfo.lineOffsetY = tfLowerLeftOffsetY;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.LowerCenter:
                    float tfLowerCenterOffsetY = -(tfMaxHeight - tfTotalShowHeight);
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = (tfMaxWidth - ms_tempLineInfo.lineWidth) / 2.0f;
                        ms_tempLineInfo.lineOffsetY = tfLowerCenterOffsetY;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                case TextAnchor.LowerRight:
                    float tfLowerRightOffsetY = -(tfMaxHeight - tfTotalShowHeight);
                    for (int i = 0; i < tArrLine.Count; i++)
                    {
                        ms_tempLineInfo = tArrLine[i];
                        ms_tempLineInfo.lineOffsetX = tfMaxWidth - ms_tempLineInfo.lineWidth;
                        ms_tempLineInfo.lineOffsetY = tfLowerRightOffsetY;
                        tArrLine[i] = ms_tempLineInfo;
                    }
                    break;
                default:
                    break;
            }

            Vector3 charPostionOffset = new Vector3(0.0f, 0.0f, 0.0f);
            int currLine = -1;
            float tfLinesY = 0.0f;
            for (int i = 0; i < a_strText.Length; i++)
            {
                // Lines are assigned in order, so the first character past tnLastLine ends
                // drawing.
                if (tArrCharacterLine[i] > tnLastLine)
                {
                    break;
                }

                // The first character of a new line moves the pen to that line's start.
                if (tArrCharacterLine[i] != currLine)
                {
                    currLine = tArrCharacterLine[i];

                    charPostionOffset.x = tArrLine[currLine].lineOffsetX;
                    // Each new line sits the line above's height times lineSpacing below it,
                    // from the line's own anchor offset.
                    if (currLine > 0)
                    {
                        tfLinesY -= tArrLine[currLine - 1].lineHeight * textData.lineSpacing;
                    }
                    charPostionOffset.y = tArrLine[currLine].lineOffsetY + tfLinesY;
                }

                char tChar = a_strText[i];
                if (tChar == '\n')
                {
                    // A '\n' can still start a line, which matters for empty lines, but it draws
                    // no quad.
                    continue;
                }

                if (textData.font.HasCharacter(tChar))
                {
                    textData.font.GetCharacterInfo(tChar, out ms_characterInfo, textData.fontSize, textData.fontStyle);
                }
                else
                {
                    // A fresh struct, so the uv corners are defaults rather than those of the
                    // previous glyph.
                    ms_characterInfo = new CharacterInfo();
                    ms_characterInfo.minX = 1;
                    ms_characterInfo.maxX = textData.fontSize + 1;
                    ms_characterInfo.minY = 0;
                    ms_characterInfo.maxY = textData.fontSize;
                    ms_characterInfo.advance = textData.fontSize + 2;
                }            

                // Corners come from the glyph box relative to the pen position, in top-left,
                // bottom-left, bottom-right, top-right order to match the uv assignments.
                ms_tempVerts[0].position = charPostionOffset + new Vector3(ms_characterInfo.minX, ms_characterInfo.maxY, 0.0f);
                ms_tempVerts[1].position = charPostionOffset + new Vector3(ms_characterInfo.minX, ms_characterInfo.minY, 0.0f);
                ms_tempVerts[2].position = charPostionOffset + new Vector3(ms_characterInfo.maxX, ms_characterInfo.minY, 0.0f);
                ms_tempVerts[3].position = charPostionOffset + new Vector3(ms_characterInfo.maxX, ms_characterInfo.maxY, 0.0f);

                ms_tempVerts[0].uv0 = ms_characterInfo.uvTopLeft;
                ms_tempVerts[1].uv0 = ms_characterInfo.uvBottomLeft;
                ms_tempVerts[2].uv0 = ms_characterInfo.uvBottomRight;
                ms_tempVerts[3].uv0 = ms_characterInfo.uvTopRight;

                // Plain text is drawn white.
                ms_tempVerts[0].color = Color.white;
                ms_tempVerts[1].color = Color.white;
                ms_tempVerts[2].color = Color.white;
                ms_tempVerts[3].color = Color.white;

                // Adds four vertices and the two triangles of the quad.
                ms_vertexHelper.AddUIVertexQuad(ms_tempVerts, 0);

                // Moves the pen by spacing plus advance for the next glyph.
                charPostionOffset.x += textData.wordSpacing;
                charPostionOffset.x += ms_characterInfo.advance;
            }

            // The lists are no longer needed once the quads are in the vertex helper.
            ListPool<LineInfo>.Release(tArrLine);
            ListPool<int>.Release(tArrCharacterLine);

            // Replaces the mesh's contents with the quads collected in this call.
            ms_vertexHelper.FillMesh(a_workMesh);
        }

        /// <summary>
        /// Lays out the parsed rich-text records against the owner's RectTransform and draws them
        /// with their colors. With rich text off it only clears the shared vertex helper: the mesh
        /// is not filled, and the preferred sizes keep their previous values.
        /// </summary>
        public void GenerateRichTextMesh(GameObject a_obj, Mesh a_workMesh, float a_fTime)
        {
            ms_vertexHelper.Clear();

            RectTransform tRectTrans = a_obj.GetComponent<RectTransform>();

            if (textData.richText)
            {
                TryParseText();

                List<LineInfo> tArrLine = ListPool<LineInfo>.Get();

                float tfMaxWidth = tRectTrans.rect.width;
                float tfMaxHeight = tRectTrans.rect.height;

                int lineIndex = 0;
                float lineWidth = 0.0f;
                float minY = 0.0f;
                float maxY = 0.0f;
                // A negative lineHeight marks a line with no glyphs yet, so the next glyph sets
                // minY and maxY directly.
                float lineHeight = -1.0f;
                float remainHeight = tfMaxHeight;

                // Every glyph is fetched first, so that a line can end before the glyph that would
                // overflow it.
                foreach (RichTextInfo tInfo in m_richTextInfos)
                {
                    tInfo.RequestCharacter();
                }

                for (int i = 0; i < m_richTextInfos.Count; i++)
                {
                    var tInfo = m_richTextInfos[i];

                    // Assigned before the fit checks, which may reset it to -1.
                    tInfo.line = lineIndex;

                    bool tbNewHeight = false;
                    float tfNextMinY = tInfo.minY;
                    float tfNextMaxY = tInfo.maxY;

                    if (lineHeight <= 0.0f)
                    {
                        maxY = tfNextMaxY;
                        minY = tfNextMinY;

                        tbNewHeight = true;
                    }
                    else
                    {
                        if (minY > tfNextMinY)
                        {
                            minY = tfNextMinY;
                            tbNewHeight = true;
                        }
                        if (maxY < tfNextMaxY)
                        {
                            maxY = tfNextMaxY;
                            tbNewHeight = true;
                        }
                    }

                    // The height check runs only when this glyph makes the line taller.
                    if (tbNewHeight)
                    {
                        lineHeight = maxY - minY;

                        // Runs in both vertical overflow modes. If the line outgrows the space
                        // left, every glyph on it so far is unplaced, and layout stops. Earlier
                        // lines keep their glyphs.
                        if (lineHeight > remainHeight)
                        {
                            for (int j = i; j >= 0; j--)
                            {
                                if (m_richTextInfos[j].line == lineIndex)
                                {
                                    m_richTextInfos[j].line = -1;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // -1 also stops the final line from being appended after the loop.
                            lineIndex = -1;
                            break;
                        }
                    }

                    // Spacing is added before the glyph here, including the first glyph of a line.
                    lineWidth += textData.wordSpacing;
                    lineWidth += tInfo.width;

                    // && binds tighter than ||, so a '\n' always breaks a line whatever the wrap
                    // mode. When wrapping, the glyph that would overflow starts the next line.
                    if (textData.horizontalOverflow == HorizontalWrapMode.Wrap && i + 1 < m_richTextInfos.Count && lineWidth + textData.wordSpacing + m_richTextInfos[i + 1].width > tfMaxWidth || tInfo.character == '\n')
                    {
                        // Reduces the space left by the spaced height of the line just closed. The
                        // next line's height check at the top of the loop compares against this
                        // value.
                        remainHeight -= lineHeight * textData.lineSpacing;
                        // With Truncate, a line that uses up the space left is dropped (its glyphs
                        // marked -1) and layout stops.
                        if (textData.verticalOverflow == VerticalWrapMode.Truncate && remainHeight <= 0.0f)
                        {
                            // Walks back over the glyphs of the closing line and marks them
                            // unplaced.
                            for (int j = i; j >= 0 && m_richTextInfos[j].line == lineIndex; j--)
                            {
                                m_richTextInfos[j].line = -1;
                            }
                            lineIndex = -1;                           
                            break;
                        }

                        ms_tempLineInfo.lineWidth = lineWidth;
                        ms_tempLineInfo.lineHeight = lineHeight;
                        tArrLine.Add(ms_tempLineInfo);

                        lineWidth = 0.0f;
                        // Resetting lineHeight to -1 makes the next glyph start the extents of the
                        // new line.
                        maxY = 0.0f;
                        minY = 0.0f;
                        lineHeight = -1.0f;
                        lineIndex++;
                    }
                }

                // Adds the trailing line that had no break after it, unless layout stopped early.
                if (lineIndex >= 0)
                {
                    ms_tempLineInfo.lineWidth = lineWidth;
                    ms_tempLineInfo.lineHeight = lineHeight;
                    tArrLine.Add(ms_tempLineInfo);
                }

                // Preferred sizes count only the lines that were laid out: the width is the widest
                // line, and the height is the sum of line heights without lineSpacing.
                float tfTotalShowHeight = 0.0f;
                m_fPreferredWidth = 0.0f;
                for (int i = 0; i < tArrLine.Count; i++)
                {
                    tfTotalShowHeight += tArrLine[i].lineHeight;
                    m_fPreferredWidth = Mathf.Max(m_fPreferredWidth, tArrLine[i].lineWidth);
                }
                m_fPreferredHeight = tfTotalShowHeight;

                // Same alignment offsets as in GenerateTextMesh, computed here from the laid-out
                // lines.
                switch (textData.alignment)
                {
                    case TextAnchor.UpperLeft:
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = 0.0f;
                            ms_tempLineInfo.lineOffsetY = 0.0f;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.UpperCenter:
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = (tfMaxWidth - ms_tempLineInfo.lineWidth) / 2.0f;
                            ms_tempLineInfo.lineOffsetY = 0.0f;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.UpperRight:
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = tfMaxWidth - ms_tempLineInfo.lineWidth;
                            ms_tempLineInfo.lineOffsetY = 0.0f;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.MiddleLeft:
                        float tfMiddleLeftOffsetY = -(tfMaxHeight - tfTotalShowHeight) / 2.0f;
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = 0.0f;
                            ms_tempLineInfo.lineOffsetY = tfMiddleLeftOffsetY;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.MiddleCenter:
                        float tfMiddleOffsetY = -(tfMaxHeight - tfTotalShowHeight) / 2.0f;
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = (tfMaxWidth - ms_tempLineInfo.lineWidth) / 2.0f;
                            ms_tempLineInfo.lineOffsetY = tfMiddleOffsetY;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.MiddleRight:
                        float tfMiddleRightOffsetY = -(tfMaxHeight - tfTotalShowHeight) / 2.0f;
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = tfMaxWidth - ms_tempLineInfo.lineWidth;
                            ms_tempLineInfo.lineOffsetY = tfMiddleRightOffsetY;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.LowerLeft:
                        float tfLowerLeftOffsetY = -(tfMaxHeight - tfTotalShowHeight);
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = 0.0f;
                            ms_tempLineInfo.lineOffsetY = tfLowerLeftOffsetY;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.LowerCenter:
                        float tfLowerCenterOffsetY = -(tfMaxHeight - tfTotalShowHeight);
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = (tfMaxWidth - ms_tempLineInfo.lineWidth) / 2.0f;
                            ms_tempLineInfo.lineOffsetY = tfLowerCenterOffsetY;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    case TextAnchor.LowerRight:
                        float tfLowerRightOffsetY = -(tfMaxHeight - tfTotalShowHeight);
                        for (int i = 0; i < tArrLine.Count; i++)
                        {
                            ms_tempLineInfo = tArrLine[i];
                            ms_tempLineInfo.lineOffsetX = tfMaxWidth - ms_tempLineInfo.lineWidth;
                            ms_tempLineInfo.lineOffsetY = tfLowerRightOffsetY;
                            tArrLine[i] = ms_tempLineInfo;
                        }
                        break;
                    default:
                        break;
                }

                Vector3 charPostionOffset = new Vector3(0.0f, 0.0f, 0.0f);
                int currLine = -1;
                float tfLinesY = 0.0f;
                for (int i = 0; i < m_richTextInfos.Count; i++)
                {
                    var tInfo = m_richTextInfos[i];
                    // When layout stops, it marks at least the glyph where it stopped with -1.
                    // Drawing therefore halts there, before any glyph whose line was not set in
                    // this pass.
                    if (tInfo.line < 0)
                    {
                        break;
                    }

                    if (tInfo.line != currLine)
                    {
                        currLine = tInfo.line;

                        charPostionOffset.x = tArrLine[currLine].lineOffsetX;
                        if (currLine > 0)
                        {
                            tfLinesY -= tArrLine[currLine - 1].lineHeight * textData.lineSpacing;
                        }
                        charPostionOffset.y = tArrLine[currLine].lineOffsetY + tfLinesY;
                    }
                    // A '\n' can move the pen to a new line but is not drawn.
                    if (tInfo.character == '\n')
                    {
                        continue;
                    }
                    // Only colorData tints the glyph. A "<c=…>" that matched a gradient or texture
                    // leaves colorData null, so here the glyph is white.
                    Color tColor = tInfo.colorData != null ? tInfo.colorData.color : Color.white;

                    // The quad box comes from the record's own min and max, and the uvs come from
                    // its characterInfo.
                    ms_tempVerts[0].position = charPostionOffset + new Vector3(tInfo.minX, tInfo.maxY, 0.0f);
                    ms_tempVerts[1].position = charPostionOffset + new Vector3(tInfo.minX, tInfo.minY, 0.0f);
                    ms_tempVerts[2].position = charPostionOffset + new Vector3(tInfo.maxX, tInfo.minY, 0.0f);
                    ms_tempVerts[3].position = charPostionOffset + new Vector3(tInfo.maxX, tInfo.maxY, 0.0f);

                    ms_tempVerts[0].uv0 = tInfo.characterInfo.uvTopLeft;
                    ms_tempVerts[1].uv0 = tInfo.characterInfo.uvBottomLeft;
                    ms_tempVerts[2].uv0 = tInfo.characterInfo.uvBottomRight;
                    ms_tempVerts[3].uv0 = tInfo.characterInfo.uvTopRight;

                    ms_tempVerts[0].color = tColor;
                    ms_tempVerts[1].color = tColor;
                    ms_tempVerts[2].color = tColor;
                    ms_tempVerts[3].color = tColor;

                    ms_vertexHelper.AddUIVertexQuad(ms_tempVerts, 0);

                    // The pen advances by the record's width alone.
                    charPostionOffset.x += tInfo.width;
                }

                ListPool<LineInfo>.Release(tArrLine);

                ms_vertexHelper.FillMesh(a_workMesh);
            }
        }

        /// <summary>
        /// Returns the value from the last Generate call, or zero before any call.
        /// </summary>
        public float GetPreferredWidth()
        {
            return m_fPreferredWidth;
        }

        public float GetPreferredHeight()
        {
            return m_fPreferredHeight;
        }

        /// <summary>
        /// Resolves the tag value against the shared SuperTextMeshData, trying textures, then
        /// gradients, then colors; the first match wins. All three fields are cleared first, so an
        /// unknown name leaves the following text with no color state, and a name present in both
        /// textures and colors resolves to the texture.
        /// </summary>
        static void _ParseColorBegin(string a_strValue, RichTextInfo a_info, ref string a_insertAfter, TextGenerator a_obj)
        {
            a_info.colorData = null;
            a_info.gradientData = null;
            a_info.textureData = null;

            STMTextureData tTexture = null;
            Singleton<SuperTextMeshData>.Get().textures.TryGetValue(a_strValue, out tTexture);
            if (tTexture != null)
            {
                a_info.textureData = tTexture;
                return;
            }

            STMGradientData tGradient = null;
            Singleton<SuperTextMeshData>.Get().gradients.TryGetValue(a_strValue, out tGradient);
            if (tGradient != null)
            {
                a_info.gradientData = tGradient;
                return;
            }

            STMColorData tColor = null;
            Singleton<SuperTextMeshData>.Get().colors.TryGetValue(a_strValue, out tColor);
            if (tColor != null)
            {
                a_info.colorData = tColor;
                return;
            }
        }

        /// <summary>
        /// Clears rather than restores, so in "&lt;c=a&gt;x&lt;c=b&gt;y&lt;/c&gt;z" the z has no
        /// color state.
        /// </summary>
        static void _ParseColorEnd(string a_strValue, RichTextInfo a_info, ref string a_insertAfter, TextGenerator a_obj)
        {
            a_info.colorData = null;
            a_info.gradientData = null;
            a_info.textureData = null;
        }

        /// <summary>
        /// Parses with invariant culture, so "12" gives size 12. A value that does not parse, such
        /// as "big", leaves the current size unchanged.
        /// </summary>
        static void _ParseSizeBegin(string a_strValue, RichTextInfo a_info, ref string a_insertAfter, TextGenerator a_obj)
        {
            int tnResult;
            bool tbRes = int.TryParse(a_strValue, NumberStyles.Any, CultureInfo.InvariantCulture, out tnResult);

            if (tbRes)
            {
                a_info.fontSize = tnResult;
            }
        }

        /// <summary>
        /// The value is ignored. The reset of the size in the running state is done by
        /// RichTextInfo.ClearFontSize and applies to the characters that follow.
        /// </summary>
        static void _ParseSizeEnd(string a_strValue, RichTextInfo a_info, ref string a_insertAfter, TextGenerator a_obj)
        {
            a_info.ClearFontSize();
        }
    }
}
