// Stand-in for UnityEngine.Application, RuntimePlatform and SystemInfo: paths under a project folder, platform facts.
using System.IO;

namespace UnityEngine
{
    public static partial class Application
    {
        static string ms_strProject;

        static string Project { get { if (ms_strProject == null) SetProjectFolder(Directory.GetCurrentDirectory()); return ms_strProject; } }

        internal static void SetProjectFolder(string folder)
        {
            ms_strProject = Path.GetFullPath(folder).Replace('\\', '/').TrimEnd('/');
            Directory.CreateDirectory(persistentDataPath);
            Directory.CreateDirectory(temporaryCachePath);
        }

        public static string dataPath { get { return Project + "/Assets"; } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        /// <summary>
        /// Unity puts this outside the project, in a per-user location that depends on the
        /// platform.
        /// </summary>
        public static string persistentDataPath { get { return Project + "/Persistent"; } }
        public static string temporaryCachePath { get { return Project + "/Temp"; } }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Always true in this stub; Unity gives false in the Editor outside Play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get; set; } = "1.0";
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public static class SystemInfo
    {
        // The device model; whoever plays the device may set it.
        public static string deviceModel { get; set; } = "PC";
    }
}
