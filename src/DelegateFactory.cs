using LuaInterface;

/// <summary>
/// Registers how a Lua function becomes each delegate type the wraps take (ToLua.CheckDelegate).
/// </summary>
public static class DelegateFactory
{
    public static void Init()
    {
        DelegateTraits.Register(typeof(D2.OnEffectFinished), f => new D2.OnEffectFinished(() => f.Call()));
        DelegateTraits.Register(typeof(Spine.AnimationState.TrackEntryEventDelegate),
            f => new Spine.AnimationState.TrackEntryEventDelegate((entry, e) => f.Call(entry, e)));
    }
}
