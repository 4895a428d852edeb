using System;
using cs;
using LuaInterface;
using UnityEngine;

// A GUI world for the control tests: the UI root, a panel prefab opened under its canvas as Lua opens
// a window, the GUI ticked each frame as GameWorld does, and a mouse played through Input.
public sealed class GuiKit : IDisposable
{
    class Ticker : MonoBehaviour
    {
        void Update()
        {
            Singleton<AssetManager>.Get().Tick(Time.deltaTime);
            Singleton<GuiManager>.Get().Tick(Time.deltaTime);
        }
    }

    public readonly TestWorld world = new TestWorld();
    public readonly LuaState lua = new LuaState();
    public GuiObject panel;

    public GuiKit(string prefabJson)
    {
        lua.DoString("log = {}");
        new GameObject("GameWorld").AddComponent<Ticker>();
        world.WriteMedia("Test/Panel.prefab", prefabJson);
        GameObject go = Singleton<AssetManager>.Get().CreateObject("Test/Panel.prefab", typeof(GameObject), false, false).gameObject;
        go.transform.SetParent(Singleton<GuiManager>.Get().UIRoot.GetComponentInChildren<Canvas>().transform, false);
        panel = go.GetComponent<GuiObject>();
        panel.Initialize(null, "Panel", EGuiObjectType.UI);
        Frames(1);
    }

    public T Control<T>(int id) where T : GuiControl { return (T)panel.GetControl(id); }
    public LuaFunction Fn(string code) { return lua.DoString<LuaFunction>("return " + code); }
    public string Log() { return lua.DoString<string>("return table.concat(log, ',')"); }
    public void Frames(int n) { world.Frames(n); }

    // A press at 'from', moves in 'steps' frames to 'to', and a release there.
    public void Drag(Vector2 from, Vector2 to, int steps = 1)
    {
        Input.mousePosition = from;
        Input.SetMouseButton(0, true);
        Frames(1);
        for (int i = 1; i <= steps; i++)
        {
            Input.mousePosition = Vector2.Lerp(from, to, (float)i / steps);
            Frames(1);
        }
        Input.SetMouseButton(0, false);
        Frames(1);
    }

    public void Click(Vector2 at) { Drag(at, at, 0); }

    public void Dispose()
    {
        world.Dispose();
        lua.Dispose();
    }
}
