/*
 * Creates one persistent GameObject per T on the first Get, adds T to it and calls _Initialize
 * once. Destroy calls _Clear, destroys that object and resets the field, so a later Get builds a
 * fresh instance.
 */
using UnityEngine;

namespace cs
{
    /// <summary>
    /// 基于Mono的单件基类。
    /// 不能在自身构造方法中使用Monobehaviour相关函数。
    /// </summary>
    public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        public static T Get()
        {
            if (ms_singleton == null)
            {
                GameObject obj = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(obj);
                ms_singleton = obj.AddComponent<T>();
                ms_singleton._Initialize();
            }
            return ms_singleton;
        }

        public static void Destroy()
        {
            if (ms_singleton != null)
            {
                ms_singleton._Clear();
                Destroy(ms_singleton.gameObject);
                ms_singleton = null;
            }
        }

        protected abstract void _Initialize();

        protected abstract void _Clear();

        /// <summary>
        /// Static in a generic class, so each concrete T has its own instance.
        /// </summary>
        static T ms_singleton = null;
    }
}
