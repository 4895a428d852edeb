// Stand-in for UnityEngine.UI Graphic, MaskableGraphic, Text, VertexHelper, ContentSizeFitter and BaseMeshEffect: text measured with the Font's glyph metrics, layout sizes applied after Update.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        float preferredWidth { get; }
        float preferredHeight { get; }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract partial class Graphic : UIBehaviour
    {
        [SerializeField] protected Color m_Color = Color.white;
        [SerializeField] protected Material m_Material;
        [SerializeField] bool m_RaycastTarget = true;

        public virtual Color color { get { return m_Color; } set { m_Color = value; SetVerticesDirty(); } }
        public virtual Material material { get { return m_Material; } set { m_Material = value; } }
        public bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual Texture mainTexture { get { return null; } }

        public virtual void SetVerticesDirty() { }
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
    }

    public abstract partial class MaskableGraphic : Graphic
    {
    }

    public partial class Text : MaskableGraphic, ILayoutElement
    {
        static readonly Regex ms_tags = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>");

        [SerializeField] protected string m_Text = "";
        [SerializeField] Font m_Font = new Font();
        [SerializeField] int m_FontSize = 14;
        [SerializeField] FontStyle m_FontStyle;
        [SerializeField] bool m_RichText = true;
        [SerializeField] TextAnchor m_Alignment;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow;
        [SerializeField] VerticalWrapMode m_VerticalOverflow;
        [SerializeField] float m_LineSpacing = 1f;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; SetVerticesDirty(); } }
        public Font font { get { return m_Font; } set { m_Font = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public FontStyle fontStyle { get { return m_FontStyle; } set { m_FontStyle = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
        public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; } }
        public VerticalWrapMode verticalOverflow { get { return m_VerticalOverflow; } set { m_VerticalOverflow = value; } }
        public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; } }
        public override Texture mainTexture { get { return m_Font != null ? m_Font.material.mainTexture : null; } }

        // Widths of the lines the text breaks into, at a_fWrap (no wrapping when <= 0).
        List<float> Lines(float a_fWrap)
        {
            List<float> lines = new List<float> { 0f };
            if (m_Font == null) return lines;
            string s = m_RichText ? ms_tags.Replace(m_Text, "") : m_Text;
            m_Font.RequestCharactersInTexture(s, m_FontSize, m_FontStyle);
            foreach (char c in s)
            {
                if (c == '\n') { lines.Add(0f); continue; }
                m_Font.GetCharacterInfo(c, out CharacterInfo ci, m_FontSize, m_FontStyle);
                if (a_fWrap > 0f && lines[lines.Count - 1] > 0f && lines[lines.Count - 1] + ci.advance > a_fWrap) lines.Add(0f);
                lines[lines.Count - 1] += ci.advance;
            }
            return lines;
        }

        public virtual float preferredWidth
        {
            get { float w = 0f; foreach (float l in Lines(0f)) w = Mathf.Max(w, l); return w; }
        }
        public virtual float preferredHeight
        {
            get
            {
                int n = Lines(m_HorizontalOverflow == HorizontalWrapMode.Wrap ? rectTransform.rect.width : 0f).Count;
                return m_Font == null ? 0f : m_FontSize * (1f + (n - 1) * m_LineSpacing);
            }
        }
    }

    public class VertexHelper
    {
        readonly List<UIVertex> m_verts = new List<UIVertex>();
        readonly List<int> m_indices = new List<int>();

        public VertexHelper() { }

        public void Clear() { m_verts.Clear(); m_indices.Clear(); }
        public void AddTriangle(int a, int b, int c) { m_indices.Add(a); m_indices.Add(b); m_indices.Add(c); }

        // Four corners from a_nStart on, as two triangles.
        public void AddUIVertexQuad(UIVertex[] verts, int a_nStart = 0)
        {
            int n = m_verts.Count;
            for (int i = 0; i < 4; i++) m_verts.Add(verts[a_nStart + i]);
            AddTriangle(n, n + 1, n + 2);
            AddTriangle(n + 2, n + 3, n);
        }

        public void FillMesh(Mesh mesh)
        {
            mesh.Clear();
            mesh.vertices = m_verts.ConvertAll(v => v.position).ToArray();
            mesh.colors32 = m_verts.ConvertAll(v => v.color).ToArray();
            mesh.uv = m_verts.ConvertAll(v => v.uv0).ToArray();
            mesh.triangles = m_indices.ToArray();
        }
        public void Dispose() { Clear(); }
    }

    // Sizes its RectTransform to the preferred size of the layout element beside it, after the frame's Updates (the layout pass).
    [RequireComponent(typeof(RectTransform))]
    public partial class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }

        [SerializeField] FitMode m_HorizontalFit;
        [SerializeField] FitMode m_VerticalFit;

        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; } }

        void LateUpdate() { SetLayoutHorizontal(); SetLayoutVertical(); }

        public void SetLayoutHorizontal()
        {
            ILayoutElement e = GetComponent<ILayoutElement>();
            if (e != null && m_HorizontalFit == FitMode.PreferredSize) ((RectTransform)transform).SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, e.preferredWidth);
        }
        public void SetLayoutVertical()
        {
            ILayoutElement e = GetComponent<ILayoutElement>();
            if (e != null && m_VerticalFit == FitMode.PreferredSize) ((RectTransform)transform).SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, e.preferredHeight);
        }
    }

    public abstract partial class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public abstract void ModifyMesh(VertexHelper vh);
        public virtual void ModifyMesh(Mesh mesh) { }
    }
}
