// Stand-in for UnityEngine.Screen: a window size set by the host or a test (default the game's 768x1366 portrait).
namespace UnityEngine
{
    public static partial class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
        public static float dpi { get; set; }
        public static bool fullScreen { get; set; }
        public static ScreenOrientation orientation { get; set; }

        internal static void ResetAll()
        {
            width = 768;
            height = 1366;
            dpi = 160f;
            fullScreen = true;
            orientation = ScreenOrientation.Portrait;
        }

        static Screen() { ResetAll(); }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

}
