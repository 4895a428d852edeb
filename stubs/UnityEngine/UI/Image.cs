// Stand-in for UnityEngine.UI Image, Shadow/Outline, Mask and GraphicRaycaster (hits the raycast targets under a canvas).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }
}

namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }

        [SerializeField] Sprite m_Sprite;
        [SerializeField] Type m_Type;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetVerticesDirty(); } }
        public Type type { get { return m_Type; } set { m_Type = value; } }
    }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);

        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }
        public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; } }
        /// <summary>
        /// Leaves the mesh unchanged. Unity's Shadow adds an offset copy of the vertices in
        /// effectColor, and its Outline adds four such copies; Outline here inherits this empty
        /// body.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow
    {
    }

    // Clips raycasts (and, in the engine, drawing) of the objects under it to its rect.
    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour, ICanvasRaycastFilter
    {
        [SerializeField] bool m_ShowMaskGraphic = true;

        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }

        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }
        // No stencil here: nothing is drawn.
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        public override Camera eventCamera
        {
            get
            {
                Canvas canvas = GetComponent<Canvas>();
                return canvas == null || canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera;
            }
        }

        // Every active raycast target under the canvas that holds the point and is not clipped by a
        // filter (a Mask) above it; later drawn ones are deeper.
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas canvas = GetComponent<Canvas>();
            Camera cam = eventCamera;
            int depth = 0;
            // Depth is the order given by GetComponentsInChildren, not the drawn depth Unity reads
            // from the canvas renderer. Results are appended unsorted, whereas Unity sorts hits by
            // depth, deepest first.
            foreach (Graphic g in GetComponentsInChildren<Graphic>())
            {
                depth++;
                RectTransform rt = g.rectTransform;
                if (!g.raycastTarget || !g.isActiveAndEnabled || rt == null) continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(rt, eventData.position, cam) || !PassesFilters(rt, eventData.position, cam)) continue;
                RaycastResult r = new RaycastResult();
                r.gameObject = g.gameObject;
                r.module = this;
                r.depth = depth;
                r.sortingOrder = canvas != null ? canvas.sortingOrder : 0;
                r.screenPosition = eventData.position;
                r.distance = cam != null ? Vector3.Distance(cam.transform.position, rt.position) : 0f;
                resultAppendList.Add(r);
            }
        }

        static bool PassesFilters(Transform t, Vector2 sp, Camera cam)
        {
            for (; t != null; t = t.parent)
            {
                foreach (Component c in t.GetComponents<Component>())
                {
                    if (c is ICanvasRaycastFilter f && (!(c is Behaviour b) || b.isActiveAndEnabled) && !f.IsRaycastLocationValid(sp, cam)) return false;
                }
            }
            return true;
        }
    }
}
