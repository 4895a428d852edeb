/*
 * Sets up a game world subclass. Initialize registers the battle game state and then runs the Lua
 * start-up script. Clear destroys the battle singleton before the base cleanup. RegisterGameEvent
 * gives every ED2EventID value to both the Lua table and the event system.
 */
using UnityEngine;
using LuaInterface;
using cs;

public class D2GameWorld : GameWorld
{
    public D2GameWorld()
        : base()
    {

    }

    public override void Initialize()
    {
        base.Initialize();
        // The battle state is registered before the Lua script runs, so the state already exists
        // while the script executes.
        _SetupGameState();
        Singleton<LuaManager>.Get().DoFile("Engine/Preload/Scripts/InitializeGame.lua");
    }

    public override void Tick(float a_fElapsed)
    {
        base.Tick(a_fElapsed);
    }

    public override void Clear()
    {
        // The battle is cleared while the services it uses (Lua, assets) are still alive.
        Singleton<D2BattleMain>.Destroy();
        base.Clear();
    }

    public override void RegisterGameEvent(LuaTable a_table)
    {
        base.RegisterGameEvent(a_table);

        // Each enum member becomes a Lua table entry from its name to its integer value, and is
        // defined under the same id and name in the event system; a member valued 3 gives
        // a_table[name] = 3 and DefineEvent(3, name).
        ED2EventID[] eventId = (ED2EventID[])System.Enum.GetValues(typeof(ED2EventID));
        for (int i = 0; i < eventId.Length; i++)
        {
            string name = eventId[i].ToString();
            int index = (int)eventId[i];

            a_table[name] = index;
            Singleton<EventSystem>.Get().DefineEvent(index, name);
        }
    }

    private void _SetupGameState()
    {
        Singleton<GameStateManager>.Get().RegisterState(new D2GameStateBattle());
    }
}
