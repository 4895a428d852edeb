/*
 * Holds engine-wide settings as a ScriptableObject asset whose serialized fields are exposed
 * read-only. Get loads the asset at a fixed media path through AssetManager and caches it; Destroy
 * drops the cache and releases the loaded object.
 */
using UnityEngine;

namespace cs
{
    /// <summary>
    /// 这个类用于集中存放各种引擎中用到的配置表
    /// </summary>
    public class Setting : ScriptableObject
    {
        /// <summary>
        /// These initializers only fill a newly created asset; the values serialized in the loaded
        /// asset take precedence.
        /// </summary>
        [SerializeField]
        private int m_nMaxEventCount = 1500;
        public int MaxEventCount
        {
            get
            {
                return m_nMaxEventCount;
            }
        }

        [SerializeField]
        private string m_strGameScenePath = "Engine/UnityScene/Main.unity";
        public string mainUnityScenePath
        {
            get
            {
                return m_strGameScenePath;
            }
        }

        [SerializeField]
        private string m_strUIRootPath = "Engine/Preload/Prefabs/UIRoot.prefab";
        public string uiRootPath
        {
            get
            {
                return m_strUIRootPath;
            }
        }

        [SerializeField]
        private string m_strTableAssetPath = "Main/Table";

        public string tablePath
        {
            get
            {
                return m_strTableAssetPath;
            }
        }

        [SerializeField]
        private string m_strCmdAssetPath = "Main/CustomAsset/Cmd.asset";
        public string cmdFilePath
        {
            get
            {
                return m_strCmdAssetPath;
            }
        }

        //单例对象
        private static Setting ms_instance;
        private static string ms_strMediaPath = "Engine/Common/Setting.asset";
        private static AssetObj ms_asset = null;
        /// <summary>
        /// While the asset's load state is not Done this returns null and leaves ms_instance unset,
        /// so the next call runs CreateObject again and replaces ms_asset; once loaded, the cached
        /// instance comes back without touching AssetManager.
        /// </summary>
        public static Setting Get()
        {
            if (ms_instance == null)
            {
                ms_asset = AssetManager.Get().CreateObject(ms_strMediaPath, typeof(Setting), false, false);
                if (ms_asset.LoadState != EAssetLoadState.Done)
                {
                    return null;
                }

                ms_instance = ms_asset.Obj as Setting;
            }

            return ms_instance;
        }

        /// <summary>
        /// After this the next Get loads the asset anew.
        /// </summary>
        public static void Destroy()
        {
            ms_instance = null;
            AssetManager.Get().DestroyObject(ms_asset);
            ms_asset = null;
        }

        public static string GetMediaPath()
        {
            return ms_strMediaPath;
        }

        [SerializeField]
        private bool m_logToFile;

        public bool LogToFile
        {
            get
            {
                return m_logToFile;
            }
        }

    }
}
