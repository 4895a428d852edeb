using UnityEngine;
using UnityEngine.EventSystems;

namespace cs
{
    public class SimpleDrag : MonoBehaviour, IDragHandler
    {
        /// <summary>
        /// The area the drag is measured in. The position is local to this rect's pivot.
        /// </summary>
        public RectTransform parant;
        public RectTransform drag;

        public void OnDrag(PointerEventData eventData)
        {
            if (parant == null || drag == null)
                return;

            // 부모객체 안에서 터치된 마지막좌표를 반환한다.
            Vector2 position;
            // Returns false when the screen point cannot be mapped onto the parent's plane. The
            // panel then keeps its last position.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(parant, eventData.position, eventData.pressEventCamera, out position))
            {
                // 옮기려는 창은 반드시 부모객체 밑에 두고, 변수로선언한 부모객체와 옮기려는 n번째 자식객체는 Anchor값이 모두 같아야 한다.
                drag.anchoredPosition = position;
            }
        }
    }
}
