/*
 * Wraps a ComUIListScript list so Lua code can fill, scroll and page it. Initialize takes the list
 * from the same object and hooks its element-visible, selection, drag-start, drag-end,
 * scroll-value and carousel events to delegates. Each delegate forwards the event to whichever
 * LuaFunction is stored at the moment it fires. Lua sets or replaces those functions through the
 * Add/Set methods and the onCarousel property, and each of these disposes the function it held
 * before storing the new one. Clear disposes all of them before the base clear. Most other members
 * pass straight through to the list or its ScrollRect and need Initialize to have succeeded first.
 */
using UnityEngine;
using UnityEngine.UI;
using Debugger;
using LuaInterface;
using Scripts.UI;

namespace cs
{
    [RequireComponent(typeof(ComUIListScript))]
    [RequireComponent(typeof(RectTransform))]
    public class GuiScrollView : GuiControl
    {
        /// <summary>
        /// Assigned in Initialize. Members that use it without a null check, such as SetCount or
        /// the position properties, must not be called before Initialize succeeds.
        /// </summary>
        ComUIListScript m_scrollList;
        /// <summary>
        /// Called with the element's GuiObject, its index and userDataInt whenever the list reports
        /// an element as visible. This control owns it and disposes it when it is replaced or
        /// cleared.
        /// </summary>
        LuaFunction m_listener = null;
        /// <summary>
        /// Receives only the index of the selected element, with no GuiObject.
        /// </summary>
        LuaFunction m_selectListener = null;

        /// <summary>
        /// Receive the dragged element's index when a drag starts or ends. Storing a new one
        /// disposes the old one.
        /// </summary>
        LuaFunction m_onItemBeginDrag;
        LuaFunction m_onItemEndDrag;
        /// <summary>
        /// Called with no arguments on every ScrollRect value change. The scroll position is not
        /// pushed, so Lua reads it back through the normalized-position properties.
        /// </summary>
        LuaFunction m_onValueChanged;
        /// <summary>
        /// Backing field for onCarousel; the carousel delegate reads it through the property.
        /// </summary>
        LuaFunction m_onCarousel;

        /// <summary>
        /// Passes through to the ScrollRect, where Unity's range is 0 at the bottom to 1 at the
        /// top.
        /// </summary>
        public float verticalNormalizedPosition
        {
            set
            {
                m_scrollList.m_scrollRect.verticalNormalizedPosition = value;
            }
            get
            {
                return m_scrollList.m_scrollRect.verticalNormalizedPosition;
            }
        }

        /// <summary>
        /// 0 is the left edge and 1 the right edge of the scrollable range.
        /// </summary>
        public float horizontalNormalizedPosition
        {
            set
            {
                m_scrollList.m_scrollRect.horizontalNormalizedPosition = value;
            }
            get
            {
                return m_scrollList.m_scrollRect.horizontalNormalizedPosition;
            }
        }

        /// <summary>
        /// Current scroll speed on each axis from the ScrollRect; it is read-only here.
        /// </summary>
        public float velocityX
        {
            get
            {
                return m_scrollList.m_scrollRect.velocity.x;
            }
        }

        public float velocityY
        {
            get
            {
                return m_scrollList.m_scrollRect.velocity.y;
            }
        }

        /// <summary>
        /// Hands out the list's ScrollRect itself, so listeners added through it are not removed by
        /// Clear.
        /// </summary>
        public ScrollRect scollRect
        {
            get
            {
                return m_scrollList.m_scrollRect;
            }
        }

        public Vector2 contentSize
        {
            get
            {
                return m_scrollList.contentSize;
            }
        }

        /// <summary>
        /// Assigning null, as Clear does, disposes the current function and drops it.
        /// </summary>
        public LuaFunction onCarousel
        {
            get
            {
                return m_onCarousel;
            }
            set
            {
                if (m_onCarousel != null)
                {
                    m_onCarousel.Dispose();
                    m_onCarousel = null;
                }
                m_onCarousel = value;
            }
        }

