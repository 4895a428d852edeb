// Stand-in for UnityEngine.UI.CanvasScaler: the canvas scale for a reference resolution.
namespace UnityEngine.UI
{
    public partial class CanvasScaler : EventSystems.UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }

        [SerializeField] ScaleMode m_UiScaleMode;
        [SerializeField] float m_ScaleFactor = 1f;
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800f, 600f);
        [SerializeField] float m_MatchWidthOrHeight;

        public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
        public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = value; } }
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; } }

        internal float ComputeScale()
        {
            // ConstantPhysicalSize returns scaleFactor here instead of using screen DPI as Unity
            // does. ScaleWithScreenSize always blends by matchWidthOrHeight, without Unity's
            // Expand and Shrink modes.
            if (m_UiScaleMode != ScaleMode.ScaleWithScreenSize) return m_ScaleFactor;
            float lw = Mathf.Log(Screen.width / m_ReferenceResolution.x) / Mathf.Log(2f);
            float lh = Mathf.Log(Screen.height / m_ReferenceResolution.y) / Mathf.Log(2f);
            return Mathf.Pow(2f, Mathf.LerpUnclamped(lw, lh, m_MatchWidthOrHeight));
        }
    }
}
