// Stand-in for UnityEngine.EventSystems: the event system, raycasters and pointer data (input to UI).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour
    {
    }

    public partial class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> ms_systems = new List<EventSystem>();

        public static EventSystem current { get { return ms_systems.Count > 0 ? ms_systems[0] : null; } }

        internal override void OnEnableChanged(bool on)
        {
            if (on) ms_systems.Add(this); else ms_systems.Remove(this);
            base.OnEnableChanged(on);
        }

        // Asks every enabled raycaster; the hits come sorted front first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (BaseRaycaster r in BaseRaycaster.ms_raycasters.ToArray()) r.Raycast(eventData, raycastResults);
            // Only sortingOrder, then depth (higher first), then distance (nearer first) decide
            // the order here; Unity's comparer also weighs the raycasters' cameras and priorities,
            // the sorting layer and the index.
            raycastResults.Sort((a, b) => a.sortingOrder != b.sortingOrder ? b.sortingOrder.CompareTo(a.sortingOrder)
                : a.depth != b.depth ? b.depth.CompareTo(a.depth) : a.distance.CompareTo(b.distance));
        }
    }

    public abstract partial class BaseRaycaster : UIBehaviour
    {
        internal static readonly List<BaseRaycaster> ms_raycasters = new List<BaseRaycaster>();

        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
        public virtual Camera eventCamera { get { return null; } }

        internal override void OnEnableChanged(bool on)
        {
            if (on) ms_raycasters.Add(this); else ms_raycasters.Remove(this);
            base.OnEnableChanged(on);
        }
    }

    public partial class BaseEventData
    {
        protected readonly EventSystem m_EventSystem;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
        public bool used { get; private set; }
        public void Use() { used = true; }
    }

    public partial class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
    }

    public partial struct RaycastResult
    {
        public GameObject gameObject;
        public BaseRaycaster module;
        public float distance;
        public float index;
        public int depth;
        public int sortingLayer;
        public int sortingOrder;
        public Vector3 worldPosition;
        public Vector3 worldNormal;
        public Vector2 screenPosition;
    }
}
