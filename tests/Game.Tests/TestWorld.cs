using System;
using System.IO;
using System.Linq;
using System.Reflection;
using cs;
using UnityEngine;

// A temporary project folder holding a copy of the repository's Assets, with the frame loop reset
// to it; Dispose destroys every singleton and object and deletes the folder.
public sealed class TestWorld : IDisposable
{
    public readonly string folder;

    public TestWorld()
    {
        folder = Path.Combine(Path.GetTempPath(), "game_test_" + Guid.NewGuid().ToString("N"));
        CopyDirectory(Path.Combine(RepoRoot, "Assets"), Path.Combine(folder, "Assets"));
        // A service left by an earlier world (one re-created while that world was torn down) would hold destroyed objects.
        for (int pass = 0; pass < 2; pass++) DestroySingletons();
        FrameLoop.Reset(folder);
    }

    public static string RepoRoot
    {
        get
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Game.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    // Writes a file under the project's media folder (Assets/Media/<path>).
    public string WriteMedia(string mediaPath, string text)
    {
        string path = Path.Combine(folder, "Assets", AssetManager.mediaPath, mediaPath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    // Runs the Player host on this project folder as its command line would; returns its exit code and what it printed.
    public int RunPlayer(out string output, params string[] args)
    {
        TextWriter stdout = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try { return Player.Program.Main(args.Concat(new[] { "--project", folder }).ToArray()); }
        finally { Console.SetOut(stdout); output = writer.ToString(); }
    }

    public void Frames(int count, float deltaTime = 1f / 30f) { FrameLoop.RunFrames(count, deltaTime); }

    public void Dispose()
    {
        Setting.Destroy();
        JsonBase.UnLoad();
        for (int pass = 0; pass < 2; pass++) DestroySingletons();
        Logger.Clear();
        GameWorld.bStop = false;
        FrameLoop.DestroyAll();
        try { Directory.Delete(folder, true); } catch (IOException) { }
    }

    static void DestroySingletons()
    {
        foreach (Type t in typeof(Logger).Assembly.GetTypes())
        {
            Type b = t.BaseType;
            if (t.IsAbstract || b == null || !b.IsGenericType || b.GetGenericTypeDefinition() != typeof(Singleton<>)) continue;
            try { b.GetMethod("Destroy", BindingFlags.Public | BindingFlags.Static).Invoke(null, null); }
            catch (TargetInvocationException) { }
        }
    }

    static void CopyDirectory(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(from)) CopyDirectory(d, Path.Combine(to, Path.GetFileName(d)));
    }
}
