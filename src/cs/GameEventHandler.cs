/*
 * Keeps two subscriber lists for game events, one of C# delegates and one of Lua functions bound
 * to an optional self table, and dispatches each event to both. Both lists are created lazily on
 * first registration, and registration ignores duplicates. Handle walks a pooled snapshot of each
 * list, so handlers may register or unregister during dispatch without disturbing the loop. Lua
 * handlers carry a group ID so a whole group can be removed at once, and removing a Lua handler
 * releases its function and table references.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;

using LuaInterface;

namespace cs
{
    /// <summary>
    /// 游戏事件处理
    /// </summary>
    public class GameEventHandler
    {
        /// <summary>
        /// Both lists stay null until the first registration, which is why the count properties and
        /// the other methods check for null first.
        /// </summary>
        private List<UnityAction<Event>> m_listHandlers;        // 处理列表
        private List<LuaHandler> m_listLuaHandles;

        public int handleCount
        {
            get
            {
                if (m_listHandlers != null)
                {
                    return (m_listHandlers.Count);
                }

                return (0);
            }
        }

        public int luaHandleCount
        {
            get
            {
                if (m_listLuaHandles != null)
                {
                    return (m_listLuaHandles.Count);
                }

                return (0);
            }
        }

        /// <summary>
        /// 注册回调
        /// </summary>
        /// <param name="a_handler"></param>
        public void RegisterHandler(UnityAction<Event> a_handler)
        {
            if (m_listHandlers == null)
            {
                m_listHandlers = new List<UnityAction<Event>>();
            }

            // Contains compares delegates by value, so registering the same method on the same
            // target twice keeps a single entry.
            if (m_listHandlers.Contains(a_handler) == false)
            {
                m_listHandlers.Add(a_handler);
            }
        }

        /// <summary>
        /// 注册Lua回调
        /// </summary>
        /// <param name="a_handler"></param>
        public void RegisterHandler(LuaFunction a_handler, LuaTable a_self, int a_nGroupID = 0)
        {
            if (a_handler == null)
            {
                return;
            }

            if (m_listLuaHandles == null)
            {
                m_listLuaHandles = new List<LuaHandler>();
            }

            // A handler counts as a duplicate only when both function and self match; the same
            // function with another self is added, and a duplicate keeps its first group ID.
            for (int i = 0; i < m_listLuaHandles.Count; i++)
            {
                LuaHandler handler = m_listLuaHandles[i];
                if (handler.func == a_handler && handler.self == a_self)
                {
                    return;
                }   
            }

            LuaHandler item = new LuaHandler();

            item.func = a_handler;
            item.self = a_self;
            item.groupID = a_nGroupID;

            m_listLuaHandles.Add(item);
        }

        /// <summary>
        /// 注销回调
        /// </summary>
        /// <param name="a_handler"></param>
        public void UnregisterHandler(UnityAction<Event> a_handler)
        {
            if (m_listHandlers != null)
            {
                m_listHandlers.Remove(a_handler);
            }
        }

        /// <summary>
        /// 注销回调
        /// </summary>
        /// <param name="a_handler"></param>
        public void UnregisterHandler(LuaFunction a_handler, LuaTable a_self)
        {
            if (a_handler != null)
            {
                if (m_listLuaHandles != null)
                {
                    for (int i = 0; i < m_listLuaHandles.Count; i++)
                    {
                        LuaHandler handler = m_listLuaHandles[i];
                        // Only the first matching pair is removed, in line with registration never
                        // adding duplicates; it is disposed before removal so its Lua references
                        // are released.
                        if (handler.func == a_handler && handler.self == a_self)
                        {
                            handler.Dispose();
                            m_listLuaHandles.RemoveAt(i);
                            return;
                        }
                    }  
                }
            }
        }

        /// <summary>
        /// 注销回调
        /// </summary>
        /// <param name="a_nGroupID"></param>
        public void UnregisterHandlers(int a_nGroupID)
        {
            // Rebuilds the list without the given group and disposes the handlers it drops; for
            // example, groups [0, 2, 0] with ID 0 leave one handler of group 2.
            if (m_listLuaHandles != null)
            {
                List<LuaHandler> newListHandlers = ListPool<LuaHandler>.Get();

                for (int i = 0; i < m_listLuaHandles.Count; i++)
                {
                    if (m_listLuaHandles[i].groupID != a_nGroupID)
                    {
                        newListHandlers.Add(m_listLuaHandles[i]);
                    }
                    else
                    {
                        m_listLuaHandles[i].Dispose();
                    }
                }

                // The temporary list's contents are copied back before it goes back to the pool,
                // so the pool can reuse it.
                m_listLuaHandles.Clear();
                m_listLuaHandles.AddRange(newListHandlers);
                ListPool<LuaHandler>.Release(newListHandlers);
            }
        }

        /// <summary>
        /// 事件处理
        /// </summary>
        public void Handle(Event a_event)
        {
            if (m_listHandlers != null)
            {
                try
                {
                    // A snapshot is iterated instead of m_listHandlers, so a handler that
                    // registers or unregisters during this call changes only the next dispatch.
                    var handlers = ListPool<UnityAction<Event>>.Get();

                    handlers.AddRange(m_listHandlers);
                    for (int i = 0; i < handlers.Count; ++i)
                    {
                        handlers[i](a_event);
                    }

                    ListPool<UnityAction<Event>>.Release(handlers);
                }
                catch (System.Exception ex)
                {
                    // An exception from any handler ends this loop, so later C# handlers miss this
                    // event, but the Lua handlers below still run.
                    Debug.LogError(ex);
                }         
            }

            if (m_listLuaHandles != null)
            {
                try
                {
                    var handlers = ListPool<LuaHandler>.Get();
                    handlers.AddRange(m_listLuaHandles);
                    for (int i = 0; i < handlers.Count; ++i)
                    {
                        LuaFunction func = handlers[i].func;
                        // A handler unregistered earlier in this dispatch has been disposed, which
                        // set its func to null, and the snapshot holds that same object, so it is
                        // skipped here.
                        if (func == null)
                        {
                            continue;
                        }
                        func.BeginPCall();
                        // A self table is pushed first, so a Lua method receives it as self ahead
                        // of the event arguments.
                        if (handlers[i].self != null)
                        {
                            func.Push(handlers[i].self);
                        }
                        
                        // Other param types push no arguments, so the function gets only self, if
                        // there is one; Var always pushes all four values.
                        switch (a_event.eParamType)
                        {
                            case Event.EParamType.Int:
                            {
                                func.Push(a_event.intParam);
                                break;
                            }
                            case Event.EParamType.String:
                            {
                                func.Push(a_event.stringParam);
                                break;
                            }
                            case Event.EParamType.Var:
                            {
                                func.Push(a_event.varParam1);
                                func.Push(a_event.varParam2);
                                func.Push(a_event.varParam3);
                                func.Push(a_event.varParam4);
                                break;
                            }
                        }
                        func.PCall();
                        func.EndPCall();
                    }
                    ListPool<LuaHandler>.Release(handlers);
                }
                catch (System.Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }

        public void Dispose()
        {
            // Only Lua handlers are released; the C# delegate list is kept, and a later Lua
            // registration creates a new list.
            if (m_listLuaHandles != null)
            {
                for (int i = 0; i < m_listLuaHandles.Count; i++)
                {
                    m_listLuaHandles[i].Dispose();
                }

                m_listLuaHandles.Clear();
                m_listLuaHandles = null;
            }
        }

        /// <summary>
        /// Pairs a Lua function with the table it is called on and the group ID it can be removed
        /// by.
        /// </summary>
        class LuaHandler
        {
            public LuaFunction func = null;
            public LuaTable self = null;
            public int groupID = 0;

            /// <summary>
            /// Each reference is nulled after its Dispose, so it is released at most once and a
            /// second call does nothing.
            /// </summary>
            public void Dispose()
            {
                if (func != null)
                {
                    func.Dispose(1);
                    func = null;
                }

                if (self != null)
                {
                    self.Dispose(1);
                    self = null;
                }
            }
        }
    }
}
