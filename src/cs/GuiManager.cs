/*
 * Loads and holds the UI root. Each Tick first counts down pending fades and then ticks each
 * registered UI GuiObject that is active in the hierarchy. GuiObject.Initialize registers UI
 * objects through AddGuiObject. Show and Hide on GuiObject and GuiControl go through Fade, which
 * either ends at once or queues a FadeInfo for Tick to count down.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace cs
{
    /// <summary>
    /// Owns the UI root (the prefab Setting names: canvas, UI camera, input event system), ticks the
    /// opened UI objects and runs their fades in and out.
    /// </summary>
    public class GuiManager : Singleton<GuiManager>, IUpdate
    {
        /// <summary>
        /// One pending fade; time holds the seconds still left and Tick counts it down.
        /// </summary>
        private class FadeInfo
        {
            public Component target;
            public bool show;
            public float time;
            public LuaFunction onFinished;
        }

        /// <summary>
        /// Seconds a fade lasts; with 0.1 s ticks a fade ends on the second Tick, as 0.2 minus 0.1
        /// twice reaches 0.
        /// </summary>
        private static float ms_fFadeTime = 0.2f;

        private AssetObj m_assetUIRoot = null;
        private Camera m_uiCamera = null;
        private UnityEngine.EventSystems.EventSystem m_inputHandler = null;
        /// <summary>
        /// Reused by UICorners, so every caller gets the same array and the next read overwrites
        /// it.
        /// </summary>
        private Vector3[] m_arrUICorners = new Vector3[4];
        private List<GuiObject> m_listGuiObjects = new List<GuiObject>();
        private List<FadeInfo> m_listFadeGuiObjects = new List<FadeInfo>();

        public GameObject UIRoot
        {
            get { return m_assetUIRoot != null ? m_assetUIRoot.gameObject : null; }
        }

        public Camera uiCamera
        {
            get { return m_uiCamera; }
        }

        public UnityEngine.EventSystems.EventSystem InputHandler
        {
            get { return m_inputHandler; }
        }

        /// <summary>
        /// World corners of the root canvas: bottom-left, top-left, top-right, bottom-right.
        /// </summary>
        public Vector3[] UICorners
        {
            get
            {
                Canvas canvas = UIRoot.GetComponentInChildren<Canvas>();
                // If no Canvas is found under the root, the array keeps the corners of the last
                // read, or zeros before any read.
                if (canvas != null)
                {
                    canvas.GetComponent<RectTransform>().GetWorldCorners(m_arrUICorners);
                }
                return m_arrUICorners;
            }
        }

        public bool FadeInOrOutGuiObjectListIsEmpty()
        {
            return m_listFadeGuiObjects.Count == 0;
        }

        internal void AddGuiObject(GuiObject a_obj)
        {
            // Initialize on a GuiObject can run again, so this check keeps one entry per object
            // and one Tick per frame for it.
            if (!m_listGuiObjects.Contains(a_obj))
            {
                m_listGuiObjects.Add(a_obj);
            }
        }

        /// <summary>
        /// Shows or hides a GuiObject or GuiControl, at once or over the fade time; a_onFinished is
        /// called at the end. A new fade of the same target replaces the old one.
        /// </summary>
        internal void Fade(Component a_target, bool a_bShow, bool a_bFade, LuaFunction a_onFinished)
        {
            // The onFinished of a replaced fade is dropped without being called.
            m_listFadeGuiObjects.RemoveAll(a_info => a_info.target == a_target);
            if (a_bShow)
            {
                // The target is activated before a fade-in; a hide leaves it active until
                // _EndFade.
                a_target.gameObject.SetActive(true);
            }
            FadeInfo info = new FadeInfo();
            info.target = a_target;
            info.show = a_bShow;
            info.time = a_bFade ? ms_fFadeTime : 0.0f;
            info.onFinished = a_onFinished;
            if (a_bFade)
            {
                m_listFadeGuiObjects.Add(info);
            }
            else
            {
                // Without a fade the end runs now, so onFinished is called before Fade returns.
                _EndFade(info);
            }
        }

        internal bool IsFading(Component a_target)
        {
            return m_listFadeGuiObjects.Exists(a_info => a_info.target == a_target);
        }

        public void Tick(float a_fElapsed)
        {
            // Walking backwards lets RemoveAt drop finished entries without skipping one.
            for (int i = m_listFadeGuiObjects.Count - 1; i >= 0; --i)
            {
                FadeInfo info = m_listFadeGuiObjects[i];
                info.time -= a_fElapsed;
                // A destroyed target compares equal to null in Unity, so its fade ends early and
                // _EndFade only calls onFinished.
                if (info.target == null || info.time <= 0.0f)
                {
                    // Removed before _EndFade, so IsFading already returns false inside
                    // onFinished.
                    m_listFadeGuiObjects.RemoveAt(i);
                    _EndFade(info);
                }
            }
            m_listGuiObjects.RemoveAll(a_obj => a_obj == null);
            List<GuiObject> objs = ListPool<GuiObject>.Get();
            // Ticks a pooled copy so that objects added during a Tick do not change the list being
            // walked.
            objs.AddRange(m_listGuiObjects);
            for (int i = 0; i < objs.Count; ++i)
            {
                if (objs[i] != null && objs[i].gameObject.activeInHierarchy)
                {
                    objs[i].Tick(a_fElapsed);
                }
            }
            ListPool<GuiObject>.Release(objs);
        }

        private void _EndFade(FadeInfo a_info)
        {
            if (a_info.target != null && !a_info.show)
            {
                a_info.target.gameObject.SetActive(false);
            }
            if (a_info.onFinished != null)
            {
                a_info.onFinished.Call();
            }
        }

        protected override void _Initialize()
        {
            m_assetUIRoot = Singleton<AssetManager>.Get().CreateObject(Setting.Get().uiRootPath, typeof(GameObject), false, false);
            if (m_assetUIRoot.LoadState != EAssetLoadState.Done)
            {
                Logger.Error("UI根节点加载失败：{0}", Setting.Get().uiRootPath);
                // On a failed load the camera and input handler stay null.
                return;
            }
            Object.DontDestroyOnLoad(UIRoot);
            m_uiCamera = UIRoot.GetComponentInChildren<Camera>();
            m_inputHandler = UIRoot.GetComponentInChildren<UnityEngine.EventSystems.EventSystem>();
        }

        protected override void _Clear()
        {
            // Pending fades are dropped without calling their onFinished.
            m_listFadeGuiObjects.Clear();
            m_listGuiObjects.Clear();
            Singleton<AssetManager>.Get().DestroyObject(m_assetUIRoot);
            m_assetUIRoot = null;
            m_uiCamera = null;
            m_inputHandler = null;
        }
    }
}
