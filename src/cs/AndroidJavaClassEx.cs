/*
 * Extension methods on Unity's AndroidJavaClass that call a static Java method with up to four
 * arguments, returning nothing, int, float, bool or string, and read or write static int, float
 * and string fields. Each CallStatic helper chooses the overload by counting the leading non-null
 * arguments, so the first null ends the argument list and any later arguments are dropped. For
 * example, CallStaticInt("f", 5, null, 7) calls CallStatic<int>("f", 5). A null therefore can
 * never reach Java as an argument.
 */
using UnityEngine;

namespace cs
{
    public static class AndroidJavaClassEx
    {
        /// <summary>
        /// Calls with no arguments when arg0 is null, otherwise with arg0 up to the last argument
        /// before the first null.
        /// </summary>
        public static void CallStaticVoid(this AndroidJavaClass a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            // A null arg0 means no arguments are passed, whatever arg1 to arg3 hold.
            if (arg0 == null)
            {
                a_obj.CallStatic(methodName);
            }
            else if (arg1 == null)
            {
                a_obj.CallStatic(methodName, arg0);
            }
            else if (arg2 == null)
            {
                a_obj.CallStatic(methodName, arg0, arg1);
            }
            else if (arg3 == null)
            {
                a_obj.CallStatic(methodName, arg0, arg1, arg2);
            }
            else
            {
                // Reached only when all four arguments are non-null.
                a_obj.CallStatic(methodName, arg0, arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Same argument rule as CallStaticVoid, with the Java return value converted to int by
        /// CallStatic&lt;int&gt;.
        /// </summary>
        public static int CallStaticInt(this AndroidJavaClass a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<int>(methodName);
            }
            else if (arg1 == null)
            {
                return a_obj.CallStatic<int>(methodName, arg0);
            }
            else if (arg2 == null)
            {
                return a_obj.CallStatic<int>(methodName, arg0, arg1);
            }
            else if (arg3 == null)
            {
                return a_obj.CallStatic<int>(methodName, arg0, arg1, arg2);
            }
            else
            {
                return a_obj.CallStatic<int>(methodName, arg0, arg1, arg2, arg3);
            }
        }
        /// <summary>
        /// Same argument rule, with the Java return value read as float.
        /// </summary>
        public static float CallStaticFloat(this AndroidJavaClass a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<float>(methodName);
            }
            else if (arg1 == null)
            {
                return a_obj.CallStatic<float>(methodName, arg0);
            }
            else if (arg2 == null)
            {
                return a_obj.CallStatic<float>(methodName, arg0, arg1);
            }
            else if (arg3 == null)
            {
                return a_obj.CallStatic<float>(methodName, arg0, arg1, arg2);
            }
            else
            {
                return a_obj.CallStatic<float>(methodName, arg0, arg1, arg2, arg3);
            }
        }
        /// <summary>
        /// Same argument rule, with the Java return value read as bool.
        /// </summary>
        public static bool CallStaticBool(this AndroidJavaClass a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<bool>(methodName);
            }
            else if (arg1 == null)
            {
                return a_obj.CallStatic<bool>(methodName, arg0);
            }
            else if (arg2 == null)
            {
                return a_obj.CallStatic<bool>(methodName, arg0, arg1);
            }
            else if (arg3 == null)
            {
                return a_obj.CallStatic<bool>(methodName, arg0, arg1, arg2);
            }
            else
            {
                return a_obj.CallStatic<bool>(methodName, arg0, arg1, arg2, arg3);
            }
        }
        /// <summary>
        /// Same argument rule, with the Java return value read as string.
        /// </summary>
        public static string CallStaticString(this AndroidJavaClass a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<string>(methodName);
            }
            else if (arg1 == null)
            {
                return a_obj.CallStatic<string>(methodName, arg0);
            }
            else if (arg2 == null)
            {
                return a_obj.CallStatic<string>(methodName, arg0, arg1);
            }
            else if (arg3 == null)
            {
                return a_obj.CallStatic<string>(methodName, arg0, arg1, arg2);
            }
            else
            {
                return a_obj.CallStatic<string>(methodName, arg0, arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Reads the named static field through the generic GetStatic. No bool getter is defined
        /// here.
        /// </summary>
        public static int GetStaticInt(this AndroidJavaClass a_obj, string fieldName)
        {
            return a_obj.GetStatic<int>(fieldName);
        }
        public static float GetStaticFloat(this AndroidJavaClass a_obj, string fieldName)
        {
            return a_obj.GetStatic<float>(fieldName);
        }
        public static string GetStaticString(this AndroidJavaClass a_obj, string fieldName)
        {
            return a_obj.GetStatic<string>(fieldName);
        }

        /// <summary>
        /// Writes the named static field through the generic SetStatic with the matching value
        /// type.
        /// </summary>
        public static void SetStaticInt(this AndroidJavaClass a_obj, string fieldName, int a_nValue)
        {
            a_obj.SetStatic<int>(fieldName, a_nValue);
        }
        public static void SetStaticFloat(this AndroidJavaClass a_obj, string fieldName, float a_fValue)
        {
            a_obj.SetStatic<float>(fieldName, a_fValue);
        }
        public static void SetStaticString(this AndroidJavaClass a_obj, string fieldName, string a_strValue)
        {
            a_obj.SetStatic<string>(fieldName, a_strValue);
        }
    }

}
