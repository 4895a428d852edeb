/*
 * Exposes a plain ScrollRect to Lua. Initialize looks up the ScrollRect on the same object and
 * adds a forwarder to its value-changed event, which calls the stored LuaFunction with the new x
 * and y position. SetOnValueChanged disposes the previous function before storing the new one. The
 * normalized-position properties read and write the ScrollRect directly, so they need Initialize
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using Debugger;
using LuaInterface;

namespace cs
{
    [RequireComponent(typeof(ScrollRect))]
    [RequireComponent(typeof(RectTransform))]
    public class GuiScrollViewOriginal : GuiControl
    {
        /// <summary>
        /// Public, but overwritten in Initialize by the component found on this object.
        /// </summary>
        public ScrollRect m_scrollRect;

        LuaFunction m_onValueChanged;

        public ScrollRect scollRect
        {
            get
            {
                return m_scrollRect;
            }
        }

        override public bool Initialize(GuiObject a_object)
        {
            if (base.Initialize(a_object))
            {
                m_scrollRect = GetComponent<ScrollRect>();

                // Pushes x then y as two separate numbers, so a position of (0, 1) reaches Lua as
                // the arguments 0, 1.
                m_scrollRect.onValueChanged.AddListener(delegate (Vector2 item)
                {
                    if (m_onValueChanged != null)
                    {
                        m_onValueChanged.BeginPCall();
                        m_onValueChanged.Push(item.x);
                        m_onValueChanged.Push(item.y);
                        m_onValueChanged.PCall();
                        m_onValueChanged.EndPCall();
                    }
                });
                return true;
            }

            return false;

        }

        override public void Clear()
        {
            base.Clear();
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
        /// Passing null just disposes and drops the current callback.
        /// </summary>
        public void SetOnValueChanged(LuaFunction a_callBack)
        {
            RemoveOnValueChanged();
            m_onValueChanged = a_callBack;
        }

        public float horizontalNormalizedPosition
        {
            set
            {
                m_scrollRect.horizontalNormalizedPosition = value;
            }
            get
            {
                return m_scrollRect.horizontalNormalizedPosition;
            }
        }

        public float verticalNormalizedPosition
        {
            set
            {
                m_scrollRect.verticalNormalizedPosition = value;
            }
            get
            {
                return m_scrollRect.verticalNormalizedPosition;
            }
        }
    }
}
