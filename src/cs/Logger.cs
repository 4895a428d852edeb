/*
 * Static logger that appends timestamped, level-tagged lines to a text file under
 * Application.persistentDataPath. Every write method first calls Init, which opens the writer if
 * none is open. It then formats the message with string.Format, writes one line and calls
 * _TryCreateNewLogFile to roll over to a new file once the current one is too big. Messages can be
 * grouped into named modules held in a static dictionary, each with an enable flag. Log uses the
 * built-in Temp module and LogEx a registered one, while Warning, Error and LogToFile ignore
 * module flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace cs
{
    /// <summary>
    /// Writes log lines to daily files under persistentDataPath. A file is closed and a new one
    /// started once it reaches 2048 KB. The methods that open, write or close the file run one at a
    /// time, as socket threads log too.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Per-module settings; entries are shared by reference, so RegisterModule and the Set
        /// methods change them in place.
        /// </summary>
        private class Module
        {
            public string name;
            public string colorFormat;
            public bool enable;
        };

        /// <summary>
        /// The Temp module, also stored in ms_dictModule under the key "Temp", so the all-module
        /// switches affect it too.
        /// </summary>
        private static Module ms_tempModule;
        
        private static Dictionary<string, Module> ms_dictModule;
        private static Dictionary<ELogColor, string> ms_dictColorFormat;

        /// <summary>
        /// The one open writer; null means the next write opens a file. Each writer created here
        /// has AutoFlush set, so every line reaches the file as soon as it is written.
        /// </summary>
        private static StreamWriter ms_sw = null;

        /// <summary>
        /// {0} takes the timestamp and {1} the message, with the module's display name in front for
        /// Log and LogEx.
        /// </summary>
        private static string ms_normal = "[{0}][normal] {1}";
        private static string ms_warning = "[{0}][warning] {1}";
        private static string ms_error = "[{0}][error] {1}";
        /// <summary>
        /// Set only by Init; _TryCreateNewLogFile builds new file paths from it, so Init has to run
        /// first, and every write method calls it.
        /// </summary>
        private static string ms_rootPath = null;

        static Logger()
        {
            ms_dictModule = new Dictionary<string, Module>();
            
            ms_dictColorFormat = new Dictionary<ELogColor, string>();
            ms_dictColorFormat.Add(ELogColor.Aqua, "<color=aqua>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Black, "<color=black>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Blue, "<color=blue>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Brown, "<color=brown>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.DarkBlue, "<color=darkblue>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Fuchsia, "<color=fuchsia>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Green, "<color=green>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Grey, "<color=grey>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.LightBlue, "<color=lightblue>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Lime, "<color=lime>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Maroon, "<color=maroon>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Navy, "<color=navy>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Olive, "<color=olive>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Orange, "<color=orange>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Purple, "<color=purple>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Red, "<color=red>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Silver, "<color=silver>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Teal, "<color=teal>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.White, "<color=white>{0}</color>");
            ms_dictColorFormat.Add(ELogColor.Yellow, "<color=yellow>{0}</color>");

            // Temp is registered and enabled here, so Log works without any RegisterModule call.
            ms_tempModule = new Module();
            ms_tempModule.name = "【Temp】";
            ms_tempModule.colorFormat = _GetColorFormat(ELogColor.White);
            ms_tempModule.enable = true;
            ms_dictModule.Add("Temp", ms_tempModule);
        }

        public Logger()
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Init()
        {
            // Does nothing once a writer is open. Otherwise it deletes every log_*.txt file whose
            // name does not start with today's prefix, and reopens for appending the first of
            // today's files that is still under the size limit.
            if (ms_sw == null)
            {
                //日志保存路径
                ms_rootPath = UnityEngine.Application.persistentDataPath;
                DirectoryInfo root = new DirectoryInfo(ms_rootPath);
                if (root != null && root.Exists)
                {
                    FileInfo[] logFiles = root.GetFiles("log_*.txt");
                    if (logFiles != null)
                    {
                        // The prefix holds only the date, while file names also carry a time, so
                        // several files can match; the loop keeps the first one GetFiles returns
                        // that is small enough.
                        string todayStr = "log_" + DateTime.Now.ToString("yyyy-MM-dd");
                        for (int i = 0; i < logFiles.Length; ++i)
                        {
                            FileInfo logFile = logFiles[i];

                            //删除非当天的
                            if (!logFile.Name.StartsWith(todayStr))
                            {
                                logFile.Delete();
                            }
                            //打开当天的
                            else if (ms_sw == null && Math.Ceiling((double)logFile.Length / 1024) < 2048)
                            {
                                ms_sw = new StreamWriter(logFile.FullName, true, System.Text.UTF8Encoding.UTF8);
                                ms_sw.AutoFlush = true;
                            }
                        }
                    }

                }

                //重新创建一个新的文件
                if (ms_sw == null)
                {
                    string fileName = string.Format("log_{0}.txt", DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss"));
                    string logFilePath = Path.Combine(ms_rootPath, fileName);
                    ms_sw = new StreamWriter(logFilePath, true, System.Text.UTF8Encoding.UTF8);
                    ms_sw.AutoFlush = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Clear()
        {
            // Only closes the writer; the next write reopens one through Init, so logging goes on
            // after Clear.
            if (ms_sw != null)
            {
                ms_sw.Close();
                ms_sw.Dispose();
                ms_sw = null;
            }

        }

        //注册模块
        public static void RegisterModule(string a_strModuleName, bool a_bEnable, ELogColor a_eLogColor)
        {
            // A new module gets a display name and is added to the dictionary; an existing name
            // only has its colour and flag changed, and keeps the same Module object.
            if (!ms_dictModule.ContainsKey(a_strModuleName))
            {
                Module md = new Module();
                // The display name wraps the module name in 【】 and is written in front of each
                // LogEx message.
                md.name = string.Format("【{0}】", a_strModuleName);
                md.colorFormat = _GetColorFormat(a_eLogColor);
                md.enable = a_bEnable;
                ms_dictModule.Add(a_strModuleName, md);
            }
            //老的模块，直接改下配置就行了，这样不会有历史数据清掉的情况
            else
            {
                Module md = ms_dictModule[a_strModuleName];
                md.colorFormat = _GetColorFormat(a_eLogColor);
                md.enable = a_bEnable;
            }
        }

        //设置日志模块开关
        public static void SetModuleEnable(string a_strModuleName, bool a_bEnable)
        {
            Module md = null;
            ms_dictModule.TryGetValue(a_strModuleName, out md);

            // Unknown module names are ignored without any message.
            if (md != null)
            {
                md.enable = a_bEnable;
            }
        }

        public static void SetTempModuleEnable(bool a_bEnable)
        {
            // Same effect as SetModuleEnable("Temp", ...), since Temp is the same object in the
            // dictionary.
            ms_tempModule.enable = a_bEnable;
        }

        /// <summary>
        /// 设置所有模块的开启状态
        /// </summary>
        /// <param name="a_bEnable"></param>
        public static void SetAllModuleEnable(bool a_bEnable)
        {
            var e = ms_dictModule.GetEnumerator();
            while (e.MoveNext())
            {
                e.Current.Value.enable = a_bEnable;
            }
        }
        /// <summary>
        /// Enables the named module and disables all others; if the name is not registered, every
        /// module, Temp included, ends up disabled.
        /// </summary>
        public static void DisableAllModulesExcept(string a_strExceptModuleName)
        {
            var e = ms_dictModule.GetEnumerator();
            while (e.MoveNext())
            {
                if (e.Current.Key != a_strExceptModuleName)
                {
                    e.Current.Value.enable = false;
                }
                else
                {
                    e.Current.Value.enable = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void LogEx(string a_strModuleName, string a_str, params object[] a_params)
        {
            Init();
            Module md = null;
            ms_dictModule.TryGetValue(a_strModuleName, out md);
            // An unregistered module name is reported through Error, and the message itself is not
            // written.
            if (md == null)
            {
                Error("打印日志，模块名：{0}未注册", a_strModuleName);
                return;
            }

            if (md.enable)
            {
                // A call with no arguments passes an empty array, not null, so the message still
                // goes through string.Format and literal braces in it must be doubled.
                if (a_params != null)
                {
                    a_str = string.Format(a_str, a_params);
                }
                if (ms_sw != null)
                {
                    // The timestamp uses DateTime.Now.ToString() with the current culture's
                    // format.
                    ms_sw.WriteLine(string.Format(ms_normal, System.DateTime.Now.ToString(), md.name + a_str));
                }

                // Size is checked after the write, so the last line can take a file past the limit
                // before the next file starts.
                _TryCreateNewLogFile();


            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Log(string a_str, params object[] a_params)
        {
            Init();
            // Log writes only while Temp is enabled.
            if (ms_tempModule.enable)
            {
                if (a_params != null)
                {
                    a_str = string.Format(a_str, a_params);
                }
                if (ms_sw != null)
                {
                    ms_sw.WriteLine(string.Format(ms_normal, DateTime.Now.ToString(), ms_tempModule.name + (a_str)));
                }

                _TryCreateNewLogFile();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Warning(string a_str, params object[] a_params)
        {
            // Writes regardless of any module flag, with its own level tag and no module name.
            Init();
            if (a_params != null)
            {
                a_str = string.Format(a_str, a_params);
            }
            if (ms_sw != null)
            {
                ms_sw.WriteLine(string.Format(ms_warning, DateTime.Now.ToString(), (a_str)));
            }
            _TryCreateNewLogFile();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Error(string a_str, params object[] a_params)
        {
            Init();
            if (a_params != null)
            {
                a_str = string.Format(a_str, a_params);
            }
            if (ms_sw != null)
            {
                ms_sw.WriteLine(string.Format(ms_error, DateTime.Now.ToString(), (a_str)));
            }
            _TryCreateNewLogFile();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void LogToFile(string a_str, params object[] a_params)
        {
            Init();
            if (a_params != null)
            {
                a_str = string.Format(a_str, a_params);
            }
            if (ms_sw != null)
            {
                ms_sw.WriteLine(string.Format(ms_error, DateTime.Now.ToString(), (a_str)));
            }
            _TryCreateNewLogFile();
        }
        
        private static string _GetColorFormat(ELogColor a_eLogColor)
        {
            return "{0}";

        }

        //如果文件小于2M则在同一个文件中继续写，如果大于2M则另外新建一个文件
        private static void _TryCreateNewLogFile()
        {
            //当日志过大时候，重新创建文件
            if (ms_sw != null && Math.Ceiling((double)ms_sw.BaseStream.Length / 1024) >= 2048)
            {
                ms_sw.Close();
                ms_sw.Dispose();
                ms_sw = null;
            }
            if (ms_sw == null)
            {
                //重新创建一个新的文件
                string fileName = string.Format("log_{0}.txt", DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss"));
                string logFilePath = Path.Combine(ms_rootPath, fileName);
                // A rollover within the same second as the previous file produces the same name,
                // and the writer appends to that file.
                ms_sw = new StreamWriter(logFilePath, true, System.Text.UTF8Encoding.UTF8);
                ms_sw.AutoFlush = true;
            }
        }
    }
}
