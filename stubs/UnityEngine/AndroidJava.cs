// Stands in for UnityEngine.AndroidJavaObject/AndroidJavaClass off Android: there is no Java VM, so creating one and every Java call throw.
using System;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// Nothing here releases a Java reference, unlike Unity, whose Dispose frees the global JNI
        /// reference it holds.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { throw NoJavaVM("new " + className, args); }

        // Names the Java call and how many arguments reached it.
        protected static AndroidJavaException NoJavaVM(string call, object[] args)
        {
            return new AndroidJavaException(string.Format("no Java VM: {0} with {1} argument(s)", call, args == null ? 0 : args.Length));
        }

        public void Call(string methodName, params object[] args) { throw NoJavaVM("Call " + methodName, args); }
        public T Call<T>(string methodName, params object[] args) { throw NoJavaVM("Call<" + typeof(T).Name + "> " + methodName, args); }
        public void CallStatic(string methodName, params object[] args) { throw NoJavaVM("CallStatic " + methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { throw NoJavaVM("CallStatic<" + typeof(T).Name + "> " + methodName, args); }
        public T Get<T>(string fieldName) { throw NoJavaVM("Get<" + typeof(T).Name + "> " + fieldName, null); }
        public void Set<T>(string fieldName, T val) { throw NoJavaVM("Set<" + typeof(T).Name + "> " + fieldName, new object[] { val }); }
        public T GetStatic<T>(string fieldName) { throw NoJavaVM("GetStatic<" + typeof(T).Name + "> " + fieldName, null); }
        public void SetStatic<T>(string fieldName, T val) { throw NoJavaVM("SetStatic<" + typeof(T).Name + "> " + fieldName, new object[] { val }); }
        /// <summary>
        /// Always IntPtr.Zero in this stub, where Unity returns the JNI reference of the Java
        /// object.
        /// </summary>
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
