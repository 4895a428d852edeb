using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace cs
{
    /// <summary>
    /// A clickable control: each click runs its listeners in the order they were added.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class GuiButton : GuiControl, IPointerClickHandler
    {
        private UnityEvent m_onClick = new UnityEvent();

        public void AddListener(UnityAction a_listener)
        {
            m_onClick.AddListener(a_listener);
        }

        public void RemoveListener(UnityAction a_listener)
        {
            m_onClick.RemoveListener(a_listener);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            m_onClick.Invoke();
        }
    }
}
