using System.Collections.Generic;

namespace cs
{
    /// <summary>
    /// Shared pool of lists: Get returns an empty list, Release clears it for the next Get.
    /// </summary>
    public static class ListPool<T>
    {
        private static readonly ObjectPool<List<T>> ms_pool = new ObjectPool<List<T>>(null, a_list => a_list.Clear(), null);

        public static List<T> Get()
        {
            return ms_pool.Get();
        }

        public static void Release(List<T> a_list)
        {
            ms_pool.Release(a_list);
        }
    }
}
