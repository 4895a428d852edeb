/*
 * PassEvent forwards a pointer click to other objects under the pointer. GuiToggle wraps a Unity
 * Toggle so that a Lua function runs when it is clicked. PassEvent drops clicks while the
 * GuiManager reports GUI objects fading in or out. Otherwise it raycasts all UI at the click and
 * hands the event to the hits, other than the original target, in turn until one handles it.
 * GuiToggle owns its Lua listener, disposing the old one when replaced or cleared, and exposes the
 * toggle's on state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// 单机时的回调包装
/// </summary>
public class PassEvent : MonoBehaviour, IPointerClickHandler
{
    //单击到发生
    public void OnPointerClick(PointerEventData eventData)
    {
        PassEventTo(eventData, ExecuteEvents.pointerClickHandler);
    }

    public void PassEventTo<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
        // Clicks are ignored while the GuiManager's fade list is non-empty.
        if (!cs.Singleton<cs.GuiManager>.Get().FadeInOrOutGuiObjectListIsEmpty())
        {
            return;
        }
        //屏蔽
        List<RaycastResult> _hitInfoArray = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, _hitInfoArray);
        // The object the click first landed on is skipped below, so the event is not delivered to
        // it again.
        GameObject lastRaycastOld = data.pointerCurrentRaycast.gameObject;
        for (int i = 0; i < _hitInfoArray.Count; i++)
        {
            if (lastRaycastOld != _hitInfoArray[i].gameObject)
            {
                // Execute returns true once some handler on that object consumed the event. The
                // loop then stops, so at most one further object receives the click.
                if (ExecuteEvents.Execute(_hitInfoArray[i].gameObject, data, function))
                {
                    break;
                }
            }
        }
    }
}

namespace cs
{
    /// <summary>
    /// 单选按钮，带2个状态，对应图片、文字、可交互信息变化
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(Toggle))]
    public class GuiToggle : GuiControl, IPointerClickHandler
    {
        //回调
        private LuaFunction m_listener;

        //底层组件
        private Toggle m_tg;

        //设置被点击的回调
        public LuaFunction OnClick
        {
            get { return m_listener; }
            set {
                if(m_listener != null)
                {
                    m_listener.Dispose();
                    m_listener = null;
                }
                m_listener = value;
            }
        }

        public bool IsOn {
            get { return m_tg.isOn; }
            set { m_tg.isOn = value; }
        }

        public override bool Initialize(GuiObject a_object)
        {
            if (base.Initialize(a_object))
            {
                m_tg = GetComponent<Toggle>();
                // Initialization fails when the GameObject has no Toggle component.
                if (m_tg == null) return false;
                return true;
            }
            return false;
        }
        public override void Clear()
        {
            // Assigning null goes through the setter, which disposes the current listener.
            OnClick = null;
            base.Clear();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (m_listener != null)
            {
                // Passes this control as the only argument to the Lua function.
                m_listener.Call(this);
            }
        }
    }
}
