/*
 * Runs AssetUpdate against a local GameServer to bring the assets from version 1.0 to 1.2. The
 * server offers each newer sub-version's changed bundles, and the test lets the download work
 * progress between frames until the state leaves UpdateAssetBundle. It then checks the files, the
 * version bundle, the count of requests in the log, and the Lua state-change callback. Last, it
 * checks the error codes for a 1.3 whose version bundle is missing and then unreadable. The
 * platform and server are restored in finally.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using cs;
using LuaInterface;
using UnityEngine;
using Xunit;

public class AssetUpdateTests
{
    /// <summary>
    /// The changes come as pairs of path and update type. The info is written as JSON under the key
    /// AssetVersionInfo.filePath, which is the name the test later loads from the version bundle.
    /// </summary>
    static void WriteVersion(string path, int sub, params object[] changes)
    {
        AssetVersionInfo info = ScriptableObject.CreateInstance<AssetVersionInfo>();
        info.mainVersion = 1;
        info.subVersion = sub;
        for (int i = 0; i < changes.Length; i += 2) info.Add((string)changes[i], (AssetVersionInfo.EUpdateType)changes[i + 1]);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "{\"" + AssetVersionInfo.filePath + "\": " + JsonUtility.ToJson(info) + "}");
    }

    static void Write(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    [Fact]
    public void DownloadsEachNewerSubVersionFromTheServerAndReportsEveryStateToLua()
    {
        RuntimePlatform platform = Application.platform;
        using (TestWorld w = new TestWorld())
        using (LuaState lua = new LuaState())
        {
            // Android is chosen so that the server's files are looked up under the "Android"
            // folder. The original platform is put back in finally.
            Application.platform = RuntimePlatform.Android;
            GameServer.GameServer server = new GameServer.GameServer(Path.Combine(w.folder, "Assets/Media/Main/CustomAsset/Cmd.asset")) { filesDir = Path.Combine(w.folder, "server") };
            server.Start(0, 0);
            try
            {
                string files = Path.Combine(server.filesDir, "Android"), pdp = Application.persistentDataPath;
                WriteVersion(Path.Combine(files, "1.1/version.bundle"), 1, "media/a.bundle", AssetVersionInfo.EUpdateType.New, "version.bundle", AssetVersionInfo.EUpdateType.Modify);
                Write(Path.Combine(files, "1.1/media/a.bundle"), "a version 1");
                WriteVersion(Path.Combine(files, "1.2/version.bundle"), 2, "media/a.bundle", AssetVersionInfo.EUpdateType.Modify,
                    "media/b.bundle", AssetVersionInfo.EUpdateType.New, "media/old.bundle", AssetVersionInfo.EUpdateType.Delete);
                Write(Path.Combine(files, "1.2/media/a.bundle"), "a version 2");
                Write(Path.Combine(files, "1.2/media/b.bundle"), "0123456789");
                // Locally, version 1 sub 0 is installed, and old.bundle exists so that 1.2 can
                // delete it.
                Write(Path.Combine(pdp, "streamVersion.txt"), "1\n0\n");
                Write(Path.Combine(pdp, "media/old.bundle"), "old");
                // A partial download left by an earlier run: only the rest is asked for (its own bytes are kept).
                Write(Path.Combine(pdp, "download/media/b.bundle"), "ABCD");

                Logger.RegisterModule("common", true, ELogColor.White);
                AssetManager assets = Singleton<AssetManager>.Get();
                AssetDesc setting = assets.LoadAsset("Engine/Common/Setting.asset", typeof(Setting));
                AssetUpdate update = assets.assetUpdate;
                lua.DoString("calls = 0");
                update.onStateChanged = lua.DoString<LuaFunction>("return function() calls = calls + 1 end");
                string url = "http://127.0.0.1:" + server.httpPort + "/";

                // An empty URL gives error 5. A newer main version (2 against 1) asks for a new
                // app. Main 1 sub 2 starts the bundle update.
                update.Initialize(1, 2, "");
                Assert.Equal(EAssetUpdateState.Error, update.state);
                Assert.Equal(5, update.errorCode);
                update.Initialize(2, 0, url);
                Assert.Equal(EAssetUpdateState.DownloadNewAPP, update.state);
                update.Initialize(1, 2, url);
                Assert.Equal(EAssetUpdateState.UpdateAssetBundle, update.state);
                // The download work runs between frames, so each frame is followed by a short
                // sleep. The loop stops once the state changes or after 1000 tries.
                for (int i = 0; i < 1000 && update.state == EAssetUpdateState.UpdateAssetBundle; i++)
                {
                    w.Frames(1);
                    Thread.Sleep(2);
                }

                Assert.Equal(EAssetUpdateState.Finished, update.state);
                Assert.Equal(4, lua.DoString<int>("return calls"));
                Assert.Equal("a version 2", File.ReadAllText(Path.Combine(pdp, "media/a.bundle")));
                // b.bundle is resumed from byte 4: the kept "ABCD" plus the server's bytes from
                // offset 4, "456789".
                Assert.Equal("ABCD456789", File.ReadAllText(Path.Combine(pdp, "media/b.bundle")));
                Assert.False(File.Exists(Path.Combine(pdp, "media/old.bundle")));
                Assert.False(Directory.Exists(Path.Combine(pdp, "download")));
                Assert.Equal(2, AssetBundle.LoadFromFile(Path.Combine(pdp, "version.bundle")).LoadAsset<AssetVersionInfo>(AssetVersionInfo.filePath).subVersion);
                // The Setting asset loaded before the update is left Invalid after it.
                Assert.Equal(EAssetLoadState.Invalid, setting.LoadState);
                Assert.Equal(2, update.currUpdateVersion);
                // One range request per file (5): a reply shows between frames, so the loop reads the request it sent.
                Logger.Clear();
                // Five requests: 1.1's a.bundle and version.bundle, plus 1.2's a.bundle, b.bundle
                // and version.bundle. The delete of old.bundle needs none. The log is counted
                // after Logger.Clear, by matching the request pattern.
                Assert.Equal(5, Regex.Matches(File.ReadAllText(Directory.GetFiles(pdp, "log_*.txt").Single()), "请求\\d").Count);

                // 1.3's version bundle: missing on the server (the HEAD fails), then unreadable.
                foreach (int code in new[] { 6, 4 })
                {
                    // The first run finds no 1.3 version bundle, giving error 6. Writing a file
                    // that is not a bundle then makes the second run fail with error 4.
                    update.Initialize(1, 3, url);
                    for (int i = 0; i < 1000 && update.state == EAssetUpdateState.UpdateAssetBundle; i++)
                    {
                        w.Frames(1);
                        Thread.Sleep(2);
                    }
                    Assert.Equal(EAssetUpdateState.Error, update.state);
                    Assert.Equal(code, update.errorCode);
                    Write(Path.Combine(files, "1.3/version.bundle"), "not a bundle");
                }
            }
            finally
            {
                server.Stop();
                Application.platform = platform;
            }
        }
    }
}
