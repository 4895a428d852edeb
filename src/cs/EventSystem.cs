/*
 * Keeps two maps: event names to integer ids, and each defined id to its listener handler. An id
 * must go through DefineEvent before it can take listeners or be sent. Until then, register,
 * unregister and send calls on it only log an error and do nothing. Sending wraps the parameter in
 * a new Event tagged Int or String and hands it straight to the id's handler, so listeners run on
 * the caller's stack. _Clear disposes every handler and forgets all names.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using LuaInterface;

namespace cs
{
    /// <summary>
    /// Game events by id: each defined event has a GameEventHandler holding its C# and Lua
    /// listeners. SendEventImmediate reaches them at once.
    /// </summary>
    public class EventSystem : Singleton<EventSystem>, IUpdate
    {
        private Dictionary<int, GameEventHandler> m_dictHandlers = new Dictionary<int, GameEventHandler>();
        private Dictionary<string, int> m_dictEventIDs = new Dictionary<string, int>();

        /// <summary>
        /// A name defined again points at the latest id.
        /// </summary>
        public void DefineEvent(int a_nID, string a_strName)
        {
            m_dictEventIDs[a_strName] = a_nID;
            // Defining an id again, even under a new name, keeps its existing handler and
            // listeners, so several names can lead to one id.
            if (!m_dictHandlers.ContainsKey(a_nID))
            {
                m_dictHandlers.Add(a_nID, new GameEventHandler());
            }
        }

        /// <summary>
        /// -1 for a name never defined.
        /// </summary>
        public int GetEventID(string a_strName)
        {
            int nID;
            return m_dictEventIDs.TryGetValue(a_strName, out nID) ? nID : -1;
        }

        public void RegisterHandler(int a_nID, UnityAction<Event> a_handler)
        {
            // _GetHandler logs an undefined id and returns null, so a listener registered before
            // DefineEvent is dropped.
            GameEventHandler handler = _GetHandler(a_nID);
            if (handler != null)
            {
                handler.RegisterHandler(a_handler);
            }
        }

        public void RegisterHandler(int a_nID, LuaFunction a_handler, LuaTable a_self, int a_nGroupID = 0)
        {
            GameEventHandler handler = _GetHandler(a_nID);
            if (handler != null)
            {
                // The group id lets UnregisterHandlers later remove this listener together with
                // others of the same group; it defaults to 0.
                handler.RegisterHandler(a_handler, a_self, a_nGroupID);
            }
        }

        public void UnregisterHandler(int a_nID, UnityAction<Event> a_handler)
        {
            GameEventHandler handler = _GetHandler(a_nID);
            if (handler != null)
            {
                handler.UnregisterHandler(a_handler);
            }
        }

        public void UnregisterHandler(int a_nID, LuaFunction a_handler, LuaTable a_self)
        {
            GameEventHandler handler = _GetHandler(a_nID);
            if (handler != null)
            {
                handler.UnregisterHandler(a_handler, a_self);
            }
        }

        /// <summary>
        /// Removes the Lua listeners of a group from every event.
        /// </summary>
        public void UnregisterHandlers(int a_nGroupID)
        {
            // Every handler is asked, including those with no listener in the group.
            foreach (var kvp in m_dictHandlers)
            {
                kvp.Value.UnregisterHandlers(a_nGroupID);
            }
        }

        public void SendEventImmediate(int a_nID, int a_nParam)
        {
            Event evt = new Event();
            evt.id = a_nID;
            evt.eParamType = Event.EParamType.Int;
            evt.intParam = a_nParam;
            // No id check here: an undefined id is logged by the lookup in _Handle and the event
            // is dropped.
            _Handle(evt);
        }

        public void SendEventImmediate(string a_strName, string a_strParam)
        {
            int nID = GetEventID(a_strName);
            // GetEventID gives -1 for an unknown name, so the event is logged and never built.
            if (nID < 0)
            {
                Logger.Error("事件未定义：{0}", a_strName);
                return;
            }
            Event evt = new Event();
            evt.id = nID;
            evt.eParamType = Event.EParamType.String;
            evt.stringParam = a_strParam;
            _Handle(evt);
        }

        /// <summary>
        /// Nothing is queued: every event is sent immediately.
        /// </summary>
        public void Tick(float a_fElapsed)
        {
        }

        private GameEventHandler _GetHandler(int a_nID)
        {
            GameEventHandler handler;
            if (!m_dictHandlers.TryGetValue(a_nID, out handler))
            {
                Logger.Error("事件未定义：{0}", a_nID);
                return null;
            }
            return handler;
        }

        private void _Handle(Event a_event)
        {
            GameEventHandler handler = _GetHandler(a_event.id);
            if (handler != null)
            {
                handler.Handle(a_event);
            }
        }

        protected override void _Initialize()
        {
        }

        protected override void _Clear()
        {
            // Handlers are disposed before both maps are emptied. After _Clear, DefineEvent must
            // run again before any event can take listeners or be sent.
            foreach (var kvp in m_dictHandlers)
            {
                kvp.Value.Dispose();
            }
            m_dictHandlers.Clear();
            m_dictEventIDs.Clear();
        }
    }
}
