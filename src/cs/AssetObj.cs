using UnityEngine;

namespace cs
{
    /// <summary>
    /// What CreateObject hands out: the asset itself, or for a prefab an instance of its own.
    /// </summary>
    public class AssetObj
    {
        public AssetObj(string a_strPath, bool a_bUseCache)
        {
            path = a_strPath;
            useCache = a_bUseCache;
        }

        public string path { get; private set; }

        public UnityEngine.Object Obj { get; internal set; }

        public GameObject gameObject
        {
            get { return Obj as GameObject; }
        }

        public EAssetLoadState LoadState { get; internal set; }

        internal bool useCache { get; private set; }

        internal AssetDesc desc { get; set; }
    }
}
