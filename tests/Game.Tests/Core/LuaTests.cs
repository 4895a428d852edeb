/*
 * Runs a Lua script stored as a media file through LuaManager. It checks that the script reaches
 * the C# singletons by their wrapped names and that an object it creates comes back as an
 * AssetObj. It also checks that a registered update function receives each tick's time, and that a
 * missing script both throws and sets GameWorld.bStop.
 */
using System;
using cs;
using LuaInterface;
using Xunit;

public class LuaTests
{
    [Fact]
    public void ScriptsRunThroughTheAssetSystemReachTheWrapsAndTickTheUpdateFunction()
    {
        using (TestWorld w = new TestWorld())
        {
            w.WriteMedia("Test/Lua/boot.lua.bytes", @"
                local assets = cs.Singleton_cs_AssetManager.Get()
                root = assets:CreateObject('Engine/Preload/Prefabs/UIRoot.prefab')
                soundId = cs.Singleton_cs_AudioManager.Get():PlayAudio('Test/none.prefab')
                cameras = cs.Singleton_cs_CameraManager.Get()
                ticks = {}
                updater = { tick = function(self, dt) ticks[#ticks + 1] = dt end }");
            LuaManager lua = Singleton<LuaManager>.Get();
            // DoFile takes the path without the .lua.bytes suffix that the written file carries.
            lua.DoFile("Test/Lua/boot");
            AssetObj root = (AssetObj)lua.DoString<object>("return root");
            Assert.Equal("UIRoot(Clone)", root.gameObject.name);
            // Destroying from Lua acts on the same AssetObj, which then reports the Invalid state.
            lua.DoString("cs.Singleton_cs_AssetManager.Get():DestroyObject(root)");
            Assert.Equal(EAssetLoadState.Invalid, root.LoadState);
            // The missing sound prefab gives id 0 inside Lua, just as it does from C#.
            Assert.Equal(0, lua.DoString<int>("return soundId"));
            Assert.Same(Singleton<CameraManager>.Get(), lua.DoString<object>("return cameras"));

            // The table is passed as self, so the Lua tick is called as (updater, dt) and logs 0.5
            // and then 0.25.
            lua.SetUpdateFunction(lua.DoString<LuaTable>("return updater"), lua.DoString<LuaFunction>("return updater.tick"));
            lua.Tick(0.5f);
            lua.Tick(0.25f);
            Assert.Equal("0.5,0.25", lua.DoString<string>("return table.concat(ticks, ',')"));

            Assert.False(GameWorld.bStop);
            Assert.ThrowsAny<Exception>(() => lua.DoFile("Test/Lua/missing"));
            Assert.True(GameWorld.bStop);
        }
    }
}
