/*
 * Keeps a serialized list of string keys paired with UnityEvents, letting callers find an event by
 * key, optionally creating it, or get an event's index.
 */
using System;
using UnityEngine.Events;
using UnityEngine;

public class EventTable: MonoBehaviour
{
    [SerializeField]
    private System.Collections.Generic.List<Entry> m_Entries = new System.Collections.Generic.List<Entry>();

    [System.Serializable]
    private struct Entry
    {
        public string m_Key;
        public UnityEvent m_Event;
    }

    /// <summary>
    /// Returns the first matching entry's event, so duplicate keys shadow later ones; when none
    /// matches, addIfNotFound appends the key with a new empty event, otherwise null is returned.
    /// </summary>
    public UnityEvent GetEvent(string key, bool addIfNotFound = false)
    {
        for (int i = 0; i < m_Entries.Count; ++i)
        {
            if(m_Entries[i].m_Key == key)
            {
                return m_Entries[i].m_Event;
            }  
        }

        if (addIfNotFound)
        {
            m_Entries.Add(new Entry() { m_Key = key, m_Event = new UnityEvent() });
            return m_Entries[m_Entries.Count - 1].m_Event;
        }
        return null;
    }

    public int IndexOf(UnityEvent evt)
    {
        for (int i = 0; i < m_Entries.Count; ++i)
        {
            if(m_Entries[i].m_Event == evt)
            {
                return i;
            }
        }
        return -1;
    }
}
