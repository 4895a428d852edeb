/*
 * Extension methods on Unity's AndroidJavaObject that wrap the generic Call, CallStatic, Get,
 * GetStatic, Set and SetStatic with fixed types: int, float, bool and string for calls, and int,
 * float and string for fields. Each call helper takes up to four optional arguments and decides
 * how many to pass by finding the first null. Arguments before that null are forwarded, and it and
 * every later slot are dropped. The field helpers forward straight to the generic accessors with
 * no checks.
 */
using UnityEngine;

namespace cs
{
    public static class AndroidJavaObjectEx
    {
        /// <summary>
        /// Invokes an instance Java method and discards any result. A null argument means "stop
        /// here", so a Java method cannot receive a null through this helper. A call such as
        /// CallVoid("m", null, 5) runs m() with zero arguments, not m(null, 5).
        /// </summary>
        public static void CallVoid(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            // Each test checks one slot in order from arg0 to arg3, and the first null fixes the
            // argument count. Reordering these tests would change which overload of Call is
            // reached.
            if (arg0 == null)
            {
                a_obj.Call(methodName);
                return;
            }
            if (arg1 == null)
            {
                a_obj.Call(methodName, arg0);
                return;
            }
            if (arg2 == null)
            {
                a_obj.Call(methodName, arg0, arg1);
                return;
            }
            if (arg3 == null)
            {
                a_obj.Call(methodName, arg0, arg1, arg2);
                return;
            }

            // All four slots are non-null here, so exactly four arguments are passed; these
            // helpers cannot pass a fifth.
            a_obj.Call(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// Uses the same dispatch as CallVoid but reads the Java return value through
        /// Call&lt;int&gt;. For example, CallInt("add", 2, 3) stops at arg2, so it passes the boxed
        /// 2 and 3 and returns the Java method's int result.
        /// </summary>
        public static int CallInt(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.Call<int>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.Call<int>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.Call<int>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.Call<int>(methodName, arg0, arg1, arg2);
            }

            return a_obj.Call<int>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// Uses the same null-terminated argument dispatch, reading the result through
        /// Call&lt;float&gt;.
        /// </summary>
        public static float CallFloat(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.Call<float>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.Call<float>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.Call<float>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.Call<float>(methodName, arg0, arg1, arg2);
            }

            return a_obj.Call<float>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// Uses the same null-terminated argument dispatch, reading the result through
        /// Call&lt;bool&gt;.
        /// </summary>
        public static bool CallBool(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.Call<bool>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.Call<bool>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.Call<bool>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.Call<bool>(methodName, arg0, arg1, arg2);
            }

            return a_obj.Call<bool>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// Uses the same null-terminated argument dispatch, reading the result through
        /// Call&lt;string&gt;.
        /// </summary>
        public static string CallString(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.Call<string>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.Call<string>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.Call<string>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.Call<string>(methodName, arg0, arg1, arg2);
            }

            return a_obj.Call<string>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// The static helpers go through CallStatic, which calls a static method on the object's
        /// Java class rather than on the instance. Argument counting works exactly as in the
        /// instance helpers.
        /// </summary>
        public static int CallStaticInt(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<int>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.CallStatic<int>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.CallStatic<int>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.CallStatic<int>(methodName, arg0, arg1, arg2);
            }

            return a_obj.CallStatic<int>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// This is the static counterpart of CallFloat, with the same first-null cutoff.
        /// </summary>
        public static float CallStaticFloat(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<float>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.CallStatic<float>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.CallStatic<float>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.CallStatic<float>(methodName, arg0, arg1, arg2);
            }

            return a_obj.CallStatic<float>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// This is the static counterpart of CallBool, with the same first-null cutoff.
        /// </summary>
        public static bool CallStaticBool(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<bool>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.CallStatic<bool>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.CallStatic<bool>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.CallStatic<bool>(methodName, arg0, arg1, arg2);
            }

            return a_obj.CallStatic<bool>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// This is the static counterpart of CallString, with the same first-null cutoff.
        /// </summary>
        public static string CallStaticString(this AndroidJavaObject a_obj, string methodName, object arg0 = null, object arg1 = null, object arg2 = null, object arg3 = null)
        {
            if (arg0 == null)
            {
                return a_obj.CallStatic<string>(methodName);
            }
            if (arg1 == null)
            {
                return a_obj.CallStatic<string>(methodName, arg0);
            }
            if (arg2 == null)
            {
                return a_obj.CallStatic<string>(methodName, arg0, arg1);
            }
            if (arg3 == null)
            {
                return a_obj.CallStatic<string>(methodName, arg0, arg1, arg2);
            }

            return a_obj.CallStatic<string>(methodName, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// Get and Set read and write Java fields, not methods. The
        /// field type must match the generic type.
        /// </summary>
        public static int GetInt(this AndroidJavaObject a_obj, string fieldName)
        {
            return a_obj.Get<int>(fieldName);
        }

        public static float GetFloat(this AndroidJavaObject a_obj, string fieldName)
        {
            return a_obj.Get<float>(fieldName);
        }

        public static string GetString(this AndroidJavaObject a_obj, string fieldName)
        {
            return a_obj.Get<string>(fieldName);
        }

        /// <summary>
        /// GetStatic reads the field on the object's class, so any instance of that Java class
        /// yields the same value.
        /// </summary>
        public static int GetStaticInt(this AndroidJavaObject a_obj, string fieldName)
        {
            return a_obj.GetStatic<int>(fieldName);
        }

        public static float GetStaticFloat(this AndroidJavaObject a_obj, string fieldName)
        {
            return a_obj.GetStatic<float>(fieldName);
        }

        public static string GetStaticString(this AndroidJavaObject a_obj, string fieldName)
        {
            return a_obj.GetStatic<string>(fieldName);
        }

        /// <summary>
        /// There is no conversion or validation here. The value is handed to Set&lt;int&gt;
        /// unchanged.
        /// </summary>
        public static void SetInt(this AndroidJavaObject a_obj, string fieldName, int a_nValue)
        {
            a_obj.Set<int>(fieldName, a_nValue);
        }

        public static void SetFloat(this AndroidJavaObject a_obj, string fieldName, float a_fValue)
        {
            a_obj.Set<float>(fieldName, a_fValue);
        }

        /// <summary>
        /// There is no null check, so a null a_strValue is passed to Set&lt;string&gt; as it is.
        /// </summary>
        public static void SetString(this AndroidJavaObject a_obj, string fieldName, string a_strValue)
        {
            a_obj.Set<string>(fieldName, a_strValue);
        }

        /// <summary>
        /// SetStatic writes the class-level field, so the new value is seen through every instance
        /// of that Java class.
        /// </summary>
        public static void SetStaticInt(this AndroidJavaObject a_obj, string fieldName, int a_nValue)
        {
            a_obj.SetStatic<int>(fieldName, a_nValue);
        }

        public static void SetStaticFloat(this AndroidJavaObject a_obj, string fieldName, float a_fValue)
        {
            a_obj.SetStatic<float>(fieldName, a_fValue);
        }

        public static void SetStaticString(this AndroidJavaObject a_obj, string fieldName, string a_strValue)
        {
            a_obj.SetStatic<string>(fieldName, a_strValue);
        }
    }
}