        /// <summary>
        /// Links this list to an enclosing scroll view's ScrollRect and stores the index and page
        /// count on the list. The call is ignored when this view is uninitialized or parent is
        /// null. parent's own list is read unguarded, so parent must already be initialized.
        /// </summary>
        public void SetParentScrollView( GuiScrollView parent, int a_index, int a_num )
        {
            if (m_scrollList != null && parent != null)
            {
                m_scrollList.m_parentScrollRect = parent.m_scrollList.m_scrollRect;
                m_scrollList.m_index = a_index;
                m_scrollList.m_pageNum = a_num;
            }
        }

        /// <summary>
        /// Paging requests made before Initialize are dropped without effect instead of failing.
        /// </summary>
        public void ToNextPage( int a_index )
        {
            if (m_scrollList != null)
            {
                m_scrollList.ToNextPage( a_index );
            }
        }

        public void ToLastPage(int a_index)
        {
            if (m_scrollList != null)
            {
                m_scrollList.ToLastPage(a_index);
            }
        }

        /// <summary>
        /// Unguarded pass-through, so Initialize must run first.
        /// </summary>
        public void SetSrollAreaSize(float x, float y)
        {
            m_scrollList.SetSrollAreaSize(x, y);
        }

        /// <summary>
        /// The list is fetched and hooked only when the base initialization succeeds, and false is
        /// returned otherwise. The delegates read the fields at event time, so Lua functions may be
        /// stored before or after this call.
        /// </summary>
        override public bool Initialize(GuiObject a_object)
        {
            if (base.Initialize(a_object))
            {
                m_scrollList = GetComponent<ComUIListScript>();
                m_scrollList.Initialize();

                // Each element that becomes visible is first initialized as a Node GuiObject in
                // the owner's scene, so Lua gets a usable object. For example, when element 12
                // appears, the listener receives (guiObject, 12, userDataInt).
                m_scrollList.onItemVisiable = delegate (ComUIListElementScript item)
                {
                    GuiObject guiObject = item.GetComponent<GuiObject>();
                    guiObject.Initialize( Owner.OwnerScene, string.Empty, EGuiObjectType.Node, false);
                    if (null != m_listener)
                    {
                        m_listener.BeginPCall();
                        m_listener.Push(guiObject);
                        m_listener.Push(item.m_index);
                        m_listener.Push(userDataInt);
                        m_listener.PCall();
                        m_listener.EndPCall();
                    }
                };

                m_scrollList.onItemSelected = delegate (ComUIListElementScript item)
                {
                    if (null != m_selectListener)
                    {
                        m_selectListener.BeginPCall();
                        m_selectListener.Push(item.m_index);
                        m_selectListener.PCall();
                        m_selectListener.EndPCall();
                    }
                };

                m_scrollList.OnItemBeginDrag = delegate(ComUIListElementScript item)
                {
                    if (null != m_onItemBeginDrag)
                    {
                        m_onItemBeginDrag.BeginPCall();
                        m_onItemBeginDrag.Push(item.m_index);
                        m_onItemBeginDrag.PCall();
                        m_onItemBeginDrag.EndPCall();
                    }
                };

                m_scrollList.OnItemEndDrag = delegate (ComUIListElementScript item)
                {
                    if (null != m_onItemEndDrag)
                    {
                        m_onItemEndDrag.BeginPCall();
                        m_onItemEndDrag.Push(item.m_index);
                        m_onItemEndDrag.PCall();
                        m_onItemEndDrag.EndPCall();
                    }
                };

                // Uses AddListener on the ScrollRect event rather than a single delegate slot.
                // Each call to Initialize therefore adds one more forwarder, so it should run once
                // per instance.
                m_scrollList.m_scrollRect.onValueChanged.AddListener(delegate(Vector2 value)
                {
                    if( null != m_onValueChanged )
                    {
                        m_onValueChanged.BeginPCall();
                        m_onValueChanged.PCall();
                        m_onValueChanged.EndPCall();
                    }
                });

                // Goes through the onCarousel property and Call<int>, passing the carousel index
                // as the only argument.
                m_scrollList.OnCarousel = delegate(int index)
                {
                    if (null != onCarousel)
                    {
                        onCarousel.Call<int>(index);
                    }
                };
                return true;
            }
            return false;
        }

        /// <summary>
        /// Disposes every stored Lua function before base.Clear. The list's delegates stay
        /// attached, but each checks for null, so they become no-ops.
        /// </summary>
        override public void Clear()
        {
            RemoveListener();
            RemoveSelectListener();
            SetItemBeginDragCallback(null);
            SetItemEndDragCallback(null);
            RemoveOnValueChanged();
            onCarousel = null;
            base.Clear();
        }

