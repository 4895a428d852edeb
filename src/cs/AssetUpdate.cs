/*
 * Decides whether local assets need updating, then applies asset-bundle updates one sub-version at
 * a time into persistent storage. Initialize first runs _CheckAndUpdateStreamVersion to clear
 * cached data left by a different installed build. It then reads the current version from the
 * cached version bundle, falling back to streaming assets, and either asks for a new app, starts
 * the UpdateAssets coroutine, or finishes. For each sub-version, UpdateAssets downloads that
 * version's bundle and applies its New, Modify and Delete entries, using the resumable
 * _DownLoadAssets. Each failure sets errorCode before state, so the Lua callback fired by the
 * state setter can already read the code.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using LuaInterface;
using System.Text;
using UnityEngine.Networking;

namespace cs
{
    public class AssetUpdate : MonoBehaviour
    {
        /// <summary>
        /// Starts at Invalid; the setter below calls the Lua callback only when the value actually
        /// changes, so assigning the same state twice notifies once.
        /// </summary>
        EAssetUpdateState m_state = EAssetUpdateState.Invalid;
        /// <summary>
        /// The callback runs synchronously inside the setter. Because every error path assigns
        /// errorCode first, the handler sees the matching code when state becomes Error.
        /// </summary>
        public EAssetUpdateState state { get { return m_state; } set { if (m_state != value) { m_state = value; if (onStateChanged != null) onStateChanged.Call(); } } }
        /// <summary>
        /// Codes set in this class: 1 and 2 when the streaming-assets version bundle or its asset
        /// fails to load, 3 and 4 for the current version bundle or asset, 5 for an empty update
        /// URL, 6 for any download failure.
        /// </summary>
        public int errorCode { get; set; }
        string m_strBaseUpdateURL;
        int m_nCurrentMainVersion;
        int m_nCurrentSubVersion;
        /// <summary>
        /// The latest main and sub version come only from Initialize's arguments, not from the
        /// server.
        /// </summary>
        int m_nLastestMainVersion;
        int m_nLastestSubVersion;

        public int currMainVersion { get { return m_nCurrentMainVersion; } }
        public int currSubVersion { get { return m_nCurrentSubVersion; } }
        public int lastestMainVersion { get { return m_nLastestMainVersion; } }
        public int lastestSubVersion { get { return m_nLastestSubVersion; } }
        /// <summary>
        /// Both file counters are reset for every sub-version and count list entries processed,
        /// including skipped or invalid ones, so currDownloadFile ends equal to totalDownloadFile.
        /// </summary>
        public int currDownloadFile { get; set; }
        public int totalDownloadFile { get; set; }
        /// <summary>
        /// currUpdateVersion counts sub-versions fully applied, out of maxUpdateVersion.
        /// </summary>
        public int currUpdateVersion { get; set; }
        public int maxUpdateVersion { get; set; }
        LuaFunction m_onStateChanegd;
        /// <summary>
        /// Replacing the callback disposes the previous LuaFunction, so this component owns
        /// whichever function was assigned last.
        /// </summary>
        public LuaFunction onStateChanged { get { return m_onStateChanegd; } set { if (m_onStateChanegd != null) { m_onStateChanegd.Dispose(); m_onStateChanegd = null; } m_onStateChanegd = value; } }

        public void Initialize(int a_nMainVersion, int a_nSubVersion, string a_strBaseURL)
        {
            // On failure the check has already set errorCode and the Error state, so returning
            // here is enough.
            if (!_CheckAndUpdateStreamVersion()) return;
            // 读取本地文件，比较版本号
            var assetBundle = _GetCurrentVersionBundle();
            if (assetBundle == null)
            {
                Logger.Error("无法加载版本信息文件的ab");
                errorCode = 3;
                state = EAssetUpdateState.Error;
                return;
            }
            AssetVersionInfo versionInfo = assetBundle.LoadAsset<AssetVersionInfo>(AssetVersionInfo.filePath);
            if (versionInfo == null)
            {
                assetBundle.Unload(true);
                Logger.Error("无法加载版本信息文件");
                errorCode = 4;
                state = EAssetUpdateState.Error;
                return;
            }
            m_nCurrentMainVersion = versionInfo.mainVersion;
            m_nCurrentSubVersion = versionInfo.subVersion;
            m_nLastestMainVersion = a_nMainVersion;
            m_nLastestSubVersion = a_nSubVersion;
            m_strBaseUpdateURL = a_strBaseURL;
            // Only plain ints were copied out of versionInfo, so the bundle and its loaded assets
            // can be unloaded immediately.
            assetBundle.Unload(true);
            versionInfo = null;
            // Example: current 1.5 and latest 2.0 gives DownloadNewAPP; 1.3 to 1.5 starts the
            // update coroutine; 1.5 to 1.4 or 1.5 gives Finished, because an equal or newer local
            // sub-version is never rolled back.
            Logger.LogEx("common", "{0}.{1} => {2}.{3}", m_nCurrentMainVersion, m_nCurrentSubVersion, m_nLastestMainVersion, m_nLastestSubVersion);
            // 下载新的app
            if (m_nCurrentMainVersion != m_nLastestMainVersion)
            {
                // Any main-version difference, in either direction, goes here, and no assets are
                // downloaded.
                state = EAssetUpdateState.DownloadNewAPP;
            }
            // 检查更新资源
            else if (m_nCurrentSubVersion < m_nLastestSubVersion)
            {
                // 更新资源
                if (String.IsNullOrEmpty(m_strBaseUpdateURL))
                {
                    Logger.Error("资源更新失败，下载地址不能为空");
                    errorCode = 5;
                    state = EAssetUpdateState.Error;
                    return;
                }
                // The empty-URL check above must come first, because every download URL is built
                // from m_strBaseUpdateURL.
                StartCoroutine(UpdateAssets());
            }
            else
            {
                state = EAssetUpdateState.Finished;
            }
        }

        public void DownLoadNewApp(string a_strPath)
        {

        }

        /// <summary>
        /// Applies sub-versions in order, each relative to the one before. If any step fails, it
        /// stops with state Error and leaves already applied sub-versions in place.
        /// </summary>
        IEnumerator UpdateAssets()
        {
            state = EAssetUpdateState.UpdateAssetBundle;
            // Example: current 3 and latest 5 gives maxUpdateVersion 2, and the loop runs for i =
            // 3 and 4, fetching the data for versions 3.4 and then 3.5.
            maxUpdateVersion = m_nLastestSubVersion - m_nCurrentSubVersion;
            currUpdateVersion = 0;
            for (int i = m_nCurrentSubVersion; i < m_nLastestSubVersion; ++i)
            {
                int nextSubVersion = i + 1;
                // 下载版本信息bundle
                string versionBundleDownloadURL = _GetDownloadURL(AssetVersionInfo.bundlePath, m_nCurrentMainVersion, nextSubVersion);
                string versionBundleDownloadPath = _GetDownloadPath(AssetVersionInfo.bundlePath);
                // Any stale file is removed first. Otherwise _DownLoadAssets would treat it as a
                // partial download and resume or skip it, mixing bytes from another version.
                if (File.Exists(versionBundleDownloadPath))
                {
                    Logger.LogEx("common", "强制删除文件 {0}", versionBundleDownloadPath);
                    File.Delete(versionBundleDownloadPath);
                }
                yield return _DownLoadAssets(versionBundleDownloadURL, versionBundleDownloadPath);
                // _DownLoadAssets reports failure only through state, so it must be checked after
                // every download.
                if (state == EAssetUpdateState.Error) yield break;
                // 读取版本信息
                Logger.LogEx("common", "加载版本信息bundle {0}", versionBundleDownloadPath);
                AssetVersionInfo versionInfo = null;
                // A null bundle leaves versionInfo null, so the check below also covers load
                // failure. This guarantees updateInfoBundle is non-null wherever it is later
                // unloaded.
                AssetBundle updateInfoBundle = AssetBundle.LoadFromFile(versionBundleDownloadPath);
                if (updateInfoBundle != null)
                {
                    versionInfo = updateInfoBundle.LoadAsset<AssetVersionInfo>(AssetVersionInfo.filePath);
                    Logger.LogEx("common", "加载版本信息资源 {0}", AssetVersionInfo.filePath);
                }
                if (versionInfo == null)
                {
                    Logger.Error("资源更新失败，版本信息文件错误 （v{0}.{1}）", m_nCurrentMainVersion, nextSubVersion);
                    errorCode = 4;
                    state = EAssetUpdateState.Error;
                    yield break;
                }
                // 更新文件信息
                if (versionInfo.arrInfos != null)
                {
                    // Progress is per sub-version: both counters restart for each version's entry
                    // list.
                    totalDownloadFile = versionInfo.arrInfos.Count;
                    currDownloadFile = 0;
                    Logger.LogEx("common", "开始更新文件");
                    string strCachePath = null; // 缓存路径
                    string strCacheFolder = null;   // 缓存目录
                    string downloadURL = null;  // 下载URL
                    string downloadPath = null; // 下载目录
                    for (int j = 0; j < versionInfo.arrInfos.Count; ++j)
                    {
                        AssetVersionInfo.UpdateInfo data = versionInfo.arrInfos[j];
                        if (data.eUpdateType == AssetVersionInfo.EUpdateType.Modify || data.eUpdateType == AssetVersionInfo.EUpdateType.New)
                        {
                            // The version bundle listed among the entries is skipped here. It is
                            // copied into the cache only after every other entry for this
                            // sub-version has been applied.
                            if (data.name != AssetVersionInfo.bundlePath)   // 现在版本bundle放在最后
                            {
                                downloadPath = _GetDownloadPath(data.name);
                                strCachePath = _GetCachePath(data.name);
                                // Names that resolve outside their folder, for example ones
                                // containing "..", are rejected but still counted so progress can
                                // reach the total.
                                if (!_IsPathInFolder(downloadPath, _GetDownloadPath(null)) || !_IsPathInFolder(strCachePath, Application.persistentDataPath))
                                {
                                    Logger.Error("资源名称无效 {0}", data.name);
                                    currDownloadFile++;
                                    continue;
                                }
                                // 下载bundle
                                downloadURL = _GetDownloadURL(data.name, m_nCurrentMainVersion, nextSubVersion);
                                // The file is downloaded into the download folder and moved into
                                // the cache only after it has fully arrived.
                                yield return _DownLoadAssets(downloadURL, downloadPath);
                                if (state == EAssetUpdateState.Error) yield break;
                                // 移动到缓存
                                if (File.Exists(strCachePath))
                                {
                                    // File.Move throws when the destination exists, so an older
                                    // cached copy is deleted first.
                                    File.Delete(strCachePath);
                                    Logger.LogEx("common", "删除老的缓存的文件 {0}", strCachePath);
                                }
                                strCacheFolder = Path.GetDirectoryName(strCachePath);
                                if (!Directory.Exists(strCacheFolder))
                                {
                                    Directory.CreateDirectory(strCacheFolder);
                                    Logger.LogEx("common", "创建缓存目录 {0}", strCacheFolder);
                                }
                                File.Move(downloadPath, strCachePath);
                                Logger.LogEx("common", "移动文件 {0} -> {1}", downloadPath, strCachePath);
                            }
                        }
                        // 如果是删除
                        else if (data.eUpdateType == AssetVersionInfo.EUpdateType.Delete)
                        {
                            strCachePath = _GetCachePath(data.name);
                            // Delete entries only touch the cache path, since nothing is
                            // downloaded for them.
                            if (!_IsPathInFolder(strCachePath, Application.persistentDataPath))
                            {
                                Logger.Error("资源名称无效 {0}", data.name);
                                currDownloadFile++;
                                continue;
                            }
                            Logger.LogEx("common", "尝试删除bundle {0}", strCachePath);
                            if (File.Exists(strCachePath))
                            {
                                File.Delete(strCachePath);
                                Logger.LogEx("common", "删除bundle {0}", strCachePath);
                            }
                        }
                        // Reached for every entry that was not rejected, whatever its update type.
                        currDownloadFile++;
                    }
                    Logger.LogEx("common", "结束更新文件");
                }
                // The downloaded version bundle is unloaded before its file is copied and deleted.
                updateInfoBundle.Unload(true);
                Logger.LogEx("common", "卸载版本信息bundle {0}", versionBundleDownloadPath);
                // 将版本信息bundle移动到缓存
                string versionBundleCachePath = _GetCachePath(AssetVersionInfo.bundlePath);
                string versionBundleCacheFolder = Path.GetDirectoryName(versionBundleCachePath);
                if (!Directory.Exists(versionBundleCacheFolder))
                {
                    Directory.CreateDirectory(versionBundleCacheFolder);
                }
                // The cached version bundle is replaced only after all entries of this sub-version
                // are applied. Initialize reads the current version from it, so a run that stops
                // midway restarts from the last completed sub-version.
                File.Copy(versionBundleDownloadPath, versionBundleCachePath, true);
                Logger.LogEx("common", "复制文件 {0} -> {1}", versionBundleDownloadPath, versionBundleCachePath);
                if (File.Exists(versionBundleDownloadPath))
                {
                    File.Delete(versionBundleDownloadPath);
                    Logger.LogEx("common", "删除文件 {0}", versionBundleDownloadPath);
                }
                Logger.LogEx("common", "{0}.{1} => {2}.{3}", m_nCurrentMainVersion, i, m_nCurrentMainVersion, i + 1);
                currUpdateVersion++;
            }
            // 删除下载目录
            string strDownloadFolder = _GetDownloadPath(null);
            if (Directory.Exists(strDownloadFolder))
            {
                Directory.Delete(strDownloadFolder, true);
                Logger.LogEx("common", "递归删除文件夹 {0}", strDownloadFolder);
            }
            // 重新初始化
            Singleton<AssetManager>.Get().ReInit();
            Logger.LogEx("common", "重新初始化资源管理器");
            state = EAssetUpdateState.Finished;
        }

        /// <summary>
        /// Downloads a URL to a file, resuming from whatever bytes the file already holds. It
        /// signals failure only by setting errorCode 6 and the Error state, never by throwing for
        /// HTTP errors.
        /// </summary>
        IEnumerator _DownLoadAssets(string a_strURL,string a_strFilePath)
        {
            Logger.LogEx("common", "开始下载资源 URL:{0} path:{1}",a_strURL, a_strFilePath);
            // 获取总长度
            UnityWebRequest headRequest = UnityWebRequest.Head(a_strURL);
            yield return headRequest.SendWebRequest();
            long totalLength;
            // A missing or non-numeric Content-Length header is treated like a network error,
            // because the resume logic needs the total size.
            if (headRequest.isNetworkError || headRequest.isHttpError || !long.TryParse(headRequest.GetResponseHeader("Content-Length"), out totalLength))
            {
                Logger.Error("下载文件{0}错误！URL：{1}", a_strFilePath, a_strURL);
                errorCode = 6;
                state = EAssetUpdateState.Error;
                yield break;
            }
            Logger.LogEx("common", "总长度：{0}", totalLength);
            // 先创建父文件夹
            string dirPath = Path.GetDirectoryName(a_strFilePath);
            if (!Directory.Exists(dirPath))
            {
                Logger.LogEx("common", "创建文件夹{0}", dirPath);
                Directory.CreateDirectory(dirPath);
            }
            // OpenOrCreate keeps existing bytes, and their count becomes the resume offset. A file
            // already as long as the total, or longer, is left untouched.
            using (var fs = new FileStream(a_strFilePath, FileMode.OpenOrCreate, FileAccess.Write))
            {
                //获取已下载长度
                var fileLength = fs.Length;
                //如果已下载长度小于文件总长度，继续下载
                if (fileLength < totalLength)
                {
                    //断点续传核心，设置本地文件流的起始位置
                    fs.Seek(fileLength, SeekOrigin.Begin);
                    // If a request completes before fileLength reaches totalLength, this loop
                    // sends another Range request from the new offset.
                    while (fileLength < totalLength)
                    {
                        UnityWebRequest request = UnityWebRequest.Get(a_strURL);
                        // HTTP ranges are inclusive. With 400 bytes on disk and a total of 1000,
                        // this requests "bytes=400-999".
                        request.SetRequestHeader("Range", string.Format("bytes={0}-{1}", fileLength, totalLength - 1));
                        // The request is not awaited. Instead, it is polled once per frame below,
                        // so data is written while it arrives.
                        request.SendWebRequest();
                        Logger.LogEx("common", "资源{0} 请求{1}-{2}", a_strURL, fileLength, totalLength - 1);
                        // The code treats downloadHandler.data as everything received so far, and
                        // index marks how much of it is already written. Example: 300 bytes on one
                        // frame writes 0..300; 700 bytes on the next writes 400 bytes starting at
                        // 300.
                        int index = 0;  // 缓存数据偏移量
                        while (!request.isDone)
                        {
                            // Yielding first gives the request a frame to progress before its
                            // error flags and data are read.
                            yield return null;
                            if (request.isNetworkError || request.isHttpError)
                            {
                                Logger.Error("下载文件{0}错误！URL：{1}", a_strFilePath, a_strURL);
                                errorCode = 6;
                                state = EAssetUpdateState.Error;
                                yield break;
                            }
                            var buff = request.downloadHandler.data;
                            if (buff != null)
                            {
                                int dataLength = buff.Length - index;
                                //文件写入
                                fs.Write(buff, index, dataLength);
                                index += dataLength;
                                fileLength += dataLength;
                                Logger.LogEx("common", "fileLength:{0} totalLength:{1}", fileLength, totalLength);
                                //如果下载长度等于总长度，则下载完成，跳出循环
                                if (fileLength == totalLength)
                                {
                                    Logger.LogEx("common", "文件长度和总长度相等 请求完成 资源{0}", a_strURL);
                                    // Leaving the inner loop also ends the outer loop, because
                                    // fileLength is no longer below totalLength.
                                    break;
                                }
                                //如果下载长度大于文件总长度，则下载异常
                                else if (fileLength > totalLength)
                                {
                                    // More bytes than announced stops the download without setting
                                    // Error, so the caller continues with the oversized file.
                                    Logger.Error("文件长度大于总长度 请求异常 资源{0}", a_strURL);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    Logger.LogEx("common", "资源{0} 无须更新", a_strURL);
                }
                fs.Close();
                fs.Dispose();
            }
            
            Logger.LogEx("common", "结束下载资源 URL:{0} path:{1}", a_strURL, a_strFilePath);
        }

        /// <summary>
        /// Example: main 2 and sub 5 give base/platform/2.5/name, so each sub-version's files are
        /// fetched from that version's folder.
        /// </summary>
        string _GetDownloadURL(string a_strAssetName, int a_nMainVersion, int a_nSubVersion)
        {
            string platformName = Utility.GetPlatformName();
            return $"{ m_strBaseUpdateURL}/{platformName}/{a_nMainVersion}.{a_nSubVersion}/{a_strAssetName}";
        }

        /// <summary>
        /// A null or empty name returns the download folder itself, which is used for containment
        /// checks and for deleting the folder.
        /// </summary>
        string _GetDownloadPath(string a_strAssetName)
        {
            string strPath = null;
            strPath = Path.Combine(Application.persistentDataPath, "download");
            if (String.IsNullOrEmpty(a_strAssetName))
                return strPath;
            return Path.Combine(strPath, a_strAssetName);
        }

        /// <summary>
        /// Cached assets sit directly under persistentDataPath, at the same relative name used in
        /// the download URL.
        /// </summary>
        string _GetCachePath(string a_strAssetName)
        {
            return Path.Combine(Application.persistentDataPath, a_strAssetName);
        }

        bool _IsPathInFolder(string a_strPath, string a_strFolder)
        {
            string fullPath = Path.GetFullPath(a_strPath);
            // The trailing separator makes the prefix test match whole folder names, so a folder
            // ".../download" does not also accept ".../download2". The comparison is ordinal and
            // therefore case-sensitive.
            string fullFolder = Path.GetFullPath(a_strFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(fullFolder, StringComparison.Ordinal);
        }
        
        /// <summary>
        /// 检查并更新媒体文件版本
        /// </summary>
        bool _CheckAndUpdateStreamVersion()
        {
            // -1 stands for "no record", so the first run, or one with an empty file, differs from
            // the installed version and triggers the cleanup below.
            int nMainVersion = -1;
            int nSubVersion = -1;
            string streamVersionPath = _GetCachePath("streamVersion.txt");
            FileInfo fileMark = new FileInfo(streamVersionPath);
            if (fileMark != null && fileMark.Exists)
            {
                StreamReader reader = new StreamReader(streamVersionPath, Encoding.UTF8);
                string strMainVersion = reader.ReadLine();
                if (!string.IsNullOrEmpty(strMainVersion))
                {
                    // A non-numeric line makes int.Parse throw, which propagates out of
                    // Initialize.
                    nMainVersion = int.Parse(strMainVersion);
                }
                string strSubVersion = reader.ReadLine();
                if (!string.IsNullOrEmpty(strSubVersion))
                {
                    nSubVersion = int.Parse(strSubVersion);
                }
                reader.Close();
                reader.Dispose();
            }
            Logger.LogEx("common", "记录的流媒体版本号：{0}.{1}", nMainVersion, nSubVersion);
            // 检查内置版本信息（每次安装程序更新后，版本信息都会修改，因此比较简单）
            string strInstalledVersionBundlePath = Path.Combine(Application.streamingAssetsPath, AssetVersionInfo.bundlePath);
            AssetBundle bundle = AssetBundle.LoadFromFile(strInstalledVersionBundlePath);
            if (bundle == null)
            {
                Logger.Error("无法加载流媒体目录版本信息文件的ab");
                errorCode = 1;
                state = EAssetUpdateState.Error;
                return false;
            }
            AssetVersionInfo installedVersion = bundle.LoadAsset<AssetVersionInfo>(AssetVersionInfo.filePath);
            if (installedVersion == null)
            {
                bundle.Unload(true);
                Logger.Error("无法加载流媒体目录版本信息文件");
                errorCode = 2;
                state = EAssetUpdateState.Error;
                return false;
            }
            // A version that differs from the record means a different build is installed. Bundles
            // cached from earlier updates are discarded, so _GetCurrentVersionBundle falls back to
            // the streaming-assets copy.
            if (installedVersion.mainVersion != nMainVersion || installedVersion.subVersion != nSubVersion)
            {
                Logger.LogEx("common", "安装的流媒体版本号：{0}.{1}和记录的不一致", installedVersion.mainVersion, installedVersion.subVersion);
                // 删除旧的bundle
                string oldBundlePath = null;
                oldBundlePath = _GetCachePath(AssetVersionInfo.bundlePath);
                if (File.Exists(oldBundlePath))
                {
                    File.Delete(oldBundlePath);
                }
                // Besides the version bundle, the file named after the platform plus the bundle
                // suffix and the whole media folder are removed.
                oldBundlePath = _GetCachePath(Utility.GetPlatformName() + Utility.bundleNameSuffix);
                if (File.Exists(oldBundlePath))
                {
                    File.Delete(oldBundlePath);
                }
                oldBundlePath = _GetCachePath("media");
                if (Directory.Exists(oldBundlePath))
                {
                    Directory.Delete(oldBundlePath, true);
                }
                // 删除下载的bundle
                oldBundlePath = _GetDownloadPath(null);
                if (Directory.Exists(oldBundlePath))
                {
                    Directory.Delete(oldBundlePath, true);
                }
                // This is the same file read at the start of the method, now rewritten as two
                // lines, main then sub version, so the next launch matches and keeps the cache.
                string strWriteStreamVersionPath = Path.Combine(Application.persistentDataPath, "streamVersion.txt");
                StreamWriter writer = new StreamWriter(strWriteStreamVersionPath, false, Encoding.UTF8);
                writer.WriteLine(installedVersion.mainVersion.ToString());
                writer.WriteLine(installedVersion.subVersion.ToString());
                writer.Close();
                writer.Dispose();
                writer = null;
            }
            // The installed bundle is unloaded on both the match and mismatch paths. Only
            // Initialize's later load reads version data again.
            bundle.Unload(true);
            installedVersion = null;
            return true;
        }

        /// <summary>
        /// Prefers the cached version bundle, which reflects applied updates, over the
        /// streaming-assets one. It returns null only when both fail to load, and the caller must
        /// unload the returned bundle.
        /// </summary>
        AssetBundle _GetCurrentVersionBundle()
        {
            string strCachePath = _GetCachePath(AssetVersionInfo.bundlePath);
            AssetBundle bundle = AssetBundle.LoadFromFile(strCachePath);
            if (bundle == null)
            {
                Logger.LogEx("common", "缓存的版本Bundle不存在 {0}", strCachePath);
                string strInstalledVersionBundlePath = Path.Combine(Application.streamingAssetsPath, AssetVersionInfo.bundlePath);
                AssetBundle streamBundle = AssetBundle.LoadFromFile(strInstalledVersionBundlePath);
                if (streamBundle == null)
                {
                    return null;
                }
                return streamBundle;
            }
            Logger.LogEx("common", "缓存的版本Bundle存在 {0}", strCachePath);
            return bundle;
        }
    }
}
