using LuaInterface;

/// <summary>
/// Registers how a Lua function becomes each delegate type the wraps take (ToLua.CheckDelegate).
/// No wrap in the build takes a delegate yet.
/// </summary>
public static class DelegateFactory
{
    public static void Init()
    {
    }
}
