/*
 * Hands out pooled T objects through Handles. Acquire stamps a handle with a slot index and a new
 * magic, Release marks that slot free, and GetReference returns the object only while the handle's
 * magic still matches the slot's. Freed slots are reused last-in first-out, and a reused slot
 * keeps its existing T object rather than getting a new one.
 */
using System;
using System.Collections.Generic;


namespace cs
{
    
    public class HandleManager<T> where T : class, new()
    {
        public T Acquire(Handle handle)
        {
            uint idx;
            if (m_FreeSlots.Count > 0)
            {
                idx = m_FreeSlots.Pop();
                handle.Init(idx);
                m_MagicNumbers[(int)idx] = handle.GetMagic();
            }
            else
            {
                idx = (uint)m_MagicNumbers.Count;
                handle.Init(idx);

                m_UserDatas.Add(new T());
                m_MagicNumbers.Add(handle.GetMagic());
            }

            return m_UserDatas[(int)idx];
        }

        public T Release(Handle handle)
        {
            uint idx = handle.GetIndex();
            int key = (int)idx;

            // Magic 0 marks a freed slot, so releasing the same handle twice, or releasing a
            // handle whose slot was reused, leaves the free stack unchanged.
            if (idx < m_UserDatas.Count && handle.GetMagic() != 0 && m_MagicNumbers[key] == handle.GetMagic())
            {
                m_MagicNumbers[key] = 0;
                m_FreeSlots.Push(idx);
            }

            return m_UserDatas[key];
        }

        public T GetReference(Handle handle)
        {
            if (handle.IsNull())
                return null;

            uint idx = handle.GetIndex();
            // Example: a handle gets slot 0 with magic 7, it is released, and slot 0 is acquired
            // again with magic 8; the old handle now fails this check and gets null.
            if (idx < m_UserDatas.Count && m_MagicNumbers[(int)idx] == handle.GetMagic())
                return m_UserDatas[(int)idx];

            return null;
        }

        public int GetUsedHandleCount()
        {
            return m_MagicNumbers.Count - m_FreeSlots.Count;
        }

        public bool HasUsedHandles()
        {
            return GetUsedHandleCount() != 0;
        }

        public List<T> GetUseDatas()
        {
            return m_UserDatas;
        }

        private List<T> m_UserDatas = new List<T>();
        private List<UInt32> m_MagicNumbers = new List<uint>();
        private Stack<UInt32> m_FreeSlots = new Stack<uint>();
    }
}
