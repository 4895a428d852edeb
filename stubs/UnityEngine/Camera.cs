// Stand-in for UnityEngine.Camera: no rendering; projection maths for screen/viewport/world conversions.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        static readonly List<Camera> ms_enabled = new List<Camera>();

        [SerializeField] bool m_orthographic;
        [SerializeField] float m_orthographicSize = 5f;
        [SerializeField] float m_fieldOfView = 60f;
        [SerializeField] float m_nearClipPlane = 0.3f;
        [SerializeField] float m_farClipPlane = 1000f;
        [SerializeField] float m_depth;
        [SerializeField] int m_cullingMask = -1;
        [SerializeField] Rect m_rect = new Rect(0f, 0f, 1f, 1f);
        /// <summary>
        /// Kept but not exposed: this stub has no backgroundColor property as Unity does.
        /// </summary>
        [SerializeField] Color m_backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        [SerializeField] CameraClearFlags m_clearFlags = CameraClearFlags.Skybox;

        public bool orthographic { get { return m_orthographic; } set { m_orthographic = value; } }
        public float orthographicSize { get { return m_orthographicSize; } set { m_orthographicSize = value; } }
        public float fieldOfView { get { return m_fieldOfView; } set { m_fieldOfView = value; } }
        public float nearClipPlane { get { return m_nearClipPlane; } set { m_nearClipPlane = value; } }
        public float farClipPlane { get { return m_farClipPlane; } set { m_farClipPlane = value; } }
        public float depth { get { return m_depth; } set { m_depth = value; } }
        public int cullingMask { get { return m_cullingMask; } set { m_cullingMask = value; } }
        public Rect rect { get { return m_rect; } set { m_rect = value; } }
        public CameraClearFlags clearFlags { get { return m_clearFlags; } set { m_clearFlags = value; } }
        public Rect pixelRect { get { return new Rect(m_rect.x * Screen.width, m_rect.y * Screen.height, m_rect.width * Screen.width, m_rect.height * Screen.height); } }
        /// <summary>
        /// Always derived from pixelRect and read-only here, unlike Unity, whose setter overrides
        /// the aspect until ResetAspect.
        /// </summary>
        public float aspect { get { Rect r = pixelRect; return r.height > 0f ? r.width / r.height : 1f; } }

        // The enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera c in ms_enabled)
                {
                    if (c.CompareTag("MainCamera")) return c;
                }
                return null;
            }
        }

        internal override void OnEnableChanged(bool on)
        {
            if (on) ms_enabled.Add(this); else ms_enabled.Remove(this);
        }

        float HalfHeight(float dist) { return m_orthographic ? m_orthographicSize : dist * Mathf.Tan(m_fieldOfView * 0.5f * Mathf.Deg2Rad); }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float hh = HalfHeight(v.z);
            Vector3 local = new Vector3((v.x * 2f - 1f) * hh * aspect, (v.y * 2f - 1f) * hh, v.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float hh = HalfHeight(local.z);
            if (hh == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / (hh * aspect) * 0.5f + 0.5f, local.y / hh * 0.5f + 0.5f, local.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 p)
        {
            Rect r = pixelRect;
            return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 v)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(ScreenToViewportPoint(p)); }
        public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
        public Ray ViewportPointToRay(Vector3 v)
        {
            Vector3 a = ViewportToWorldPoint(new Vector3(v.x, v.y, m_nearClipPlane));
            Vector3 b = ViewportToWorldPoint(new Vector3(v.x, v.y, m_farClipPlane));
            return new Ray(a, b - a);
        }
        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(ScreenToViewportPoint(p)); }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public struct Ray
    {
        Vector3 m_Origin;
        Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }

        public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
        public Vector3 GetPoint(float distance) { return m_Origin + m_Direction * distance; }
        public override string ToString() { return "Origin: " + m_Origin + ", Dir: " + m_Direction; }
    }
}
