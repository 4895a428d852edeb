/*
 * Unity component that builds, drives and tears down the program's singleton managers. Start
 * records the instance in static fields, sets the frame rate and a narrowed camera viewport for
 * wide screens, registers log modules, then runs Initialize. Update forwards frame time to Tick,
 * which ticks each manager in a fixed order until the static stop flag is set. OnDestroy runs the
 * stored Lua handler, disposes both Lua callbacks and calls Clear. The stop, start and print flags
 * and the data handler are static, while replacing either Lua callback disposes the previous one.
 */
using System;
using UnityEngine;
using Debugger;
using LuaInterface;

namespace cs
{
    public class GameWorld : MonoBehaviour
    {
        public int frameRate = 30;

        virtual public void Initialize()
        {
            Logger.Init();

            // Get is called here only to create each manager, in this order, after Logger.Init.
            Singleton<EventSystem>.Get();
            Singleton<AssetManager>.Get();
            Singleton<InputManager>.Get();
            Singleton<AudioManager>.Get();

            Singleton<GameStateManager>.Get();
            Singleton<LuaManager>.Get();
            Singleton<GuiManager>.Get();
        }

        virtual public void Tick(float a_fElapsed)
        {
            // SocketManager, CSHttpServer, CSWebSocket, TimerManager and CameraManager are not
            // touched in Initialize; they are first reached here.
            Singleton<SocketManager>.Get().Tick(a_fElapsed);
            Singleton<CSHttpServer>.Get().Tick(a_fElapsed);
            Singleton<CSWebSocket>.Get().Tick(a_fElapsed);

            Singleton<LuaManager>.Get().Tick(a_fElapsed);
            Singleton<GameStateManager>.Get().Tick(a_fElapsed);
            Singleton<InputManager>.Get().Tick(a_fElapsed);
            Singleton<AssetManager>.Get().Tick(a_fElapsed);
            Singleton<AudioManager>.Get().Tick(a_fElapsed);
            Singleton<GuiManager>.Get().Tick(a_fElapsed);
            Singleton<TimerManager>.Get().Tick(a_fElapsed);
            Singleton<EventSystem>.Get().Tick(a_fElapsed);
            Singleton<CameraManager>.Get().Tick(a_fElapsed);
        }

        virtual public void Clear()
        {
            // Singletons are destroyed in a different order from their creation, with LuaManager
            // first; Logger is cleared after all of them.
            Singleton<LuaManager>.Destroy();
            Singleton<GuiManager>.Destroy();
            Singleton<GameStateManager>.Destroy();
            Singleton<EventSystem>.Destroy();
            Singleton<AudioManager>.Destroy();
            Singleton<InputManager>.Destroy();
            Singleton<AssetManager>.Destroy();
            Singleton<CSHttpServer>.Destroy();
            Singleton<SocketManager>.Destroy();

            Logger.Clear();
        }

        virtual public void RegisterGameEvent(LuaTable a_table)
        {
            // Mirrors every EEventID member into the Lua table as a name-to-integer entry and
            // defines the same pair in EventSystem, so Lua and C# use one set of ids.
            EEventID[] eventIds = (EEventID[])Enum.GetValues(typeof(EEventID));
            for (int i = 0; i < eventIds.Length; i++)
            {
                string eventName = eventIds[i].ToString();
                int eventID = (int)eventIds[i];
                a_table[eventName] = eventID;
                Singleton<EventSystem>.Get().DefineEvent(eventID, eventName);
            }
        }

        public void OnAndroidCallBack(string a_param)
        {
            Logger.Log("android 调用C#回调，参数：{0}", a_param);
            if (onAndroidCallBack != null)
            {
                Logger.Log("android回调 调用lua");
                onAndroidCallBack.BeginPCall();

                // A null or empty param is not pushed, so the Lua function is called with no
                // argument rather than an empty string.
                if (!string.IsNullOrEmpty(a_param))
                {
                    onAndroidCallBack.Push(a_param);
                }

                onAndroidCallBack.PCall();
                onAndroidCallBack.EndPCall();
            }
        }

