/*
 * Keeps released objects on a stack, so Get returns the one released most recently and makes a new
 * T only when the stack is empty. Each action is optional.
 */
using System.Collections.Generic;
using UnityEngine.Events;

namespace cs
{
    /// <summary>
    /// Reuses released objects. Get makes a new one when none is free; the actions run on every
    /// Get and Release.
    /// </summary>
    public class ObjectPool<T> where T : new()
    {
        private readonly Stack<T> m_stack = new Stack<T>();
        private readonly UnityAction<T> m_actionOnGet;
        private readonly UnityAction<T> m_actionOnRelease;
        private readonly UnityAction<T> m_actionOnDestroy;

        public ObjectPool()
        {
        }

        public ObjectPool(UnityAction<T> a_actionOnGet, UnityAction<T> a_actionOnRelease, UnityAction<T> a_actionOnDestroy)
        {
            m_actionOnGet = a_actionOnGet;
            m_actionOnRelease = a_actionOnRelease;
            m_actionOnDestroy = a_actionOnDestroy;
        }

        public T Get()
        {
            // A pooled object comes back in the state the release action left it in.
            T element = m_stack.Count == 0 ? new T() : m_stack.Pop();
            if (m_actionOnGet != null)
            {
                m_actionOnGet(element);
            }
            return element;
        }

        public void Release(T a_element)
        {
            if (m_actionOnRelease != null)
            {
                m_actionOnRelease(a_element);
            }
            m_stack.Push(a_element);
        }

        public void Clear()
        {
            if (m_actionOnDestroy != null)
            {
                // Only objects held in the pool reach the destroy action; objects out from Get and
                // not released are untouched.
                foreach (T element in m_stack)
                {
                    m_actionOnDestroy(element);
                }
            }
            m_stack.Clear();
        }
    }
}
