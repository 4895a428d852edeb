using System.Collections.Generic;
using UnityEngine;

namespace cs
{
    /// <summary>
    /// One character of parsed rich text: the style the tags before it set, and its glyph once
    /// RequestCharacter has run.
    /// </summary>
    public class RichTextInfo
    {
        public TextData textData;
        public char character;
        public int line;

        public STMColorData colorData;
        public STMGradientData gradientData;
        public STMTextureData textureData;
        public int fontSize;

        public STMDelayData delayData;
        public STMQuadData quadData;
        public List<string> ev = new List<string>();
        public float readTime = -1.0f;
        public int quadIndex = -1;

        public CharacterInfo characterInfo;
        public float minX;
        public float maxX;
        public float minY;
        public float maxY;
        public float width;

        public RichTextInfo()
        {
        }

        public RichTextInfo(RichTextInfo a_info)
        {
            CopyFrom(a_info);
        }

        public void CopyFrom(RichTextInfo a_info)
        {
            textData = a_info.textData;
            character = a_info.character;
            colorData = a_info.colorData;
            gradientData = a_info.gradientData;
            textureData = a_info.textureData;
            fontSize = a_info.fontSize;
            delayData = a_info.delayData;
            quadData = a_info.quadData;
            ev.Clear();
            ev.AddRange(a_info.ev);
            readTime = a_info.readTime;
            quadIndex = a_info.quadIndex;
        }

        /// <summary>
        /// Back to the TextData's size.
        /// </summary>
        public void ClearFontSize()
        {
            fontSize = 0;
        }

        /// <summary>
        /// Fetches the glyph at this character's size. A character the font has no glyph for
        /// ('\n' among them) takes no width and the size's height.
        /// </summary>
        public void RequestCharacter()
        {
            int tnSize = fontSize > 0 ? fontSize : textData.fontSize;
            textData.font.RequestCharactersInTexture(character.ToString(), tnSize, textData.fontStyle);
            if (!textData.font.HasCharacter(character) || !textData.font.GetCharacterInfo(character, out characterInfo, tnSize, textData.fontStyle))
            {
                characterInfo = new CharacterInfo();
                characterInfo.maxY = tnSize;
            }
            minX = characterInfo.minX;
            maxX = characterInfo.maxX;
            minY = characterInfo.minY;
            maxY = characterInfo.maxY;
            width = characterInfo.advance;
        }
    }
}
