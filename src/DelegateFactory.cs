using LuaInterface;

/// <summary>
/// Registers how a Lua function becomes each delegate type the wraps take (ToLua.CheckDelegate):
/// the delegate calls the function with its arguments.
/// </summary>
public static class DelegateFactory
{
    public static void Init()
    {
        DelegateTraits.Register(typeof(Spine.AnimationState.TrackEntryEventDelegate),
            func => new Spine.AnimationState.TrackEntryEventDelegate((trackEntry, e) => func.Call(trackEntry, e)));
    }
}
