// Stand-in for the Super Text Mesh plug-in: the text component and its per-character info; markup is parsed, nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class SuperTextMesh : MonoBehaviour
{
    [SerializeField] string _text = "";
    public Color color = Color.white;
    public Color effectColor = Color.black;
    public Material textMaterial;
    public Font font;
    public FilterMode filterMode = FilterMode.Bilinear;
    public List<STMTextInfo> info = new List<STMTextInfo>();

    // Setting the text parses it: one info per shown character, one per <q=NAME,...> quad; other tags are cut out.
    public string text
    {
        get { return _text; }
        set
        {
            _text = value ?? "";
            info.Clear();
            for (int i = 0; i < _text.Length; i++)
            {
                int close = _text[i] == '<' ? _text.IndexOf('>', i) : -1;
                if (close < 0)
                {
                    info.Add(new STMTextInfo { character = _text[i] });
                    continue;
                }
                if (string.CompareOrdinal(_text, i, "<q=", 0, 3) == 0)
                {
                    STMQuadData q = ScriptableObject.CreateInstance<STMQuadData>();
                    q.name = _text.Substring(i + 3, close - i - 3).Split(',')[0];
                    info.Add(new STMTextInfo { quadData = q });
                }
                i = close;
            }
        }
    }
}

public class STMTextInfo
{
    public char character;
    public STMMaterialData materialData;
    public STMFontData fontData;
    public STMQuadData quadData;
    public STMTextureData textureData;
}

public class STMQuadData : ScriptableObject
{
    public Texture texture;
    public bool silhouette;
    public bool overrideFilterMode;
    public FilterMode filterMode = FilterMode.Bilinear;
}

public class STMTextureData : ScriptableObject
{
    public Texture texture;
    public Vector2 tiling = Vector2.one;
}
