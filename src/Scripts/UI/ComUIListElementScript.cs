using UnityEngine;
using UnityEngine.EventSystems;

namespace Scripts.UI
{
    /// <summary>
    /// One on-screen element of a ComUIListScript: m_index is the element it shows (-1 while
    /// pooled). Clicks select it; drags scroll the list and are reported to it.
    /// </summary>
    public class ComUIListElementScript : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [System.NonSerialized] public int m_index = -1;
        [System.NonSerialized] public ComUIListScript m_list;

        public void OnPointerClick(PointerEventData eventData)
        {
            //拖动结束时的点击不算选择
            if (m_list != null && !eventData.dragging)
            {
                m_list.OnElementClicked(this);
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (m_list != null)
            {
                m_list.OnElementBeginDrag(this, eventData);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (m_list != null)
            {
                m_list.OnElementDrag(eventData);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (m_list != null)
            {
                m_list.OnElementEndDrag(this, eventData);
            }
        }
    }
}
