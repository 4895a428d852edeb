/*
 * Registers each wrap class with the Lua state inside nested modules. Every BeginModule is paired
 * with a later EndModule, and each Register call lands in whichever module is open at that point,
 * so moving a call between a Begin and End pair moves its class to another Lua module.
 */
using LuaInterface;

/// <summary>
/// Registers every wrap class in the build with the Lua state, each in its module.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // The null module is the outermost one, and its EndModule is the last call.
        L.BeginModule(null);
        D2SceneBaceWrap.Register(L);
        D2SceneWrap.Register(L);
        D2EntityWrap.Register(L);
        D2EntityAttachmentWrap.Register(L);
        D2MainSceneWrap.Register(L);
        D2MainCityEntityWrap.Register(L);
        D2SEActorWrap.Register(L);
        L.BeginModule("cs");
        cs_AssetManagerWrap.Register(L);
        cs_Singleton_cs_AssetManagerWrap.Register(L);
        cs_Singleton_cs_AudioManagerWrap.Register(L);
        cs_Singleton_cs_CameraManagerWrap.Register(L);
        cs_AssetDescWrap.Register(L);
        cs_AudioManagerWrap.Register(L);
        cs_RowDataWrap.Register(L);
        L.EndModule();
        L.BeginModule("UnityEngine");
        UnityEngine_AndroidJavaObjectWrap.Register(L);
        UnityEngine_AndroidJavaClassWrap.Register(L);
        // UI opens inside UnityEngine, so the Mask wrap is registered under UnityEngine.UI.
        L.BeginModule("UI");
        UnityEngine_UI_MaskWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
