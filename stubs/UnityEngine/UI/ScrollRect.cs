// Stand-in for UnityEngine.UI.ScrollRect: content dragged inside a viewport, inertia, clamping, normalized positions and onValueChanged.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] float m_Elasticity = 0.1f;
        [SerializeField] bool m_Inertia = true;
        [SerializeField] float m_DecelerationRate = 0.135f;
        [SerializeField] float m_ScrollSensitivity = 1f;
        ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        Vector2 m_Velocity;
        bool m_Dragging;
        Vector2 m_PointerStartLocal;
        Vector3 m_ContentStartPosition;
        Vector3 m_PrevPosition;
        Rect m_PrevContentBounds, m_PrevViewBounds;
        bool m_HasPrev;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public MovementType movementType { get { return m_MovementType; } set { m_MovementType = value; } }
        public bool inertia { get { return m_Inertia; } set { m_Inertia = value; } }
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : transform as RectTransform; } }

        // The content's rectangle in the viewport's space.
        Rect ContentBounds
        {
            get
            {
                if (m_Content == null) return new Rect();
                Vector3[] c = new Vector3[4];
                m_Content.GetWorldCorners(c);
                Vector3 a = viewRect.InverseTransformPoint(c[0]), b = viewRect.InverseTransformPoint(c[2]);
                return Rect.MinMaxRect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
            }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }
        public float horizontalNormalizedPosition { get { return GetNormalizedPosition(0); } set { SetNormalizedPosition(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalizedPosition(1); } set { SetNormalizedPosition(value, 1); } }

        float GetNormalizedPosition(int axis)
        {
            Rect cb = ContentBounds, vb = viewRect.rect;
            float hidden = cb.size[axis] - vb.size[axis];
            if (hidden <= 0f) return vb.min[axis] > cb.min[axis] ? 1f : 0f;
            return (vb.min[axis] - cb.min[axis]) / hidden;
        }

        public virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            Rect cb = ContentBounds, vb = viewRect.rect;
            float hidden = cb.size[axis] - vb.size[axis];
            float delta = vb.min[axis] - value * hidden - cb.min[axis];
            if (Mathf.Abs(delta) <= 0.01f) return;
            Vector3 p = m_Content.localPosition;
            // Unity also zeroes the velocity on this axis when it moves the content; here any
            // inertia keeps running.
            p[axis] += delta;
            m_Content.localPosition = p;
        }

        public void StopMovement() { m_Velocity = Vector2.zero; }

        // How far the content must move (on each axis) to stay inside the viewport, after moving by delta.
        Vector2 CalculateOffset(Vector2 delta)
        {
            Vector2 offset = Vector2.zero;
            if (m_MovementType == MovementType.Unrestricted || m_Content == null) return offset;
            Rect cb = ContentBounds, vb = viewRect.rect;
            for (int axis = 0; axis < 2; axis++)
            {
                if (axis == 0 ? !m_Horizontal : !m_Vertical) continue;
                float min = cb.min[axis] + delta[axis], max = cb.max[axis] + delta[axis];
                // Unity instead pads smaller content out to the view's size around the content's
                // pivot, so it lines up by pivot rather than always at the top or left.
                if (cb.size[axis] < vb.size[axis])
                {
                    // Smaller content keeps to the top (vertical) or left (horizontal) of the view.
                    if (axis == 1) offset[axis] = vb.max[axis] - max; else offset[axis] = vb.min[axis] - min;
                }
                else if (min > vb.min[axis]) offset[axis] = vb.min[axis] - min;
                else if (max < vb.max[axis]) offset[axis] = vb.max[axis] - max;
            }
            return offset;
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { m_Velocity = Vector2.zero; }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            m_PointerStartLocal = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocal);
            m_ContentStartPosition = m_Content != null ? m_Content.localPosition : Vector3.zero;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || m_Content == null || eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            Vector2 local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out local)) return;
            Vector2 move = local - m_PointerStartLocal;
            if (!m_Horizontal) move.x = 0f;
            if (!m_Vertical) move.y = 0f;
            Vector3 pos = m_ContentStartPosition + (Vector3)move;
            // Elastic content moves freely past the viewport edges while dragged here. Unity's
            // Elastic mode damps the drag beyond the bounds with a rubber-band falloff.
            if (m_MovementType == MovementType.Clamped) pos += (Vector3)CalculateOffset(pos - m_Content.localPosition);
            m_Content.localPosition = pos;
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            m_Dragging = false;
        }

        public virtual void OnScroll(PointerEventData data)
        {
            if (m_Content == null || !IsActive()) return;
            Vector2 delta = data.scrollDelta;
            delta.y *= -1f;
            if (m_Vertical && !m_Horizontal) { if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y)) delta.y = delta.x; delta.x = 0f; }
            if (m_Horizontal && !m_Vertical) { if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x)) delta.x = delta.y; delta.y = 0f; }
            Vector3 pos = m_Content.localPosition + (Vector3)(delta * m_ScrollSensitivity);
            if (m_MovementType == MovementType.Clamped) pos += (Vector3)CalculateOffset(pos - m_Content.localPosition);
            m_Content.localPosition = pos;
        }

        // After the frame's input: inertia and the pull back inside the viewport, then onValueChanged
        // when the content or the view moved.
        protected virtual void LateUpdate()
        {
            if (m_Content == null) return;
            float dt = Time.unscaledDeltaTime;
            Vector2 offset = CalculateOffset(Vector2.zero);
            if (!m_Dragging && dt > 0f && (offset != Vector2.zero || m_Velocity != Vector2.zero))
            {
                Vector3 pos = m_Content.localPosition;
                for (int axis = 0; axis < 2; axis++)
                {
                    if (m_MovementType == MovementType.Elastic && offset[axis] != 0f)
                    {
                        float speed = m_Velocity[axis];
                        pos[axis] = Mathf.SmoothDamp(pos[axis], pos[axis] + offset[axis], ref speed, m_Elasticity, Mathf.Infinity, dt);
                        if (Mathf.Abs(speed) < 1f) speed = 0f;
                        m_Velocity[axis] = speed;
                    }
                    else if (m_Inertia)
                    {
                        m_Velocity[axis] *= Mathf.Pow(m_DecelerationRate, dt);
                        if (Mathf.Abs(m_Velocity[axis]) < 1f) m_Velocity[axis] = 0f;
                        pos[axis] += m_Velocity[axis] * dt;
                    }
                    else m_Velocity[axis] = 0f;
                }
                if (m_MovementType == MovementType.Clamped) pos += (Vector3)CalculateOffset(pos - m_Content.localPosition);
                m_Content.localPosition = pos;
            }
            if (m_Dragging && m_Inertia && dt > 0f)
            {
                Vector3 v = (m_Content.localPosition - m_PrevPosition) / dt;
                m_Velocity = Vector2.Lerp(m_Velocity, v, dt * 10f);
            }
            Rect cb = ContentBounds, vb = viewRect.rect;
            if (!m_HasPrev || m_Content.localPosition != m_PrevPosition || cb != m_PrevContentBounds || vb != m_PrevViewBounds)
            {
                if (m_HasPrev) m_OnValueChanged.Invoke(normalizedPosition);
                m_HasPrev = true;
                m_PrevPosition = m_Content.localPosition;
                m_PrevContentBounds = cb;
                m_PrevViewBounds = vb;
            }
        }
    }
}
