/*
 * Static helpers used across the game: upward searches of the transform hierarchy for the nearest
 * matching component, conversions between absolute, Assets-relative and media-relative paths built
 * on Application.dataPath and AssetManager.mediaPath, file and folder name parsing, a recursive
 * folder move, platform and payment lookups, PlayerPrefs wrappers, random numbers from one shared
 * System.Random, and guarded creation of Android Java objects. The path converters call one
 * another, so AssetPathToFullPath routes through AssetPathToMediaPath and then
 * MediaPathToFullPath. Many helpers return null, default or an empty string for null or empty
 * input instead of throwing.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace cs
{
	/// <summary>	
	/// <br> ====================================</br>
	/// <br> 公共方法类</br>
	/// <br> ====================================</br>
	/// </summary>
	public static class Utility
	{
        /// <summary>
        /// An empty path means the component on a_obj itself; otherwise transform.Find resolves the
        /// path relative to a_obj, and a missing child yields default(T).
        /// </summary>
        public static T FindCompoent<T>(GameObject a_obj, string a_strPath)
        {
            if (a_obj == null)
            {
                return default(T);
            }

            if (string.IsNullOrEmpty(a_strPath))
            {
                return a_obj.GetComponent<T>();
            }

            Transform trans = a_obj.transform.Find(a_strPath);
            if (trans == null)
            {
                return default(T);
            }

            return trans.GetComponent<T>();
        }

        public static GuiControl FindGuiCtrlOwner(Transform a_trans)
        {
            if (a_trans == null)
            {
                return null;
            }

            // The walk starts at a_trans itself and climbs parent by parent, so the nearest
            // GuiControl wins, and null comes back only after the root has been checked.
            GuiControl guiControl = null;
            Transform trans = a_trans;
            while (trans != null)
            {
                guiControl = trans.GetComponent<GuiControl>();
                if (guiControl != null)
                {
                    return guiControl;
                }

                trans = trans.parent;
            }

            return null;
        }

        public static GuiObject FindGuiObjectOwner(Transform a_trans, EGuiObjectType eType = EGuiObjectType.UI)
        {
            if (a_trans == null)
            {
                return null;
            }

            GuiObject guiObj = null;
            Transform trans = a_trans;
            while (trans != null)
            {
                // A GuiObject of a different type does not stop the search; the loop keeps
                // climbing until one with the requested eType is found.
                guiObj = trans.GetComponent<GuiObject>();
                if (guiObj != null && guiObj.GuiObjectType == eType)
                {
                    return guiObj;
                }

                trans = trans.parent;
            }

            return null;
        }

        public static T GetCompoentInParentEx<T>(this Component a_compoent, bool a_bInculdeInactive)
        {
            // Here the walk up the parents is done by hand and calls GetComponent on every level,
            // whereas the else branch uses Unity's GetComponentInParent, which by default skips
            // inactive GameObjects.
            if (a_bInculdeInactive)
            {
                T component = default(T);
                Transform trans = a_compoent.transform;
                while (trans != null)
                {
                    component = trans.GetComponent<T>();
                    if (component != null)
                    {
                        return component;
                    }
                    trans = trans.parent;
                }

                return component;
            }
            else
            {
                return a_compoent.GetComponentInParent<T>();
            }
        }

        public static GuiScrollView FindGuiScrollOwner(Transform a_trans)
        {
            if (a_trans == null)
            {
                return null;
            }

            GuiScrollView guiScroll = null;
            Transform trans = a_trans;
            // Same nearest-first upward walk as FindGuiCtrlOwner, starting on a_trans itself.
            while (trans != null)
            {
                guiScroll = trans.GetComponent<GuiScrollView>();
                if (guiScroll != null)
                {
                    return guiScroll;
                }

                trans = trans.parent;
            }

            return null;
        }

        public static T FindComponentOwner<T> (Transform a_trans)
            where T : UnityEngine.Component
        {
            if (a_trans == null)
            {
                return null;
            }

            T tComponent = null;
            Transform trans = a_trans;
            while (trans != null)
            {
                // Generic form of the upward walk; the Component constraint lets it return null
                // directly.
                tComponent = trans.GetComponent<T>();
                if (tComponent != null)
                {
                    return tComponent;
                }

                trans = trans.parent;
            }

            return null;
        }

        public static Component FindComponentOwner(Transform a_trans, Type a_type)
        {
            if (a_trans == null)
            {
                return null;
            }

            Component component = null;
            Transform trans = a_trans;
            while (trans != null)
            {
                // Non-generic form for a type known only at runtime, checked level by level from
                // a_trans to the root.
                component = trans.GetComponent(a_type);
                if (component != null)
                {
                    return component;
                }

                trans = trans.parent;
            }

            return null;
        }

        public static int intRate = 1000;

        public static float floatRate = 1000f;
		
		/// <summary>
		/// or运算
		/// </summary>
		/// <param name="a_nLeft">左边</param>
		/// <param name="a_nRight">右边</param>
		/// <returns>结果</returns>
        public static int OROperation(int a_nLeft, int a_nRight)
		{
			return a_nLeft | a_nRight;
		}

        /// <summary>
        /// Media文件路径转换为Media的全路径
        /// </summary>
        /// <param name="a_strMediaPath">Media文件路径</param>
        /// <returns>Media的全路径</returns>
        public static string MediaPathToFullPath(string a_strMediaPath)
        {
            if (string.IsNullOrEmpty(a_strMediaPath))
            {
                return string.Empty;
            }

            // Example: "ui/a.png" becomes "<dataPath>/<mediaPath>/ui/a.png"; empty input gives an
            // empty string instead of the bare media folder.
            return string.Format("{0}/{1}/{2}", Application.dataPath, AssetManager.mediaPath,
                a_strMediaPath);
        }

        public static string MediaFullPath()
        {
            return string.Format("{0}/{1}", Application.dataPath, AssetManager.mediaPath);
        }

        public static string bundleNameSuffix = ".bundle";

        /// <summary>
        /// Media文件路径转换为Media的Asset目录路径
        /// </summary>
        /// <param name="a_strMediaPath">Media文件路径</param>
        /// <returns>Media的Asset目录路径</returns>
        public static string MediaPathToAssetPath(string a_strMediaPath)
        {
            if (string.IsNullOrEmpty(a_strMediaPath))
            {
                return string.Empty;
            }

            // Same layout as MediaPathToFullPath but rooted at the project-relative "Assets"
            // folder instead of the absolute data path.
            return string.Format("Assets/{0}/{1}", AssetManager.mediaPath, a_strMediaPath);
        }

        public static string MediaAssetPath()
        {
            return string.Format("Assets/{0}", AssetManager.mediaPath);
        }

        /// <summary>
        /// Assets目录路径转换为Media的资源路径
        /// </summary>
        /// <param name="a_strAssetPath">Assets目录路径</param>
        /// <returns>Media的资源路径</returns>
        public static string AssetPathToMediaPath(string a_strAssetPath)
        {
            if (string.IsNullOrEmpty(a_strAssetPath))
            {
                return string.Empty;
            }

            // Inverse of MediaPathToAssetPath: the input must begin with exactly
            // "Assets/<mediaPath>/", otherwise the result is empty, and callers use that empty
            // result to tell "not a media path".
            string strPrefix = "Assets/" + AssetManager.mediaPath + "/";
            if (a_strAssetPath.StartsWith(strPrefix))
            {
                return a_strAssetPath.Substring(strPrefix.Length);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 全路径转换为Assets路径
        /// </summary>
        /// <param name="a_strFullPath">全路径</param>
        /// <returns>Assets路径</returns>
        public static string FullPathToAssetPath(string a_strFullPath)
        {
            if (string.IsNullOrEmpty(a_strFullPath))
            {
                return string.Empty;
            }

            // Both sides are normalised to forward slashes so Windows paths still match the prefix
            // test.
            string strPath = a_strFullPath.Replace('\\', '/');
            string strDataPath = Application.dataPath.Replace('\\', '/');
            if (!strPath.StartsWith(strDataPath))
            {
                return string.Empty;
            }

            // Application.dataPath ends in "Assets", so cutting at its length minus 6 keeps that
            // word. Example: dataPath "C:/P/Assets" (length 11) and "C:/P/Assets/x.png" give
            // Substring(5) = "Assets/x.png".
            return strPath.Substring(Application.dataPath.Length - 6);
        }

        /// <summary>
        /// Assets路径转换为全路径
        /// </summary>
        /// <param name="a_strAssetPath">Assets路径</param>
        /// <returns>全路径</returns>
        public static string AssetPathToFullPath(string a_strAssetPath)
        {
            // Media paths go through MediaPathToFullPath; any other path drops its 7-character
            // "Assets/" prefix and is joined to Application.dataPath.
            string strPath = AssetPathToMediaPath(a_strAssetPath);
            if (string.IsNullOrEmpty(strPath))
            {
                return Path.Combine(Application.dataPath, a_strAssetPath.Substring(7));
            }
            else
            {
                return MediaPathToFullPath(strPath);
            }
        }

        public static string GetFileName(string a_strPath, bool a_bWithSuffix = true)
        {
            if (string.IsNullOrEmpty(a_strPath))
            {
                return string.Empty;
            }

            a_strPath = a_strPath.Replace('\\', '/');
            // Example: "a/b/c.txt" gives a start of 4, and with a_bWithSuffix false the last '.'
            // at 5 ends it, giving "c". A dot before the last slash, as in "a.b/c", is ignored
            // because it lies before nStart.
            int nStart = a_strPath.LastIndexOf('/');
            if (nStart >= 0 && nStart < a_strPath.Length)
            {
                ++nStart;
            }
            else
            {
                nStart = 0;
            }

            int nEnd = a_strPath.Length;
            if (!a_bWithSuffix)
            {
                int nIndex = a_strPath.LastIndexOf('.');
                if (nIndex >= nStart && nIndex < a_strPath.Length)
                {
                    nEnd = nIndex;
                }
            }

            return a_strPath.Substring(nStart, nEnd - nStart);
        }

        public static string GetFolderPath(string a_strPath)
        {
            if (string.IsNullOrEmpty(a_strPath))
            {
                return string.Empty;
            }

            // Example: "a\b\c.txt" becomes "a/b"; a path with no slash is returned unchanged.
            a_strPath = a_strPath.Replace('\\', '/');
            int nIndex = a_strPath.LastIndexOf('/');
            if (nIndex >= 0 && nIndex < a_strPath.Length)
            {
                return a_strPath.Substring(0, nIndex);
            }
            else
            {
                return a_strPath;
            }
        }

        public static string GetFolderName(string a_strPath)
        {
            if (string.IsNullOrEmpty(a_strPath))
            {
                return string.Empty;
            }

            // Only '/' counts as a separator here, because backslashes are not converted. Example:
            // "a/b/c.txt" cuts to "a/b" and returns "b"; "c.txt" or "/c.txt" give an empty string.
            int nIndex = a_strPath.LastIndexOf('/');
            if (nIndex < 0 || nIndex >= a_strPath.Length)
            {
                return string.Empty;
            }

            string strPath = a_strPath.Substring(0, nIndex);
            if (string.IsNullOrEmpty(strPath))
            {
                return string.Empty;
            }

            nIndex = strPath.LastIndexOf('/');
            if (nIndex >= 0 && nIndex < strPath.Length)
            {
                ++nIndex;
                if (nIndex < strPath.Length)
                {
                    return strPath.Substring(nIndex);
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return strPath;
            }
        }

        public static void DirMove(string sourceFolderName, string destFolderName, bool a_bExceptMeta = false)
        {
            // Only subfolders are created, so the destination folder itself must already exist
            // before File.Copy writes into it.
            if (!Directory.Exists(sourceFolderName))
            {
                Logger.Error("文件{0}不存在", sourceFolderName);
                return;
            }

            string[] folders = Directory.GetDirectories(sourceFolderName);
            if (Directory.Exists(sourceFolderName))
            {
                for (int i = 0; i < folders.Length; ++i)
                {
                    // The destination path is made by swapping the source prefix for the
                    // destination inside each child path, and then the method recurses, so the
                    // tree is copied depth-first.
                    string strTemp = folders[i].Replace(sourceFolderName, destFolderName);
                    Directory.CreateDirectory(strTemp);
                    DirMove(folders[i], strTemp, a_bExceptMeta);
                }
            }

            string[] files = Directory.GetFiles(sourceFolderName);
            for (int i = 0; i < files.Length; ++i)
            {
                if (a_bExceptMeta && files[i].EndsWith(".meta"))
                {
                    continue;
                }

                string srcFilePath = files[i];
                string destFilePath = srcFilePath.Replace(sourceFolderName, destFolderName);
                // File.Copy without an overwrite flag throws if the target file already exists.
                File.Copy(srcFilePath, destFilePath);
            }

            // The source tree is removed only after everything has been copied; an exception
            // thrown earlier leaves the source in place.
            Directory.Delete(sourceFolderName, true);
        }

        /// <summary>
        /// 获取运行平台的名字
        /// </summary>
        public static string GetPlatformName()
        {
            // Editor and any other platform fall through to null.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                    return "iOS";
                case RuntimePlatform.WebGLPlayer:
                    return "WebGL";
                case RuntimePlatform.WindowsPlayer:
                    return "Windows";
                case RuntimePlatform.OSXPlayer:
                    return "OSX";
                default:
                    break;
            }

            return null;
        }

        private static string ms_strChannelName = string.Empty;

        /// <summary>
        /// 获取编译扩展词（渠道）
        /// </summary>
        public static string GetChannelName(bool a_bDetail = true)
        {
            // Always returns the same fixed channel string, whatever a_bDetail is.
            return "taptap";
        }

        public static int GetPaymentType()
        {
            // Android breaks out of the switch, so only iOS gets a specific payment type.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    break;
                case RuntimePlatform.IPhonePlayer:
                    return (int)EPaymentType.ePayment_IOS;
            }

            return (int)EPaymentType.ePayment_Undefined;
        }

        public static string GetSTMAtrLabel(string a_strFormat, string a_strShow)
        {
            string strLabel = string.Empty;
            if (!string.IsNullOrEmpty(a_strShow))
            {
                List<string> strList = ListPool<string>.Get();
                for (int i = 0; i < a_strShow.Length; ++i)
                {
                    // 取出字符
                    byte[] bytes = Encoding.UTF8.GetBytes(a_strShow[i].ToString());

                    String convertStr = string.Empty;
                    for (int j = 0; j < bytes.Length; ++j)
                    {
                        convertStr += bytes[j].ToString("x");
                    }
                    strList.Add(convertStr);
                }

                if (strList.Count > 0)
                {
                    for (int i = 0; i < strList.Count; ++i)
                    {
                        // Each char's hex string fills the {0} slot of a_strFormat, and the
                        // results are concatenated in order.
                        strLabel += string.Format(a_strFormat, strList[i]);
                    }
                }
                else
                {
                    strLabel = a_strShow;
                }
                // The pooled list is handed back before returning; it must not be used after this.
                ListPool<string>.Release(strList);
            }

            return strLabel;
        }

        public static Vector2 ScreenPointToLocalPointInRectangleForInput(GuiControl a_guiControl)
        {
            Vector2 v2localPoint = Vector2.zero;
            RectTransform rect = a_guiControl.GetComponent<RectTransform>();
            // The UI camera is taken from the GuiManager's UIRoot, so the manager must already be
            // set up.
            Camera camera = Singleton<GuiManager>.Get().UIRoot.GetComponentInChildren<Camera>();
            // The out value is returned whether or not the call reports success.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(
                rect, Input.mousePosition, camera, out v2localPoint))
            {
            }

            return v2localPoint;
        }

        /// <summary>
        /// Same conversion, but for an explicit screen position instead of the current mouse
        /// position.
        /// </summary>
        public static Vector2 ScreenPointToLocalPointInRectangleForInput(GuiControl a_guiControl, float x, float y)
        {
            Vector2 v2localPoint = Vector2.zero;
            Vector2 v2Pos = new Vector2(x, y);
            RectTransform rect = a_guiControl.GetComponent<RectTransform>();
            Camera camera = Singleton<GuiManager>.Get().UIRoot.GetComponentInChildren<Camera>();
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(
                rect, v2Pos, camera, out v2localPoint))
            {
            }

            return v2localPoint;
        }

        /// <summary>
        /// One shared generator, so calls draw from a single sequence.
        /// </summary>
        private static System.Random m_random = new System.Random();

        public static int GetRandomValue(int maxValue)
        {
            if (maxValue <= 1)
            {
                return 1;
            }
            // Random.Next's upper bound is exclusive, so the result lies in 1..maxValue-1.
            // Example: 10 gives 1 to 9, and any maxValue of 1 or less gives 1.
            return m_random.Next(1, maxValue);
        }

        public static int GetRandomValueRange(int minValue, int maxValue)
        {
            if (minValue > maxValue)
            {
                return 0;
            }

            // Upper bound exclusive: (0, 100) gives 0..99, and equal bounds return minValue.
            return m_random.Next(minValue, maxValue);
        }

        /// <summary>
        /// 数据存储,最好存储简单数据类型
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void SaveData(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }

        public static string GetData(string key)
        {
            // A missing key yields an empty string.
            return PlayerPrefs.GetString(key, string.Empty);
        }
        /// <summary>
        /// 数据存储,最好存储简单数据类型
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void SaveIntData(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        public static int GetIntData(string key)
        {
            // A missing key yields PlayerPrefs' default of 0.
            return PlayerPrefs.GetInt(key);
        }
        //截取字符串
        public static string SubString(string str, int startIndex, int length)
        {
            // Length is clamped to the end of the string. Example: ("hello", 3, 5) shrinks length
            // to 2 and returns "lo"; startIndex itself must still lie within the string.
            if (startIndex + length > str.Length)
            {
                length = str.Length - startIndex;
            }
            return str.Substring(startIndex, length);

        }
        //返回字符串长度
        public static int StringLength(string str)
        {
            return str.Length;

        }

		//将整个obj对象转换成Unity系统提供的Sprite类型返回 如果是Unity系统创建的Sprite资源文件 可以self as Sprite直接返回
		public static Sprite TypeConversion(UnityEngine.Object obj)
		{
			return obj as Sprite;
		}

        public static void Sleep(int a_nTime)
        {
            // Blocks the calling thread for a_nTime milliseconds; on the main thread this freezes
            // the frame.
            System.Threading.Thread.Sleep(a_nTime);
        }

        /// <summary>
        /// 随机分布测试
        /// </summary>
        public static void RandomDistribute()
        {
            int nTestCount = 1000000;
            int nGroupCountDist = 10;
            int nGroupCount = 10;
            int[] tGroupVal = new int[nGroupCountDist];
            int nLast = 0;
            int nMax = 0;
            for (int i = 0; i < nTestCount; ++i)
            {
                // Values 0..99 are bucketed by tens into 10 counters. A value is logged when it is
                // drawn 9 or more times in a row, because nMax counts repeats after the first
                // draw.
                int value = GetRandomValueRange(0, 100);
                if (value == nLast)
                {
                    ++nMax;
                    if (nMax >= 8)
                    {
                        Logger.LogEx("common", "重复出现:{0}", value);
                    }
                }
                else
                {
                    nMax = 0;
                }

                nLast = value;

                tGroupVal[value / nGroupCount]++;
            }

            for (int i = 0; i < nGroupCountDist; ++i)
            {
                Logger.LogEx("common", "{0}-{1}  {2}", i * nGroupCount, (i + 1) * nGroupCount - 1, tGroupVal[i]);
            }
        }

        public static AndroidJavaObject CreateAndroidJavaObject(string a_strName, object arg0 = null, 
            object arg1 = null, object arg2 = null, object arg3 = null)
        {
            AndroidJavaObject obj = null;
            try
            {
                // The first null argument decides the overload, so every argument after it is
                // dropped. Example: arg0 set, arg1 null, arg2 set calls the one-argument
                // constructor.
                if (arg0 == null)
                {
                    obj = new AndroidJavaObject(a_strName);
                }
                else if (arg1 == null)
                {
                    obj = new AndroidJavaObject(a_strName, arg0);
                }
                else if(arg2 == null)
                {
                    obj = new AndroidJavaObject(a_strName, arg0, arg1);
                }
                else if(arg3 == null)
                {
                    obj = new AndroidJavaObject(a_strName, arg0, arg1, arg2);
                }
                else
                {
                    obj = new AndroidJavaObject(a_strName, arg0, arg1, arg2, arg3);
                }

                return obj;
            }
            catch (Exception ex)
            {
                // Construction failures are logged with the class name and message, and the method
                // returns null.
                Logger.Error("CreateAndroidJavaObject {0} error!", a_strName);
                Logger.Error(ex.Message);
            }

            return null;
        }

        public static AndroidJavaObject GetAndroidJavaObject(string a_strClassName, string a_staticMemberName)
        {
            try
            {
                AndroidJavaClass cls = new AndroidJavaClass(a_strClassName);
                AndroidJavaObject obj = cls.GetStatic<AndroidJavaObject>(a_staticMemberName);
                // Only the class handle is disposed; the returned static object stays alive and is
                // owned by the caller.
                cls.Dispose();
                return obj;
            }
            catch (Exception ex)
            {
                Logger.Error("GetAndroidJavaObject {0} error!", a_strClassName);
                Logger.Error(ex.Message);
            }

            return null;
        }

        public static AndroidJavaClass CreateAndroidJavaClass(string a_strClassName)
        {
            try
            {
                return new AndroidJavaClass(a_strClassName);
            }
            catch (Exception ex)
            {
                Logger.Error("CreateAndroidJavaClass {0} error!", a_strClassName);
                Logger.Error(ex.Message);
            }

            return null;
        }

        public static string GetDeviceInfo()
        {
            // Formats the device model and the current screen width and height into one two-line
            // string.
            return string.Format("设备模型：{0}\n设备分辨率：{1}*{2}", 
                SystemInfo.deviceModel, Screen.width, Screen.height);
        }
    }
}
