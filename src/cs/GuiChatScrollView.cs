/*
 * Wraps a Unity ScrollRect and a ChatSRIA adapter on the same object as a GuiControl that Lua
 * scripts drive. Initialize must run first: it fetches both components, routes scroll changes to a
 * Lua callback and initializes the adapter. Most item methods then just forward to the adapter and
 * do nothing while it is absent. The Lua callbacks are owned here: each setter disposes the
 * previous function, and Clear releases all four. Tick must keep being called so the adapter
 * advances each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LuaInterface;

namespace cs
{
[RequireComponent(typeof(ScrollRect))]
[RequireComponent(typeof(RectTransform))]
[RequireComponent(typeof(ChatSRIA))]
public class GuiChatScrollView : GuiControl
{
    /// <summary>
    /// Set to 5 in Initialize when zero or negative; nothing else in this class reads it.
    /// </summary>
    private int m_preValue;
    public GuiChatScrollView() { }

    ChatSRIA m_chatSRIA;
    ScrollRect m_scrollRect;
    LuaFunction m_onValueChanged;
    LuaFunction m_onVisible;
    LuaFunction m_onItemBeginDrag;
    LuaFunction m_onItemEndDrag;

    public ScrollRect scollRect { get { return m_scrollRect; } }

    /// <summary>
    /// Unity's normalized scroll position, where 0 is the bottom of the content and 1 the top.
    /// </summary>
    public float verticalNormalizedPosition 
    { 
        get{
            return m_scrollRect.verticalNormalizedPosition;
        }
        set{
            m_scrollRect.verticalNormalizedPosition = value;
        }
    }

    /// <summary>
    /// Reports 0 until the adapter has been found.
    /// </summary>
    public int itemsCount
    {
        get{
            if(m_chatSRIA != null)
                return m_chatSRIA.GetItemsCount();
            return 0;
        }
    }

    public int PreValue
    {
        get{return m_preValue;}
        set{m_preValue = value;}
    }
    public LuaFunction OnValueChanged
    {
        get { return m_onValueChanged; }
        // Disposing the old function before taking the new one releases its Lua reference;
        // assigning null, as Clear does, only releases it.
        set
        {
            if (m_onValueChanged != null)
            {
                m_onValueChanged.Dispose();
                m_onValueChanged = null;
            }
            m_onValueChanged = value;
        }
    }
    public LuaFunction OnItemBeginDrag
    {
        get { return m_onItemBeginDrag; }
        set
        {
            if (m_onItemBeginDrag != null)
            {
                m_onItemBeginDrag.Dispose();
                m_onItemBeginDrag = null;
            }
            m_onItemBeginDrag = value;
        }
    }
    public LuaFunction OnItemEndDrag
    {
        get { return m_onItemEndDrag; }
        set
        {
            if (m_onItemEndDrag != null)
            {
                m_onItemEndDrag.Dispose();
                m_onItemEndDrag = null;
            }
            m_onItemEndDrag = value;
        }
    }
    public LuaFunction OnVisible
    {
        get { return m_onVisible; }
        set
        {
            if (m_onVisible != null)
            {
                m_onVisible.Dispose();
                m_onVisible = null;
            }
            m_onVisible = value;
            // The handler is only forwarded when the adapter already exists, and Initialize does
            // not push it later, so a handler set before Initialize never reaches the adapter; set
            // it afterwards.
            if(m_chatSRIA!= null)
                m_chatSRIA.OnVisible = m_onVisible;
        }
    }

    public Transform content { get{ return m_scrollRect.content; } }

    public override bool Initialize(GuiObject a_object)
    {
        if (base.Initialize(a_object))
        {
            m_scrollRect = GetComponent<ScrollRect>();
            // Subscribed once here; every scroll movement goes through _OnValueChanged to the Lua
            // callback.
            m_scrollRect.onValueChanged.AddListener(_OnValueChanged);
            m_chatSRIA = GetComponent<ChatSRIA>();
            m_chatSRIA.Init();
            if (m_chatSRIA == null)
            {
                Logger.Error("GuiChatScrollView加载失败！");
                return false;
            }

            // A value already above zero is kept; zero or negative becomes 5.
            if(PreValue <= 0)
            {
                PreValue = 5;
            }
            return true;
        }
        return false;
    }
    public override void Clear() {
        base.Clear();
        // Each setter disposes the function it held, so assigning null to all four releases every
        // Lua callback.
        OnValueChanged = null;
        OnVisible = null;
        OnItemBeginDrag = null;
        OnItemEndDrag = null;
    }
    public void ScrollTo(int itemIndex, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f)
    {
        if(m_chatSRIA != null)
            m_chatSRIA.ScrollTo(itemIndex, normalizedOffsetFromViewportStart, normalizedPositionOfItemPivotToUse);
    }  

    public void SmoothScrollTo(int itemIndex, float duration, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f, System.Func<float, bool> onProgress = null, bool overrideCurrentScrollingAnimation = false)
    {
        if(m_chatSRIA != null)
            m_chatSRIA.SmoothScrollTo(itemIndex, duration, normalizedOffsetFromViewportStart, normalizedPositionOfItemPivotToUse, onProgress, overrideCurrentScrollingAnimation);
    }

 
    /// <summary>
    /// The Vector2 converts to a Vector3 with z set to 0, so any depth on the content is reset.
    /// </summary>
    public void SetSrollContentLocalPosition(float x, float y){
        if(m_scrollRect != null){
            if(m_scrollRect.content != null)
                m_scrollRect.content.localPosition = new Vector2(x, y);
        }
    }

    public void UpdateExpandFactor(int a_index, float a_fFactor){
        if(m_chatSRIA!= null){
            m_chatSRIA.UpdateExpandFactor(a_index, a_fFactor);
        }
    }

    public void ClearAllData()
    {
        if(m_chatSRIA!= null)
            m_chatSRIA.ClearAllData();
    }

    public void RemoveAllItems(){
        if(m_chatSRIA != null)
            m_chatSRIA.RemoveAllItems();
    }
    public void RemoveItem(bool fromEnd)
    {
        if(m_chatSRIA != null)
            m_chatSRIA.RemoveItem(fromEnd);
    }

    public void AddItem(bool b_atEnd)
    {
        if(m_chatSRIA != null)
            m_chatSRIA.AddItem(b_atEnd);
    }

    public void SetCount(int a_nAmount){
        if(m_chatSRIA != null)
            m_chatSRIA.SetCount(a_nAmount);
    }

    public void UpdateAllItem(int a_nAmount){
        // Updates indices 0 to a_nAmount-1 one at a time; for example 3 updates items 0, 1 and 2,
        // and zero or a negative count does nothing.
        for(int a = 0; a < a_nAmount; ++a)
        {
            UpdateItem(a);
        }
    }

    public void UpdateItem(int a_index)
    {
        if(m_chatSRIA != null)
            m_chatSRIA.UpdateItem(a_index);
    }

    public void SetItemExpanded(int index)
    {
        if(m_chatSRIA != null)
            m_chatSRIA.SetItemExpanded(index);
    }

    /// <summary>
    /// Forwards to the ScrollRect first so dragging still scrolls the list, then notifies Lua
    /// without arguments.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (m_scrollRect != null)
            m_scrollRect.OnBeginDrag(eventData);
        if (OnItemBeginDrag != null)
            OnItemBeginDrag.Call();
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (m_scrollRect != null)
            m_scrollRect.OnEndDrag(eventData);
        if (OnItemEndDrag != null)
            OnItemEndDrag.Call();
    }

    private void _OnValueChanged(Vector2 a_pos)
    {
        if (OnValueChanged != null)
        {
            // a_pos is the ScrollRect's normalized position, passed unchanged to Lua.
            OnValueChanged.Call(a_pos);
        }
    }
 
    public GuiObject GetElemenetByIndex(int index)
    {
        // Only views of items currently shown are returned, so an off-screen index gives null.
        ChatMessageViewsHolder messageViewsHolder = m_chatSRIA.GetItemViewsHolderIfVisible(index);
        if (messageViewsHolder!=null)
        {
            return messageViewsHolder.Obj;
        }
        return null;
    }

    public override void Tick(float a_fElapsed)
    {
        base.Tick(a_fElapsed);
        
        // Advances the adapter after the base control's own tick.
        m_chatSRIA.Tick(a_fElapsed);
    }
}
}
