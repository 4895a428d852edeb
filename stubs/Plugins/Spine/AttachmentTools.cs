// Stand-in for spine-unity's AttachmentTools module: skin copying, attachments remapped to a sprite, and the repack
// of a skin's attachments into one atlas texture (placed by shelf packing; the texture itself is a blank placeholder).
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity.Modules.AttachmentTools
{
    public static class SkinUtilities
    {
        // Adds (or replaces) every attachment of source in destination.
        public static void Append(this Skin destination, Skin source)
        {
            if (source == null) return;
            foreach (KeyValuePair<KeyValuePair<int, string>, Attachment> p in source.m_attachments) destination.m_attachments[p.Key] = p.Value;
        }

        public static void Clear(this Skin skin) { skin.m_attachments.Clear(); }
        public static void RemoveAttachment(this Skin skin, int slotIndex, string keyName) { skin.RemoveAttachment(slotIndex, keyName); }
    }

    public static class AtlasUtilities
    {
        // A copy of the attachment showing the whole sprite, sized from it (pixels times scale).
        public static Attachment GetRemappedClone(this Attachment o, Sprite sprite, Material sourceMaterial,
            bool premultiplyAlpha = true, bool cloneMeshAsLinked = true, bool useOriginalRegionSize = false, float scale = 0.01f)
        {
            Attachment a = o.Copy();
            if (sprite == null) return a;
            Rect r = sprite.rect;
            a.texture = sprite.texture != null ? sprite.texture.name : sprite.name;
            a.region = new Rect(0f, 0f, r.width, r.height);
            if (!useOriginalRegionSize)
            {
                a.width = r.width * scale;
                a.height = r.height * scale;
            }
            return a;
        }

        // All attachments of the skin placed on one texture at most maxAtlasSize square, padding pixels apart (rows of
        // pieces, tallest first). Gives the new skin with copies pointing at their place, a material copied from the
        // source showing the new texture, and the texture.
        public static Skin GetRepackedSkin(this Skin o, string newName, Material materialPropertySource, out Material outputMaterial,
            out Texture2D outputTexture, int maxAtlasSize = 1024, int padding = 2, TextureFormat textureFormat = TextureFormat.RGBA32,
            bool mipmaps = false)
        {
            List<KeyValuePair<KeyValuePair<int, string>, Attachment>> items = new List<KeyValuePair<KeyValuePair<int, string>, Attachment>>(o.m_attachments);
            items.Sort((a, b) => Size(b.Value).y.CompareTo(Size(a.Value).y));
            int width = 0, height = 0, x = 0, y = 0, row = 0;
            Skin skin = new Skin(newName);
            foreach (KeyValuePair<KeyValuePair<int, string>, Attachment> p in items)
            {
                Vector2 s = Size(p.Value);
                int w = Mathf.CeilToInt(s.x), h = Mathf.CeilToInt(s.y);
                if (x > 0 && x + w > maxAtlasSize) { x = 0; y += row + padding; row = 0; }
                if (w > maxAtlasSize || y + h > maxAtlasSize) throw new System.InvalidOperationException("Attachments do not fit in a " + maxAtlasSize + " atlas");
                Attachment c = p.Value.Copy();
                c.region = new Rect(x, y, w, h);
                c.texture = newName;
                skin.AddAttachment(p.Key.Key, p.Key.Value, c);
                width = Mathf.Max(width, x + w);
                height = Mathf.Max(height, y + h);
                row = Mathf.Max(row, h);
                x += w + padding;
            }
            outputTexture = new Texture2D(Pow2(width), Pow2(height), textureFormat, mipmaps) { name = newName };
            outputMaterial = materialPropertySource != null ? new Material(materialPropertySource) : new Material((Shader)null);
            outputMaterial.name = newName;
            outputMaterial.mainTexture = outputTexture;
            return skin;
        }

        static int Pow2(int v) { int r = 1; while (r < v) r <<= 1; return r; }

        // Pixel size of an attachment's image: its region, or its size in pixels at 100 per unit when it has none.
        static Vector2 Size(Attachment a)
        {
            return a.region.width > 0f ? new Vector2(a.region.width, a.region.height) : new Vector2(a.width * 100f, a.height * 100f);
        }
    }
}
