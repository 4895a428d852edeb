/*
 * Shows a long scrolling list while keeping live objects only for the elements inside the view.
 * Initialize takes the template's size and hides the template. _Layout computes one stRect per
 * element index and sizes the content. _UpdateVisible then shows the indexes whose rects are in
 * view, taking elements from a pool or copying the template, and recycles those that left, except
 * the one being dragged. The owner calls Initialize before anything else and Tick regularly; Tick
 * runs animated moves started by _MoveTo, carousel snapping and visibility updates. Scroll offsets
 * are positive distances from the content's top-left corner: rightward for horizontal lists,
 * downward for vertical ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Scripts.UI
{
    /// <summary>
    /// An element's rectangle in its list's content, measured from the content's top-left corner
    /// (y grows upward, so tops and bottoms are zero or below).
    /// </summary>
    public struct stRect
    {
        /// <summary>
        /// Whole units: _Layout truncates the element size and positions to int.
        /// </summary>
        public int m_width;
        public int m_height;
        public int m_left;
        public int m_top;
        public int m_right;
        public int m_bottom;
        /// <summary>
        /// Kept as float so a half unit survives: an element 25 wide at left 0 has its centre at x
        /// 12.5.
        /// </summary>
        public Vector2 m_center;
    }

    /// <summary>
    /// Chooses the axis that _Layout stacks along; scroll offsets and moves on the other axis are
    /// left at 0.
    /// </summary>
    public enum EListType
    {
        Vertical,
        Horizontal,
    }

    /// <summary>
    /// A virtualised list over a ScrollRect on the same object: only the elements inside the view
    /// exist, made from the template and recycled as they leave it (a dragged one at its end-drag).
    /// </summary>
    public class ComUIListScript : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Taken from this object in Initialize when not set.
        /// </summary>
        public ScrollRect m_scrollRect;
        /// <summary>
        /// Falls back to the content's first child; Initialize deactivates it, so only copies are
        /// shown.
        /// </summary>
        public GameObject m_elementTemplate;
        public EListType m_listType = EListType.Vertical;
        /// <summary>
        /// Only the component along the list's axis is used, as the gap between neighbours.
        /// </summary>
        public Vector2 m_elementSpacing = Vector2.zero;
        //走马灯：停下时把最靠近中心的元素移到中心并报告它的索引
        public bool m_isCarousel = false;
        /// <summary>
        /// Snapping starts only once the ScrollRect's velocity magnitude falls below this.
        /// </summary>
        public float m_carouselSpeed = 50.0f;
        /// <summary>
        /// Length of animated moves in the units of Tick's a_fElapsed; zero or less makes the next
        /// Tick jump straight to the target.
        /// </summary>
        public float m_moveTime = 0.2f;

        //外层翻页列表
        [NonSerialized] public ScrollRect m_parentScrollRect;
        /// <summary>
        /// This list's page in the parent; OnEndDrag passes it to ToNextPage or ToLastPage.
        /// </summary>
        [NonSerialized] public int m_index;
        /// <summary>
        /// Parent page count; _ToPage ignores pages outside 0 to m_pageNum-1.
        /// </summary>
        [NonSerialized] public int m_pageNum;

        /// <summary>
        /// Called for each element shown for an index, and again for each element that stays
        /// visible after SetElementAmount, so the handler refills it from its m_index.
        /// </summary>
        public Action<ComUIListElementScript> onItemVisiable;
        public Action<ComUIListElementScript> onItemSelected;
        public Action<ComUIListElementScript> OnItemBeginDrag;
        public Action<ComUIListElementScript> OnItemEndDrag;
        /// <summary>
        /// Receives the index of the element nearest the view centre whenever that index changes
        /// while snapping.
        /// </summary>
        public Action<int> OnCarousel;

        /// <summary>
        /// Null until Initialize, so _UpdateVisible does nothing before it.
        /// </summary>
        private RectTransform m_content;
        private Vector2 m_elementSize;
        private int m_elementAmount = 0;
        /// <summary>
        /// -1 means nothing is selected; it is reset when SetElementAmount drops below it.
        /// </summary>
        private int m_selectedIndex = -1;
        /// <summary>
        /// Starts at -1 so the first snap always reports.
        /// </summary>
        private int m_carouselIndex = -1;
        private bool m_bDragging = false;
        /// <summary>
        /// The element under a drag is kept out of recycling, even off screen, because it still
        /// receives the drag events.
        /// </summary>
        private ComUIListElementScript m_dragElement;
        private Vector2 m_dragStartPos;
        private bool m_bMoving = false;
        /// <summary>
        /// Animation state for non-immediate _MoveTo; Tick lerps the content's localPosition from
        /// m_moveFrom to m_moveTo.
        /// </summary>
        private Vector3 m_moveFrom;
        private Vector3 m_moveTo;
        private float m_moveElapsed;
        /// <summary>
        /// One rect per element index, rebuilt by _Layout.
        /// </summary>
        private List<stRect> m_listRects = new List<stRect>();
        /// <summary>
        /// Index to shown element; each index has at most one element.
        /// </summary>
        private Dictionary<int, ComUIListElementScript> m_dictVisible = new Dictionary<int, ComUIListElementScript>();
        /// <summary>
        /// Recycled, inactive elements, reused before any new copy is made.
        /// </summary>
        private Stack<ComUIListElementScript> m_poolElements = new Stack<ComUIListElementScript>();
        /// <summary>
        /// Makes later Initialize calls return at once.
        /// </summary>
        private bool m_bInitialized = false;

        public Vector2 contentSize
        {
            get { return m_content != null ? m_content.rect.size : Vector2.zero; }
        }

        private bool IsVertical
        {
            get { return m_listType == EListType.Vertical; }
        }

        public void Initialize()
        {
            if (m_bInitialized)
            {
                return;
            }
            m_bInitialized = true;
            if (m_scrollRect == null)
            {
                m_scrollRect = GetComponent<ScrollRect>();
            }
            m_content = m_scrollRect.content;
            if (m_elementTemplate == null && m_content.childCount > 0)
            {
                m_elementTemplate = m_content.GetChild(0).gameObject;
            }
            // All elements share this size, measured once here.
            RectTransform templateRect = m_elementTemplate.GetComponent<RectTransform>();
            m_elementSize = templateRect.rect.size;
            m_elementTemplate.SetActive(false);
            // The amount is still 0 on a first call, so this only clears the rects.
            _Layout();
        }

        public void SetElementAmount(int a_nAmount)
        {
            // A negative amount counts as 0.
            m_elementAmount = Mathf.Max(0, a_nAmount);
            if (m_selectedIndex >= m_elementAmount)
            {
                m_selectedIndex = -1;
            }
            _Layout();
            //数据变了：回收多出的，刷新还在视野里的
            List<int> indexes = new List<int>(m_dictVisible.Keys);
            foreach (int index in indexes)
            {
                if (index >= m_elementAmount)
                {
                    _Recycle(index);
                }
                else
                {
                    // Re-placed because _Layout may have moved this index's rect.
                    _Place(m_dictVisible[index]);
                    onItemVisiable?.Invoke(m_dictVisible[index]);
                }
            }
            // Then shows indexes that have just come into view; an amount of 0 leaves nothing
            // shown.
            _UpdateVisible();
        }

        public void SetContentSize(Vector2 a_size)
        {
            // Sets both axes; the next _Layout with elements resets the list's axis to fit them.
            m_content.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, a_size.x);
            m_content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, a_size.y);
            _UpdateVisible();
        }

        public void SetSrollAreaSize(float x, float y)
        {
            RectTransform view = m_scrollRect.viewRect;
            view.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, x);
            view.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, y);
            // A resized view changes what is in view, so layout and visibility are redone.
            _Layout();
            _UpdateVisible();
        }

        public stRect GetElementRect(int a_index)
        {
            // An index out of range gives a default stRect instead of throwing.
            return a_index >= 0 && a_index < m_listRects.Count ? m_listRects[a_index] : new stRect();
        }

        public ComUIListElementScript GetElemenet(int a_index)
        {
            ComUIListElementScript element;
            // Gives null for any index not shown at the moment, including valid ones scrolled
            // away.
            m_dictVisible.TryGetValue(a_index, out element);
            return element;
        }

        public int GetSelectedIndex()
        {
            return m_selectedIndex;
        }

        public void SelectElement(int a_index)
        {
            if (a_index < 0 || a_index >= m_elementAmount)
            {
                return;
            }
            // The selection is kept even when the element is not shown; onItemSelected fires only
            // when it is.
            m_selectedIndex = a_index;
            ComUIListElementScript element = GetElemenet(a_index);
            if (element != null && onItemSelected != null)
            {
                onItemSelected(element);
            }
        }

        /// <summary>
        /// Puts the element's start at the given fraction of the view from the view's start (top or
        /// left), kept inside the content; at once or over m_moveTime.
        /// </summary>
        public void MoveElementInScrollArea(int a_index, float a_fNormalizedOffset, bool a_bImmediately)
        {
            if (a_index < 0 || a_index >= m_listRects.Count)
            {
                return;
            }
            Vector2 viewSize = m_scrollRect.viewRect.rect.size;
            stRect rc = m_listRects[a_index];
            // Offset that puts the element's start at the view's start; in a vertical list, -m_top
            // is its distance down from the content top.
            Vector2 start = IsVertical ? new Vector2(0, -rc.m_top) : new Vector2(rc.m_left, 0);
            Vector2 offset = IsVertical ? new Vector2(0, a_fNormalizedOffset * viewSize.y) : new Vector2(a_fNormalizedOffset * viewSize.x, 0);
            // Example: vertical, view 400 high, element top -300, offset 0.25: 300 - 100 = 200,
            // then _MoveTo clamps it to the scrollable range.
            _MoveTo(start - offset, a_bImmediately);
        }

        /// <summary>
        /// Scrolls at once so that the element starts at the view's start, moved on by a_offset.
        /// </summary>
        public void SetScrollPosition(int a_index, Vector2 a_offset)
        {
            if (a_index < 0 || a_index >= m_listRects.Count)
            {
                return;
            }
            stRect rc = m_listRects[a_index];
            Vector2 start = IsVertical ? new Vector2(0, -rc.m_top) : new Vector2(rc.m_left, 0);
            // a_offset is added, so a positive y scrolls further down past the element's start;
            // the move is immediate and clamped.
            _MoveTo(start + a_offset, true);
        }

        public void AutoScroll2Bottom()
        {
            Vector2 hidden = m_content.rect.size - m_scrollRect.viewRect.rect.size;
            // Scrolls to the far end along the axis: content 1000 and view 400 give 600; content
            // that fits gives 0.
            _MoveTo(IsVertical ? new Vector2(0, Mathf.Max(0, hidden.y)) : new Vector2(Mathf.Max(0, hidden.x), 0), true);
        }

        public void SetRollEnable(bool a_bEnable)
        {
            // The list's own moves set localPosition directly, so they do not depend on this flag.
            m_scrollRect.enabled = a_bEnable;
        }

        public void ToNextPage(int a_index)
        {
            // a_index is the current page; _ToPage ignores a target out of range, so the first and
            // last pages go no further.
            _ToPage(a_index + 1);
        }

        public void ToLastPage(int a_index)
        {
            _ToPage(a_index - 1);
        }

        public void Tick(float a_fElapsed)
        {
            if (m_bMoving)
            {
                m_moveElapsed += a_fElapsed;
                // Linear progress: with m_moveTime 0.2 and 0.05 per call, the move ends after
                // about four calls.
                float t = m_moveTime > 0 ? Mathf.Clamp01(m_moveElapsed / m_moveTime) : 1.0f;
                m_content.localPosition = Vector3.Lerp(m_moveFrom, m_moveTo, t);
                // Once t reaches 1 the move ends, and carousel snapping may run on later Ticks.
                m_bMoving = t < 1.0f;
            }
            else if (m_isCarousel && !m_bDragging && m_elementAmount > 0 && m_scrollRect.velocity.magnitude < m_carouselSpeed)
            {
                // Runs only with no move running, no drag in progress and the ScrollRect nearly
                // stopped.
                _SnapToCenter();
            }
            // Runs every Tick, so elements also follow scrolling done by the user.
            _UpdateVisible();
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            m_bDragging = true;
            // A user drag cancels any animated move.
            m_bMoving = false;
            // Screen position, kept so OnEndDrag can tell the drag's direction.
            m_dragStartPos = eventData.position;
        }

        /// <summary>
        /// A drag past this list's end (or back past its start) turns the parent's page.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            m_bDragging = false;
            if (m_parentScrollRect == null)
            {
                return;
            }
            Vector2 moved = eventData.position - m_dragStartPos;
            // Positive for a drag up in a vertical list or left in a horizontal one, that is,
            // towards later content.
            float forward = IsVertical ? moved.y : -moved.x;
            // 0 at the start and 1 at the end on both axes, because ScrollRect's vertical position
            // is 1 at the top.
            float pos = IsVertical ? 1.0f - m_scrollRect.verticalNormalizedPosition : m_scrollRect.horizontalNormalizedPosition;
            // Turns only when already at an end, within 1%; dragging up with pos 0.995 goes to
            // page m_index+1.
            if (forward > 0 && pos >= 0.99f)
            {
                ToNextPage(m_index);
            }
            else if (forward < 0 && pos <= 0.01f)
            {
                ToLastPage(m_index);
            }
        }

        internal void OnElementClicked(ComUIListElementScript a_element)
        {
            SelectElement(a_element.m_index);
        }

        internal void OnElementBeginDrag(ComUIListElementScript a_element, PointerEventData a_data)
        {
            m_dragElement = a_element;
            // The element receives the drag rather than the ScrollRect, so the events are passed
            // on by hand to keep scrolling.
            m_scrollRect.OnBeginDrag(a_data);
            // Also runs the list's own drag start, so m_bDragging and the start position are
            // tracked.
            OnBeginDrag(a_data);
            OnItemBeginDrag?.Invoke(a_element);
        }

        internal void OnElementDrag(PointerEventData a_data)
        {
            m_scrollRect.OnDrag(a_data);
        }

        internal void OnElementEndDrag(ComUIListElementScript a_element, PointerEventData a_data)
        {
            // Cleared first so the element can be recycled by later visibility updates.
            m_dragElement = null;
            m_scrollRect.OnEndDrag(a_data);
            OnEndDrag(a_data);
            OnItemEndDrag?.Invoke(a_element);
        }

        private void _ToPage(int a_page)
        {
            if (m_parentScrollRect == null || a_page < 0 || a_page >= m_pageNum)
            {
                return;
            }
            // Pages spread evenly over the parent's range: 5 pages, page 2 gives 2/4 = 0.5.
            float pos = m_pageNum > 1 ? (float)a_page / (m_pageNum - 1) : 0;
            if (m_parentScrollRect.horizontal)
            {
                m_parentScrollRect.horizontalNormalizedPosition = pos;
            }
            else
            {
                // Vertical normalized position is 1 at the top, so it is flipped to keep page 0 at
                // the top.
                m_parentScrollRect.verticalNormalizedPosition = 1.0f - pos;
            }
            // Stops the parent's inertia from carrying it past the set position.
            m_parentScrollRect.StopMovement();
        }

        private void _SnapToCenter()
        {
            Vector2 scroll = _ScrollOffset();
            Vector2 viewSize = m_scrollRect.viewRect.rect.size;
            int best = 0;
            float bestDist = float.MaxValue;
            for (int i = 0; i < m_listRects.Count; ++i)
            {
                // Distance along the axis between an element's centre and the view centre, both
                // measured from the content start; vertical centres are negated because they are
                // stored below the top.
                float dist = IsVertical ? Mathf.Abs(-m_listRects[i].m_center.y - (scroll.y + viewSize.y / 2))
                    : Mathf.Abs(m_listRects[i].m_center.x - (scroll.x + viewSize.x / 2));
                // Only a strictly smaller distance replaces the best, so on a tie the earlier
                // index wins.
                if (dist < bestDist)
                {
                    bestDist = dist;
                    best = i;
                }
            }
            // Within half a unit counts as centred, which stops repeated moves once it has
            // settled.
            if (bestDist > 0.5f)
            {
                stRect rc = m_listRects[best];
                // Offset that puts that centre mid-view: vertical, centre y -250 in a view 400
                // high gives 250 - 200 = 50.
                Vector2 target = IsVertical ? new Vector2(0, -rc.m_center.y - viewSize.y / 2) : new Vector2(rc.m_center.x - viewSize.x / 2, 0);
                // Animated and unclamped, so the first and last elements can still reach the
                // centre.
                _MoveTo(target, false, false);
            }
            // Reported only when the nearest index changes.
            if (best != m_carouselIndex)
            {
                m_carouselIndex = best;
                OnCarousel?.Invoke(best);
            }
        }

        /// <summary>
        /// How far the content is scrolled: right for horizontal lists, down for vertical ones.
        /// </summary>
        private Vector2 _ScrollOffset()
        {
            Rect view = m_scrollRect.viewRect.rect;
            // The content's top-left corner in the view's local space; when it lies on the view's
            // top-left corner, the result is (0,0).
            Vector3 topLeft = m_scrollRect.viewRect.InverseTransformPoint(m_content.TransformPoint(new Vector3(m_content.rect.xMin, m_content.rect.yMax, 0)));
            // x grows as the content moves left and y as it moves up: a content top 120 above the
            // view top gives y 120.
            return new Vector2(view.xMin - topLeft.x, topLeft.y - view.yMax);
        }

        private void _MoveTo(Vector2 a_scroll, bool a_bImmediately, bool a_bClamp = true)
        {
            // How far the content can scroll on each axis; zero when it fits in the view.
            Vector2 hidden = Vector2.Max(Vector2.zero, m_content.rect.size - m_scrollRect.viewRect.rect.size);
            if (a_bClamp)
            {
                // Example: hidden 600 and a requested 700 become 600; -50 becomes 0.
                a_scroll = new Vector2(Mathf.Clamp(a_scroll.x, 0, hidden.x), Mathf.Clamp(a_scroll.y, 0, hidden.y));
            }
            Vector2 delta = a_scroll - _ScrollOffset();
            // Moving the content left raises the x offset and moving it up raises y, hence the
            // sign flip on x only.
            Vector3 target = m_content.localPosition + new Vector3(IsVertical ? 0 : -delta.x, IsVertical ? delta.y : 0, 0);
            // Stops ScrollRect inertia, which would otherwise carry the content away from the
            // target.
            m_scrollRect.StopMovement();
            if (a_bImmediately)
            {
                m_bMoving = false;
                m_content.localPosition = target;
                // Immediate moves refresh the shown elements now, without waiting for Tick.
                _UpdateVisible();
            }
            else
            {
                m_bMoving = true;
                m_moveElapsed = 0;
                m_moveFrom = m_content.localPosition;
                m_moveTo = target;
            }
        }

        /// <summary>
        /// Element rects one after another from the content's start; the content grows to hold
        /// them along the list's axis.
        /// </summary>
        private void _Layout()
        {
            m_listRects.Clear();
            for (int i = 0; i < m_elementAmount; ++i)
            {
                stRect rc = new stRect();
                rc.m_width = (int)m_elementSize.x;
                rc.m_height = (int)m_elementSize.y;
                // Example: elements 100 wide with spacing 10 start at 0, 110 and 220.
                rc.m_left = IsVertical ? 0 : (int)(i * (m_elementSize.x + m_elementSpacing.x));
                // Vertical tops go down: 0, -110 and -220 for height 100 and spacing 10.
                rc.m_top = IsVertical ? -(int)(i * (m_elementSize.y + m_elementSpacing.y)) : 0;
                rc.m_right = rc.m_left + rc.m_width;
                rc.m_bottom = rc.m_top - rc.m_height;
                rc.m_center = new Vector2(rc.m_left + rc.m_width * 0.5f, rc.m_top - rc.m_height * 0.5f);
                m_listRects.Add(rc);
            }
            // The content ends at the last element's far edge, with no spacing after it: three
            // elements 100 high with spacing 10 give 320; with none, the size is left as it was.
            if (m_elementAmount > 0)
            {
                stRect last = m_listRects[m_elementAmount - 1];
                if (IsVertical)
                {
                    m_content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, -last.m_bottom);
                }
                else
                {
                    m_content.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, last.m_right);
                }
            }
        }

        private void _UpdateVisible()
        {
            if (m_content == null)
            {
                return;
            }
            Vector2 scroll = _ScrollOffset();
            Vector2 viewSize = m_scrollRect.viewRect.rect.size;
            // The keys are copied since _Recycle edits the dictionary during the loop.
            List<int> indexes = new List<int>(m_dictVisible.Keys);
            foreach (int index in indexes)
            {
                if (!_InView(m_listRects[index], scroll, viewSize) && m_dictVisible[index] != m_dragElement)
                {
                    _Recycle(index);
                }
            }
            // Indexes come from m_listRects, so only indexes below the current amount can be
            // shown.
            for (int i = 0; i < m_listRects.Count; ++i)
            {
                if (!m_dictVisible.ContainsKey(i) && _InView(m_listRects[i], scroll, viewSize))
                {
                    ComUIListElementScript element = _Create(i);
                    onItemVisiable?.Invoke(element);
                }
            }
        }

        private static bool _InView(stRect a_rc, Vector2 a_scroll, Vector2 a_viewSize)
        {
            // Strict comparisons: a rect that only touches a view edge is not in view. Vertical
            // edges are negated into downward distances.
            return a_rc.m_right > a_scroll.x && a_rc.m_left < a_scroll.x + a_viewSize.x
                && -a_rc.m_bottom > a_scroll.y && -a_rc.m_top < a_scroll.y + a_viewSize.y;
        }

        private ComUIListElementScript _Create(int a_index)
        {
            ComUIListElementScript element;
            // Pooled elements are reused first; a new copy goes under the content and gets an
            // element script if the template has none.
            if (m_poolElements.Count > 0)
            {
                element = m_poolElements.Pop();
            }
            else
            {
                GameObject obj = Instantiate(m_elementTemplate, m_content, false);
                element = obj.GetComponent<ComUIListElementScript>();
                if (element == null)
                {
                    element = obj.AddComponent<ComUIListElementScript>();
                }
            }
            // Link and index are set on every reuse, since pooled elements have index -1.
            element.m_list = this;
            element.m_index = a_index;
            element.gameObject.SetActive(true);
            _Place(element);
            m_dictVisible[a_index] = element;
            return element;
        }

        private void _Place(ComUIListElementScript a_element)
        {
            RectTransform rt = a_element.GetComponent<RectTransform>();
            Rect content = m_content.rect;
            stRect rc = m_listRects[a_element.m_index];
            // Converts from the content's top-left origin to local space and adds the pivot's
            // share: pivot (0.5,0.5), 100x50 at left 0 and bottom -50 gives (xMin+50, yMax-25).
            rt.localPosition = new Vector3(content.xMin + rc.m_left + rc.m_width * rt.pivot.x, content.yMax + rc.m_bottom + rc.m_height * rt.pivot.y, 0);
        }

        private void _Recycle(int a_index)
        {
            ComUIListElementScript element = m_dictVisible[a_index];
            m_dictVisible.Remove(a_index);
            // It stays under the content, inactive and marked -1, until _Create pops it.
            element.m_index = -1;
            element.gameObject.SetActive(false);
            m_poolElements.Push(element);
        }
    }
}
