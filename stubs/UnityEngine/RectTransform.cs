// Stand-in for UnityEngine.RectTransform, Canvas and RectTransformUtility: UI layout rectangles in world space.
namespace UnityEngine
{
    public partial class RectTransform : Transform
    {
        [SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        [SerializeField] Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        [SerializeField] Vector2 m_AnchoredPosition = Vector2.zero;
        [SerializeField] Vector2 m_SizeDelta = new Vector2(100f, 100f);
        [SerializeField] Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
        public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }

        RectTransform ParentRect { get { return parent as RectTransform; } }

        // A root canvas covers the screen; other rects size themselves from the parent's rect and their anchors.
        public Rect rect
        {
            get
            {
                Vector2 size;
                Canvas canvas = ParentRect == null ? GetComponent<Canvas>() : null;
                // The root canvas's transform is only positioned and scaled as a side effect of
                // reading rect. Unity drives a root canvas's placement itself, whether or not rect
                // is read.
                if (canvas != null) size = canvas.DriveRoot(this);
                else if (ParentRect == null) size = m_SizeDelta;
                else size = Vector2.Scale(ParentRect.rect.size, m_AnchorMax - m_AnchorMin) + m_SizeDelta;
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        public void GetLocalCorners(Vector3[] corners)
        {
            // A null array, or one with fewer than four elements, throws here. Unity logs an error
            // and returns without filling the array.
            Rect r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin, 0f);
            corners[1] = new Vector3(r.xMin, r.yMax, 0f);
            corners[2] = new Vector3(r.xMax, r.yMax, 0f);
            corners[3] = new Vector3(r.xMax, r.yMin, 0f);
        }
        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
        }
        public void SetSizeWithCurrentAnchors(RectTransform.Axis axis, float size)
        {
            Vector2 parentSize = ParentRect != null ? ParentRect.rect.size : Vector2.zero;
            Vector2 s = m_SizeDelta;
            s[(int)axis] = size - parentSize[(int)axis] * (m_AnchorMax[(int)axis] - m_AnchorMin[(int)axis]);
            m_SizeDelta = s;
        }

        public enum Axis { Horizontal = 0, Vertical = 1 }
    }

    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public partial class Canvas : Behaviour
    {
        [SerializeField] RenderMode m_RenderMode;
        [SerializeField] Camera m_Camera;
        [SerializeField] float m_PlaneDistance = 100f;
        [SerializeField] int m_SortingOrder;
        [SerializeField] float m_ScaleFactor = 1f;

        public RenderMode renderMode { get { return m_RenderMode; } set { m_RenderMode = value; } }
        public Camera worldCamera { get { return m_Camera; } set { m_Camera = value; } }
        public float planeDistance { get { return m_PlaneDistance; } set { m_PlaneDistance = value; } }
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
        public float scaleFactor
        {
            get { UI.CanvasScaler s = GetComponent<UI.CanvasScaler>(); return s != null ? s.ComputeScale() : m_ScaleFactor; }
            set { m_ScaleFactor = value; }
        }

        // Places a screen-space root canvas as the engine does and gives its size.
        internal Vector2 DriveRoot(RectTransform rt)
        {
            if (m_RenderMode == RenderMode.WorldSpace) return rt.sizeDelta;
            float sf = scaleFactor;
            Vector2 size = new Vector2(Screen.width / sf, Screen.height / sf);
            if (m_RenderMode == RenderMode.ScreenSpaceCamera && m_Camera != null)
            {
                Transform ct = m_Camera.transform;
                float half = m_Camera.orthographic ? m_Camera.orthographicSize : m_PlaneDistance * Mathf.Tan(m_Camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
                float k = 2f * half / size.y;
                rt.m_localRotation = ct.rotation;
                rt.position = ct.position + ct.forward * m_PlaneDistance;
                rt.m_localScale = new Vector3(k, k, k);
            }
            else
            {
                rt.m_localRotation = Quaternion.identity;
                rt.m_localPosition = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f);
                rt.m_localScale = new Vector3(sf, sf, sf);
            }
            return size;
        }
    }

    public static partial class RectTransformUtility
    {
        // The point where the camera's ray through a screen point meets the rect's plane, in the rect's local space.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            Ray ray = cam != null ? cam.ScreenPointToRay(screenPoint) : new Ray(new Vector3(screenPoint.x, screenPoint.y, -100f), Vector3.forward);
            Vector3 n = rect.rotation * Vector3.back;
            float den = Vector3.Dot(ray.direction, n);
            if (Mathf.Abs(den) < 1E-6f) return false;
            float t = Vector3.Dot(rect.position - ray.origin, n) / den;
            worldPoint = ray.GetPoint(t);
            return true;
        }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 p) && rect.rect.Contains(p);
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam != null ? (Vector2)cam.WorldToScreenPoint(worldPoint) : new Vector2(worldPoint.x, worldPoint.y);
        }
    }
}
