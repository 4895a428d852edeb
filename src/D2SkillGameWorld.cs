/*
 * Boots the skill editor. It creates the core singletons, building the Lua manager as the
 * D2SkillLuaManager subtype, then registers the editor state before selecting it by name.
 */
using UnityEngine;

using cs;

public class D2SkillGameWorld : GameWorld
{
    public D2SkillGameWorld()
    {
    }

    public override void Initialize()
    {
        Singleton<AssetManager>.Get();
        Singleton<InputManager>.Get();
        Singleton<EventSystem>.Get();
        Singleton<GameStateManager>.Get();
        Singleton<LuaManager>.GetByType(typeof(D2SkillLuaManager));
        Singleton<GuiManager>.Get(); 
        Singleton<GameStateManager>.Get().RegisterState(new D2GameStateSkillEditor());
        Singleton<GameStateManager>.Get().SetCurrentState("SkillEditor");
    }
}
