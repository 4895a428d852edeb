/*
 * Wraps a label that renders through either a SuperTextMesh or a standard UI Text on the same
 * object, and the SuperTextMesh takes precedence when present. Each accessor checks for
 * SuperTextMesh first and otherwise falls back to Text. The color setters accept either RGBA
 * floats, with alpha defaulting to 1, or an HTML color string. Initialize must run before any
 * other member is used.
 */
using UnityEngine;
using UnityEngine.UI;

namespace cs
{
    [RequireComponent(typeof(RectTransform))]
    public class GuiLabel : GuiControl
    {
        private SuperTextMesh m_superTextMesh;
        private Text m_text;
        private bool m_isSuperText;

        public GuiLabel()
            : base()
        {
        }

        public string text
        {
            get
            {
                if (null != m_superTextMesh)
                {
                    return m_superTextMesh.text;
                }
                else
                {
                    return m_text.text;
                }
            }
            set
            {
                if (null != m_superTextMesh)
                {
                    m_superTextMesh.text = value;
                }
                else
                {
                    m_text.text = value;
                }
            }
        }

        public override bool Initialize(GuiObject a_object)
        {
            if (base.Initialize(a_object))
            {
                // Either lookup may find nothing, but Initialize still reports success, and later
                // calls use whichever component was found.
                m_superTextMesh = this.gameObject.GetComponent<SuperTextMesh>();
                m_text = base.GetComponent<Text>();
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            base.Clear();
        }

        /// <summary>
        /// Without a SuperTextMesh the effect color goes to an Outline component, and nothing
        /// changes if the object has none.
        /// </summary>
        public void SetEffectColor(float r, float g, float b, float a=1)
        {
            if (null != m_superTextMesh)
            {
                m_superTextMesh.effectColor = new Color(r, g, b, a);
            }
            else
            {
                Outline outline = this.GetComponent<Outline>();
                if (null != outline)
                {
                    outline.effectColor = new Color(r, g, b, a);
                }
            }
        }

        public void SetEffectColor(string a_color)
        {
            Color color;
            // The parse result is not checked, so the output color is applied whether or not the
            // string parsed; "#FF0000" gives opaque red.
            ColorUtility.TryParseHtmlString(a_color, out color);
            if (null != m_superTextMesh)
            {
                m_superTextMesh.effectColor = color;
            }
            else
            {
                Outline outline = this.GetComponent<Outline>();
                if (null != outline)
                {
                    outline.effectColor = color;
                }
            }
        }

        /// <summary>
        /// For example, SetColor(1, 0.5f, 0) gives opaque orange, because a defaults to 1.
        /// </summary>
        public void SetColor(float r, float g, float b, float a =1)
        {
            if (null != m_superTextMesh)
            {
                m_superTextMesh.color = new Color(r, g, b, a);
            }
            else
            {
                m_text.color = new Color(r, g, b, a);
            }
        }
        
        public void SetColor(string a_color)
        {
            Color color;
            ColorUtility.TryParseHtmlString(a_color, out color);
            if (null != m_superTextMesh)
            {
                m_superTextMesh.color = color;
            }
            else
            {
                m_text.color =color;
            }
        }
    }
}