        public static bool bStop { get { return ms_bStopped; } set { ms_bStopped = value; } }
        public static bool bPrintLog { get { return ms_bIsPrint; } set { ms_bIsPrint = value; } }

        /// <summary>
        /// Null before Start and again after OnDestroy.
        /// </summary>
        public static GameWorld Get() { return ms_singleton; }
        /// <summary>
        /// Only sets the flag; Update then skips Tick, and in the shown code only the bStop setter
        /// clears it again.
        /// </summary>
        public static void Stop() { ms_bStopped = true; }
        public static bool IsStarted() { return ms_bStarted; }

        #region 战斗窗口矫正数据

        public float cameraViewportX
        {
            get
            {
                return m_fCameraViewPortX;
            }
        }

        public float cameraViewportW
        {
            get
            {
                return m_fCameraViewPortW;
            }
        }

        #endregion

        #region unity调用的函数

        private void Start()
        {
            ms_bStarted = true;
            ms_singleton = this;

            Application.targetFrameRate = frameRate;
            // Cross-multiplied test of width/height against 768/1366, avoiding float division. For
            // 1200x1920, adjustWidth is 1920*768/1366 = 1079 by integer division, so the viewport
            // width is 1079/1200 ≈ 0.899 and X ≈ 0.05, which centres it.
            if (1366 * Screen.width > 768 * Screen.height)
            {
                //强制设置游戏分辨率
                int adjustHeight = Screen.height;
                int adjustWidth = adjustHeight * 768 / 1366;
                m_fCameraViewPortW = (float)(adjustWidth) / Screen.width;
                m_fCameraViewPortX = (1 - m_fCameraViewPortW) / 2;
            }

            // The log modules the code writes to, registered before either world's Initialize.
            Logger.RegisterModule("net", true, ELogColor.Green);
            Logger.RegisterModule("common", true, ELogColor.White);
            Logger.RegisterModule("battleGraph", true, ELogColor.Orange);
            Logger.RegisterModule("frameSync", true, ELogColor.Yellow);
            Logger.RegisterModule("battleCheck", true, ELogColor.Red);
            Initialize();
        }

        private void Update()
        {
            if (!ms_bStopped)
            {
                Tick(Time.deltaTime);
            }
        }

        private void OnDestroy()
        {
            ms_bStarted = false;
            ms_singleton = null;

            // The game-data handler is invoked once on teardown, before the setter below disposes
            // it.
            if (m_onGameDataHandle != null)
                m_onGameDataHandle.Call();
            
            // Assigning null through the setters disposes the current LuaFunction; the same
            // happens for onAndroidCallBack on the next line.
            OnGameDataHandle = null;
            onAndroidCallBack = null;
            Clear();
        }

        #endregion

        #region 窗口矫正相关
        
        float m_fCameraViewPortX;
        /// <summary>
        /// These defaults give a full-width viewport at X 0 when Start leaves them unchanged.
        /// </summary>
        float m_fCameraViewPortW = 1.0f;

        #endregion

        #region lua函数相同

        /// <summary>
        /// Write-only and static: assigning a new handler disposes the previous one first, so a
        /// function handed over here must not be used again afterwards.
        /// </summary>
        public static LuaFunction OnGameDataHandle
        {
            set
            {
                if (m_onGameDataHandle != null)
                {
                    m_onGameDataHandle.Dispose();
                    m_onGameDataHandle = null;
                }

                m_onGameDataHandle = value;
            }
        }

        public LuaFunction onAndroidCallBack
        {
            get { return m_onAndroidCallBack; }
            set
            {
                if (m_onAndroidCallBack != null)
                {
                    m_onAndroidCallBack.Dispose();
                    m_onAndroidCallBack = null;
                }

                m_onAndroidCallBack = value;
            }
        }

        static LuaFunction m_onGameDataHandle;
        LuaFunction m_onAndroidCallBack;
        #endregion

        #region 游戏世界

        static bool ms_bIsPrint = true;

        static bool ms_bStarted = false;
        static bool ms_bStopped = false;
        static GameWorld ms_singleton = null;

        #endregion
    }
}
