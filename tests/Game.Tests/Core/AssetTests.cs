/*
 * Exercises the asset manager inside a test world. It covers synchronous loads by media path for
 * text, a Setting asset and the UIRoot prefab, the Error state for a missing file, a separate
 * instance for each request, and destruction. The second test sets the fourth argument of
 * CreateObject to true, which keeps a load in Loading until the manager ticks. It also sets the
 * third argument to true, which parks a destroyed instance so the next request for the same path
 * returns it.
 */
using cs;
using UnityEngine;
using Xunit;

public class AssetTests
{
    [Fact]
    public void CreatesTextScriptableAndPrefabObjectsByMediaPath()
    {
        using (TestWorld w = new TestWorld())
        {
            AssetManager assets = Singleton<AssetManager>.Get();
            w.WriteMedia("Test/hello.lua.bytes", "print('hi')");

            // The script is requested by the exact relative path it was written to, and loading it
            // as a TextAsset must give back its text unchanged.
            AssetObj text = assets.CreateObject("Test/hello.lua.bytes", typeof(TextAsset), false, false);
            Assert.Equal(EAssetLoadState.Done, text.LoadState);
            Assert.Equal("print('hi')", ((TextAsset)text.Obj).text);
            // A path with no file yields an AssetObj whose state is Error rather than an
            // exception.
            Assert.Equal(EAssetLoadState.Error, assets.CreateObject("Test/none.prefab", typeof(GameObject), false, false).LoadState);

            Assert.Equal("Engine/Preload/Prefabs/UIRoot.prefab", Setting.Get().uiRootPath);
            // A known message name maps to its command id, and an unknown name gives 0.
            Assert.Equal(3001, JsonBase.Load().GetCmdID("SendFrameDataReq"));
            Assert.Equal(0, JsonBase.Load().GetCmdID("NoSuchMessage"));

            AssetObj a = assets.CreateObject(Setting.Get().uiRootPath, typeof(GameObject), false, false);
            AssetObj b = assets.CreateObject(Setting.Get().uiRootPath, typeof(GameObject), false, false);
            // With pooling off, two requests for one prefab path produce two distinct GameObjects.
            Assert.NotSame(a.gameObject, b.gameObject);
            Canvas canvas = a.gameObject.GetComponentInChildren<Canvas>();
            // Each loaded UIRoot's canvas already points at the UICamera child of that same
            // instance.
            Assert.Same(a.gameObject.transform.Find("UICamera").GetComponent<Camera>(), canvas.worldCamera);

            GameObject instance = a.gameObject;
            // DestroyObject clears Obj at once, but the GameObject compares equal to null only
            // after the next frame, and the separate instance b is unaffected.
            assets.DestroyObject(a);
            Assert.Null(a.Obj);
            w.Frames(1);
            Assert.True(instance == null);
            Assert.True(b.gameObject != null);
        }
    }

    [Fact]
    public void AsyncLoadCompletesOnALaterTickAndCachedInstancesAreReused()
    {
        using (TestWorld w = new TestWorld())
        {
            AssetManager assets = Singleton<AssetManager>.Get();
            AssetObj later = assets.CreateObject("Engine/Common/Setting.asset", typeof(Setting), false, true);
            Assert.Equal(EAssetLoadState.Loading, later.LoadState);
            assets.Tick(0.1f);
            Assert.Equal(EAssetLoadState.Done, later.LoadState);
            Assert.IsType<Setting>(later.Obj);

            // Here the destroyed instance is deactivated after a frame rather than removed. The
            // next request for the path hands back that same object, active again.
            AssetObj first = assets.CreateObject("Engine/Preload/Prefabs/UIRoot.prefab", typeof(GameObject), true, false);
            GameObject instance = first.gameObject;
            assets.DestroyObject(first);
            w.Frames(1);
            Assert.False(instance.activeSelf);
            AssetObj again = assets.CreateObject("Engine/Preload/Prefabs/UIRoot.prefab", typeof(GameObject), true, false);
            Assert.Same(instance, again.gameObject);
            Assert.True(instance.activeInHierarchy);
        }
    }
}