        /// <summary>
        /// Replaces rather than adds: only one visibility listener exists at a time, and the
        /// previous one is disposed.
        /// </summary>
        public void AddListener(LuaFunction a_listener)
        {
            RemoveListener();
            m_listener = a_listener;
        }

        public void RemoveListener()
        {
            if (null != m_listener)
            {
                m_listener.Dispose();
                m_listener = null;
            }
        }

        /// <summary>
        /// Same replace-and-dispose rule as AddListener, applied to the selection callback.
        /// </summary>
        public void AddSelectListener(LuaFunction a_listener)
        {
            RemoveSelectListener();
            m_selectListener = a_listener;
        }

        public void RemoveSelectListener()
        {
            if (null != m_selectListener)
            {
                m_selectListener.Dispose();
                m_selectListener = null;
            }
        }

        /// <summary>
        /// Passing null only disposes the current callback, which is how Clear uses it.
        /// </summary>
        public void SetItemBeginDragCallback(LuaFunction a_callback)
        {
            if (m_onItemBeginDrag != null)
            {
                m_onItemBeginDrag.Dispose();
                m_onItemBeginDrag = null;
            }

            m_onItemBeginDrag = a_callback;
        }

        public void SetItemEndDragCallback(LuaFunction a_callback)
        {
            if (m_onItemEndDrag != null)
            {
                m_onItemEndDrag.Dispose();
                m_onItemEndDrag = null;
            }

            m_onItemEndDrag = a_callback;
        }

        public void RemoveOnValueChanged()
        {
            if (null != m_onValueChanged)
            {
                m_onValueChanged.Dispose();
                m_onValueChanged = null;
            }
        }

        /// <summary>
        /// Replaces the scroll callback. Passing null is equivalent to RemoveOnValueChanged.
        /// </summary>
        public void SetOnValueChanged( LuaFunction a_callBack )
        {
            RemoveOnValueChanged();
            m_onValueChanged = a_callBack;
        }

        public void SetCount(int a_nCount)
        {
            m_scrollList.SetElementAmount(a_nCount);
        }

        public void MoveElementInScrollArea(int index, float normalizedOffsetFromViewportStart, bool moveImmediately)
        {
            m_scrollList.MoveElementInScrollArea(index, normalizedOffsetFromViewportStart, moveImmediately);
        }

        /// <summary>
        /// The integer width and height become the Vector2 content size handed to the list.
        /// </summary>
        public void SetScrollContent(int nWidth, int nHeight)
        {
            m_scrollList.SetContentSize( new Vector2(nWidth, nHeight));
            
        }


        /// <summary>
        /// The two floats form an offset handed to the list together with the index. Both default
        /// to 0, so SetScrollPosition(5) passes index 5 with offset (0, 0).
        /// </summary>
        public void SetScrollPosition( int nIndex, float fWidth = 0, float fHeight = 0 )
        {
            Vector2 offset = new Vector2(fWidth, fHeight);
            m_scrollList.SetScrollPosition(nIndex, offset);
        }

        public int GetSelectedIndex()
        {
            return m_scrollList.GetSelectedIndex();
        }

        public stRect GetElementRect(int index)
        {
            return m_scrollList.GetElementRect(index);
        }

        public void AutoScroll2Bottom()
        {
            m_scrollList.AutoScroll2Bottom();
        }

        /// <summary>
        /// Returns null when the list has no element at index. Otherwise it returns the GuiObject
        /// component on that element, which is null if the element has none.
        /// </summary>
        public GuiObject GetElemenetByIndex(int index)
        {
            ComUIListElementScript guiScrollElement = m_scrollList.GetElemenet(index);
            if (null != guiScrollElement)
            {
                return guiScrollElement.GetComponent< GuiObject >();
            }
            return null;
        }

        /// <summary>
        /// The base tick runs first, then the list receives the same elapsed time.
        /// </summary>
        override public void Tick(float a_fElapsed)
        {
            base.Tick(a_fElapsed);
            m_scrollList.Tick(a_fElapsed);
        }

        public void SetRollEnable( bool enable )
        {
            m_scrollList.SetRollEnable( enable );
        }
    }
}
