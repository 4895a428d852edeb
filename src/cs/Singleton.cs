/*
 * Lazily creates one instance per concrete subclass T and runs its _Initialize hook; Destroy runs
 * _Clear first, so the next Get builds a fresh instance.
 */
using UnityEngine;

//模块类，全局执行一次

namespace cs
{
    public abstract class Singleton<T> where T :Singleton<T>, new()
    {
        public static T Get()
        {
            if (ms_singleton == null)
            {
                ms_singleton = new T();
                ms_singleton._Initialize();
            }

            return ms_singleton;
        }

        //如果模块可能被替换成其他版本的话，请使用外面这个获取方法
        public static T GetByType(System.Type a_type)
        {
            // Builds a_type through its parameterless constructor instead of T; whichever of Get
            // or GetByType runs first fixes the instance returned by both.
            if (ms_singleton == null)
            {
                ms_singleton = a_type.GetConstructor(new System.Type[0]).Invoke(new object[0]) as T;
                ms_singleton._Initialize();
            }

            return ms_singleton;
        }

        public static void Destroy()
        {
            if (ms_singleton != null)
            {
                ms_singleton._Clear();
                ms_singleton = null;
            }
        }

        protected abstract void _Initialize();
        protected abstract void _Clear();

        protected Singleton()
        {
        }

        private static T ms_singleton;
    }
}
