// Stand-in for UnityEngine.EventSystems input modules: the frame's mouse and touches become pointer and drag events.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public partial class EventSystem
    {
        public int pixelDragThreshold { get; set; } = 10;

        void Update()
        {
            if (current != this) return;
            BaseInputModule module = GetComponent<BaseInputModule>();
            if (module != null && module.isActiveAndEnabled) module.Process();
        }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
        public abstract void Process();
    }

    public class StandaloneInputModule : BaseInputModule
    {
        readonly Dictionary<int, PointerEventData> m_pointers = new Dictionary<int, PointerEventData>();
        readonly List<RaycastResult> m_hits = new List<RaycastResult>();

        public override void Process()
        {
            // Only touches, or the left mouse button while pressed, held or released, are handled
            // here; Unity's module also sends pointer enter and exit on hover, scroll, the right
            // and middle buttons and navigation and submit events.
            if (Input.touchCount > 0)
            {
                foreach (Touch t in Input.touches)
                {
                    Pointer(t.fingerId, t.position, t.phase == TouchPhase.Began, t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
                }
            }
            else if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
            {
                Pointer(-1, Input.mousePosition, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0));
            }
        }

        void Pointer(int id, Vector2 pos, bool pressed, bool released)
        {
            EventSystem es = GetComponent<EventSystem>();
            PointerEventData data;
            if (pressed || !m_pointers.TryGetValue(id, out data))
            {
                data = new PointerEventData(es);
                data.pointerId = id;
                data.position = pos;
                m_pointers[id] = data;
            }
            data.delta = pos - data.position;
            data.position = pos;
            es.RaycastAll(data, m_hits);
            data.pointerCurrentRaycast = m_hits.Count > 0 ? m_hits[0] : new RaycastResult();
            GameObject go = data.pointerCurrentRaycast.gameObject;
            if (pressed)
            {
                data.pressPosition = pos;
                data.pointerPressRaycast = data.pointerCurrentRaycast;
                data.eligibleForClick = true;
                data.dragging = false;
                GameObject press = ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerDownHandler);
                data.pointerPress = press != null ? press : ExecuteEvents.GetEventHandler<IPointerClickHandler>(go);
                data.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(go);
                if (data.pointerDrag != null) ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.initializePotentialDrag);
            }
            // The threshold always applies here; Unity skips it when an OnInitializePotentialDrag
            // handler sets useDragThreshold to false, as its Slider does.
            if (data.pointerDrag != null && !data.dragging && (pos - data.pressPosition).sqrMagnitude >= es.pixelDragThreshold * es.pixelDragThreshold)
            {
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.beginDragHandler);
                data.dragging = true;
                if (data.pointerPress != data.pointerDrag)
                {
                    ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
                    data.eligibleForClick = false;
                    data.pointerPress = null;
                }
            }
            if (data.dragging && data.delta != Vector2.zero) ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.dragHandler);
            if (!released) return;
            ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
            if (data.eligibleForClick && data.pointerPress != null && data.pointerPress == ExecuteEvents.GetEventHandler<IPointerClickHandler>(go))
                ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerClickHandler);
            else if (data.dragging) ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.dropHandler);
            if (data.dragging) ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.endDragHandler);
            m_pointers.Remove(id);
        }
    }
}
