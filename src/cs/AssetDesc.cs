/*
 * Holds one asset, loaded by path and type from Assets/<mediaPath>/ through AssetDatabase, with a
 * load state, a reference count and a keep-alive timer. Load with a_bAsync only marks it Loading;
 * the next RefreshState or Tick then loads it at once. CreateAssetRef counts a user and restarts
 * the timer, and DestroyAssetRef removes the count. Tick runs the timer down only while no
 * references remain, and CanUnload then tells the owner that UnLoad may be called.
 */
using System;
using UnityEditor;

namespace cs
{
    /// <summary>
    /// One loaded asset shared by every AssetObj made from it. It counts its references and stays
    /// loaded for a while (Hot, in seconds) after the last one is gone.
    /// </summary>
    public class AssetDesc
    {
        /// <summary>
        /// The keep time set on each load and each new reference.
        /// </summary>
        private static float ms_fKeepTime = 5.0f;

        private string m_strPath;
        private Type m_type;
        private UnityEngine.Object m_asset = null;
        private int m_nRefCount = 0;
        private float m_fHot = 0.0f;
        /// <summary>
        /// Invalid before the first Load and again after UnLoad, which lets Load run again.
        /// </summary>
        private EAssetLoadState m_eLoadState = EAssetLoadState.Invalid;
        private float m_fProgress = 0.0f;
        private AssetPackage m_package;

        public AssetDesc(string a_strPath, Type a_type)
        {
            m_strPath = a_strPath;
            m_type = a_type;
            AssetManager manager = Singleton<AssetManager>.Get();
            // The package for the path's folder is created on demand.
            m_package = manager.GetAssetPackage(manager.GetPackageNameByMediaPath(a_strPath), true);
        }

        public string Path
        {
            get { return m_strPath; }
        }

        public Type Type
        {
            get { return m_type; }
        }

        public float Hot
        {
            get { return m_fHot; }
        }

        public EAssetLoadState LoadState
        {
            get { return m_eLoadState; }
        }

        public float Progress
        {
            get { return m_fProgress; }
        }

        public AssetPackage Package
        {
            get { return m_package; }
        }

        public bool CanUnload()
        {
            // Never true while Loading, so a pending load is not dropped.
            return m_nRefCount <= 0 && m_fHot <= 0.0f && m_eLoadState != EAssetLoadState.Loading;
        }

        /// <summary>
        /// An asynchronous load is complete once it is asked again after the frame it started in.
        /// </summary>
        public void RefreshState()
        {
            if (m_eLoadState == EAssetLoadState.Loading)
            {
                _LoadNow();
            }
        }

        public UnityEngine.Object CreateAssetRef()
        {
            ++m_nRefCount;
            // Each new reference restarts the keep time.
            m_fHot = ms_fKeepTime;
            return m_asset;
        }

        public void DestroyAssetRef()
        {
            // Extra releases are ignored, so the count stays at 0 or above.
            if (m_nRefCount > 0)
            {
                --m_nRefCount;
            }
        }

        public void Load(bool a_bAsync)
        {
            // Done and Loading are not reloaded; Error and Invalid are tried again.
            if (m_eLoadState == EAssetLoadState.Done || m_eLoadState == EAssetLoadState.Loading)
            {
                return;
            }
            if (a_bAsync)
            {
                // Only marked here; the load itself happens on the next RefreshState.
                m_eLoadState = EAssetLoadState.Loading;
                m_fProgress = 0.0f;
                return;
            }
            _LoadNow();
        }

        public void UnLoad()
        {
            m_asset = null;
            m_nRefCount = 0;
            m_fHot = 0.0f;
            m_fProgress = 0.0f;
            m_eLoadState = EAssetLoadState.Invalid;
        }

        public void Tick(float a_fElapsed)
        {
            RefreshState();
            if (m_nRefCount <= 0 && m_fHot > 0.0f)
            {
                m_fHot -= a_fElapsed;
            }
        }

        private void _LoadNow()
        {
            m_asset = AssetDatabase.LoadAssetAtPath(string.Format("Assets/{0}/{1}", AssetManager.mediaPath, m_strPath), m_type);
            // A missing asset, or one of another type, leaves the state Error; progress is 1
            // either way.
            m_eLoadState = m_asset != null ? EAssetLoadState.Done : EAssetLoadState.Error;
            m_fProgress = 1.0f;
            // Starting the keep time here keeps an asset that is loaded but never referenced for a
            // while.
            m_fHot = ms_fKeepTime;
            if (m_asset == null)
            {
                Logger.Error("资源加载失败：{0}", m_strPath);
            }
        }
    }
}
