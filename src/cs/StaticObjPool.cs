using UnityEngine.Events;

namespace cs
{
    /// <summary>
    /// One shared pool per type. Init sets the hooks run on Get, on Release and on Clear; without
    /// Init the pool has no hooks.
    /// </summary>
    public static class StaticObjPool<T> where T : new()
    {
        private static ObjectPool<T> ms_pool = new ObjectPool<T>();

        public static void Init(UnityAction<T> a_actionOnGet, UnityAction<T> a_actionOnRelease, UnityAction<T> a_actionOnDestroy)
        {
            ms_pool = new ObjectPool<T>(a_actionOnGet, a_actionOnRelease, a_actionOnDestroy);
        }

        public static T Get()
        {
            return ms_pool.Get();
        }

        public static void Release(T a_element)
        {
            ms_pool.Release(a_element);
        }

        public static void Clear()
        {
            ms_pool.Clear();
        }
    }
}
