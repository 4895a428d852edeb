// Stand-in only (no engine counterpart): the engine's player loop, driven by the host or a test.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class FrameLoop
    {
        // Exceptions the engine messages and coroutines raised (the engine logs them and goes on).
        public static readonly List<Exception> exceptions = new List<Exception>();
        // Engine work done each frame before the Update messages (requests, agents ...).
        internal static event Action onEngineUpdate;
        // Engine state to drop when the world is reset.
        internal static event Action onReset;

        // Destroys every object at once, resets time, input and screen, and points Application at a project folder.
        public static void Reset(string projectFolder)
        {
            DestroyAll();
            exceptions.Clear();
            Time.deltaTime = Time.unscaledDeltaTime = Time.time = Time.unscaledTime = Time.realtimeSinceStartup = Time.timeSinceLevelLoad = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            Input.ResetAll();
            Screen.ResetAll();
            Application.SetProjectFolder(projectFolder);
            PlayerPrefs.Reload();
            onReset?.Invoke();
        }

        public static void RunFrames(int count, float deltaTime)
        {
            for (int i = 0; i < count; i++) RunFrame(deltaTime);
        }

        public static void RunFrame(float deltaTime)
        {
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            Time.unscaledTime += deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            Time.frameCount++;
            MonoBehaviour[] live = MonoBehaviour.ms_live.ToArray();
            foreach (MonoBehaviour mb in live)
            {
                if (!mb.m_bStarted && Runs(mb)) mb.RunStart();
            }
            onEngineUpdate?.Invoke();
            foreach (MonoBehaviour mb in live)
            {
                if (mb.m_bStarted && Runs(mb)) mb.CallMessage("Update", null, false);
            }
            foreach (MonoBehaviour mb in live)
            {
                if (mb.m_bDestroyed) continue;
                mb.RunInvokes();
                mb.RunCoroutines();
            }
            foreach (MonoBehaviour mb in live)
            {
                if (mb.m_bStarted && Runs(mb)) mb.CallMessage("LateUpdate", null, false);
            }
            Object.FlushDestroys(false);
            Input.EndFrame();
        }

        static bool Runs(MonoBehaviour mb) { return !mb.m_bDestroyed && mb.isActiveAndEnabled; }

        // Destroys every GameObject now (OnDisable and OnDestroy run) and drops pending destroys.
        public static void DestroyAll()
        {
            Object.FlushDestroys(true);
            foreach (GameObject go in GameObject.ms_all.ToArray())
            {
                if (go != null && go.transform.parent == null) go.DestroyNow();
            }
            foreach (GameObject go in GameObject.ms_all.ToArray()) go.DestroyNow();
            Object.ClearPendingDestroys();
        }

        internal static void ReportException(Exception e)
        {
            exceptions.Add(e);
            Debug.LogException(e);
        }
    }
}
