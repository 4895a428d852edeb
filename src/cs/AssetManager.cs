/*
 * Keeps one AssetDesc per path and type key; LoadAsset makes it and later requests reuse it.
 * CreateObject wraps a desc in an AssetObj: a GameObject asset is instantiated, other assets are
 * returned as they are, and with a_bUseCache an instance parked under the inactive cache object is
 * handed out first. Objects whose desc is still loading wait in m_listLoadingObjs until Tick sees
 * the load end. Tick also ticks every desc, then unloads and forgets each one that CanUnload
 * allows. m_objCache, which caching needs, is created in _Initialize.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace cs
{
    /// <summary>
    /// Loads assets by media path (relative to Assets/&lt;mediaPath&gt;/). A prefab gives a new
    /// instance per CreateObject; other assets are shared. With a_bUseCache a released instance is
    /// kept inactive and handed out again by the next CreateObject of the same path. Loads asked
    /// with a_bAsync complete on a later Tick, the others at once.
    /// </summary>
    public class AssetManager : Singleton<AssetManager>
    {
        /// <summary>
        /// Folder under Assets that media paths are relative to; AssetDesc reads it when loading.
        /// </summary>
        public static string mediaPath = "Media";

        /// <summary>
        /// Keyed by path plus type name, so one path loaded as two types gives two descs.
        /// </summary>
        private Dictionary<string, AssetDesc> m_dictAssets = new Dictionary<string, AssetDesc>();
        private Dictionary<string, AssetPackage> m_dictPackages = new Dictionary<string, AssetPackage>();
        /// <summary>
        /// Released instances for each key, parked under m_objCache.
        /// </summary>
        private Dictionary<string, Stack<GameObject>> m_dictCache = new Dictionary<string, Stack<GameObject>>();
        /// <summary>
        /// Objects whose desc was still loading; Tick finishes them.
        /// </summary>
        private List<AssetObj> m_listLoadingObjs = new List<AssetObj>();
        private GameObject m_objRoot = null;
        private GameObject m_objCache = null;
        private bool m_bInited = false;
        private AssetUpdate m_assetUpdate = null;

        public AssetManager()
        {
        }

        public AssetUpdate assetUpdate
        {
            get { return m_assetUpdate; }
        }

        public bool isInited
        {
            get { return m_bInited; }
        }

        public AssetDesc LoadAsset(string a_strPath)
        {
            return LoadAsset(a_strPath, typeof(UnityEngine.Object), false);
        }

        public AssetDesc LoadAsset(string a_strPath, Type a_type)
        {
            return LoadAsset(a_strPath, a_type, false);
        }

        public AssetDesc LoadAsset(string a_strPath, Type a_type, bool a_bAsync)
        {
            string strKey = _GetKey(a_strPath, a_type);
            AssetDesc desc;
            // A desc is made once per key and kept until Tick unloads it.
            if (!m_dictAssets.TryGetValue(strKey, out desc))
            {
                desc = new AssetDesc(a_strPath, a_type);
                m_dictAssets.Add(strKey, desc);
            }
            // Load returns at once when the desc is already loaded or loading.
            desc.Load(a_bAsync);
            return desc;
        }

        public AssetObj CreateObject(string a_strPath)
        {
            return CreateObject(a_strPath, typeof(UnityEngine.Object), false, false);
        }

        public AssetObj CreateObject(string a_strPath, Type a_type)
        {
            return CreateObject(a_strPath, a_type, false, false);
        }

        public AssetObj CreateObject(string a_strPath, Type a_type, bool a_bUseCache)
        {
            return CreateObject(a_strPath, a_type, a_bUseCache, false);
        }

        public AssetObj CreateObject(string a_strPath, Type a_type, bool a_bUseCache, bool a_bAsync)
        {
            AssetObj obj = new AssetObj(a_strPath, a_bUseCache);
            string strKey = _GetKey(a_strPath, a_type);
            Stack<GameObject> cache;
            // The desc is still in m_dictAssets, because a cached instance keeps its reference:
            // _DestroyObject does not release the reference when it caches.
            if (a_bUseCache && m_dictCache.TryGetValue(strKey, out cache) && cache.Count > 0)
            {
                GameObject objCached = cache.Pop();
                // Detached from the cache object to the scene root and made active again.
                objCached.transform.SetParent(null, false);
                objCached.SetActive(true);
                obj.desc = m_dictAssets[strKey];
                obj.Obj = objCached;
                obj.LoadState = EAssetLoadState.Done;
                return obj;
            }
            obj.desc = LoadAsset(a_strPath, a_type, a_bAsync);
            if (obj.desc.LoadState == EAssetLoadState.Loading)
            {
                // Stays Loading until a Tick sees its desc finish.
                obj.LoadState = EAssetLoadState.Loading;
                m_listLoadingObjs.Add(obj);
            }
            else
            {
                // Loaded or failed right away, so it is finished now.
                _FinishObject(obj);
            }
            return obj;
        }

        /// <summary>
        /// Releases what CreateObject gave; a null object is ignored.
        /// </summary>
        public void DestroyObject(AssetObj a_obj)
        {
            _DestroyObject(a_obj, false);
        }

        public void DestroyObjectImmediately(AssetObj a_obj)
        {
            _DestroyObject(a_obj, true);
        }

        /// <summary>
        /// Forgets every loaded asset and cached instance, so later loads read the files again
        /// (after an asset update).
        /// </summary>
        public void ReInit()
        {
            _ClearAssets();
            m_bInited = true;
        }

        public void Tick(float a_fElapsed)
        {
            foreach (var kvp in m_dictAssets)
            {
                kvp.Value.Tick(a_fElapsed);
            }
            // Runs backwards so RemoveAt skips no entry.
            for (int i = m_listLoadingObjs.Count - 1; i >= 0; --i)
            {
                AssetObj obj = m_listLoadingObjs[i];
                // Error also ends the wait; _FinishObject then marks the object Error.
                if (obj.desc.LoadState != EAssetLoadState.Loading)
                {
                    m_listLoadingObjs.RemoveAt(i);
                    _FinishObject(obj);
                }
            }
            // Keys are gathered first, since the dictionary can't change while it is enumerated.
            List<string> listUnload = ListPool<string>.Get();
            foreach (var kvp in m_dictAssets)
            {
                // Failed loads qualify too once their keep time runs out, so the next request
                // makes a new desc and tries again.
                if (kvp.Value.LoadState != EAssetLoadState.Invalid && kvp.Value.CanUnload())
                {
                    listUnload.Add(kvp.Key);
                }
            }
            for (int i = 0; i < listUnload.Count; ++i)
            {
                m_dictAssets[listUnload[i]].UnLoad();
                m_dictAssets.Remove(listUnload[i]);
            }
            ListPool<string>.Release(listUnload);
        }

        /// <summary>
        /// Loose media files are packed by folder: "Main/Battle/a.prefab" is in "main/battle".
        /// </summary>
        public string GetPackageNameByMediaPath(string a_strPath)
        {
            int nIndex = a_strPath.LastIndexOf('/');
            // A path with no slash gives the empty name.
            return nIndex < 0 ? string.Empty : a_strPath.Substring(0, nIndex).ToLower();
        }

        public AssetPackage GetAssetPackage(string a_strName)
        {
            return GetAssetPackage(a_strName, false);
        }

        /// <summary>
        /// With a_bCreate an unknown package is made; without it the result is null.
        /// </summary>
        public AssetPackage GetAssetPackage(string a_strName, bool a_bCreate)
        {
            AssetPackage package;
            if (!m_dictPackages.TryGetValue(a_strName, out package) && a_bCreate)
            {
                package = new AssetPackage();
                m_dictPackages.Add(a_strName, package);
            }
            return package;
        }

        /// <summary>
        /// Loose files depend on no other package.
        /// </summary>
        public List<AssetPackage> GetDependAssetPackages(string a_strName)
        {
            return new List<AssetPackage>();
        }

        private static string _GetKey(string a_strPath, Type a_type)
        {
            // Example: "ui/a.prefab" as a GameObject gives "ui/a.prefab|UnityEngine.GameObject".
            return a_strPath + "|" + a_type.FullName;
        }

        private void _FinishObject(AssetObj a_obj)
        {
            // A failed load gives an object in Error that takes no reference.
            if (a_obj.desc.LoadState != EAssetLoadState.Done)
            {
                a_obj.LoadState = EAssetLoadState.Error;
                return;
            }
            // Each finished object takes one reference on the desc, released by _DestroyObject
            // unless the instance is cached.
            UnityEngine.Object asset = a_obj.desc.CreateAssetRef();
            // GameObjects are instantiated so each caller owns a copy; other assets are the shared
            // loaded object.
            a_obj.Obj = asset is GameObject ? UnityEngine.Object.Instantiate(asset) : asset;
            a_obj.LoadState = EAssetLoadState.Done;
        }

        private void _DestroyObject(AssetObj a_obj, bool a_bImmediately)
        {
            if (a_obj == null)
            {
                return;
            }
            // Taken off the loading list first, so a later Tick never finishes a destroyed object.
            m_listLoadingObjs.Remove(a_obj);
            GameObject objInstance = a_obj.gameObject;
            if (a_obj.LoadState == EAssetLoadState.Done)
            {
                // Caching needs an instance, a_bUseCache at creation and a deferred destroy; the
                // desc keeps its reference while the instance is cached.
                if (objInstance != null && a_obj.useCache && !a_bImmediately)
                {
                    objInstance.SetActive(false);
                    // Parented under the cache object, keeping its local transform values.
                    objInstance.transform.SetParent(m_objCache.transform, false);
                    string strKey = _GetKey(a_obj.path, a_obj.desc.Type);
                    Stack<GameObject> cache;
                    if (!m_dictCache.TryGetValue(strKey, out cache))
                    {
                        cache = new Stack<GameObject>();
                        m_dictCache.Add(strKey, cache);
                    }
                    cache.Push(objInstance);
                }
                else
                {
                    if (objInstance != null)
                    {
                        if (a_bImmediately)
                        {
                            UnityEngine.Object.DestroyImmediate(objInstance);
                        }
                        else
                        {
                            UnityEngine.Object.Destroy(objInstance);
                        }
                    }
                    // The reference is released only on this non-caching path.
                    a_obj.desc.DestroyAssetRef();
                }
            }
            // Every path ends with the object emptied and Invalid, even when its load failed or
            // was still running.
            a_obj.Obj = null;
            a_obj.LoadState = EAssetLoadState.Invalid;
        }

        private void _ClearAssets()
        {
            // Only parked instances are destroyed; instances still held by callers are left alone.
            foreach (var kvp in m_dictCache)
            {
                foreach (GameObject obj in kvp.Value)
                {
                    UnityEngine.Object.Destroy(obj);
                }
            }
            m_dictCache.Clear();
            foreach (var kvp in m_dictAssets)
            {
                kvp.Value.UnLoad();
            }
            m_dictAssets.Clear();
            // Packages are dropped too and are made again from later paths.
            m_dictPackages.Clear();
            m_listLoadingObjs.Clear();
        }

        protected override void _Initialize()
        {
            m_objRoot = new GameObject("AssetManager");
            // The root survives scene loads, keeping the cache and AssetUpdate alive.
            UnityEngine.Object.DontDestroyOnLoad(m_objRoot);
            m_objCache = new GameObject("Cache");
            m_objCache.transform.SetParent(m_objRoot.transform, false);
            // Kept inactive, so instances parked under it stay inactive in the hierarchy.
            m_objCache.SetActive(false);
            m_assetUpdate = m_objRoot.AddComponent<AssetUpdate>();
            m_bInited = true;
        }

        protected override void _Clear()
        {
            _ClearAssets();
            // Destroying the root also takes the cache object and its AssetUpdate component with
            // it.
            UnityEngine.Object.Destroy(m_objRoot);
            m_objRoot = null;
            m_objCache = null;
            m_assetUpdate = null;
            m_bInited = false;
        }
    }
}
