/*
 * Game state for the skill editor: entering runs the editor's Lua entry script once, leaving does
 * nothing, and each tick is passed on to the battle singleton.
 */
using UnityEngine;

using cs;

public class D2GameStateSkillEditor : GameState
{
    /// <summary>
    /// Must match the name D2SkillGameWorld passes to SetCurrentState, or that call cannot find
    /// this state.
    /// </summary>
    private string m_strName = "SkillEditor";

    public D2GameStateSkillEditor()
        : base()
    {   
    }

    public override string GetName()
    {
        return m_strName;
    }

    public override bool OnEnterState(GameState a_preState)
    {
        Singleton<LuaManager>.Get().DoFile("Assets/Programs/Skill/Editor/Src/InitSkillMain.lua");

        return true;
    }

    public override bool OnLeaveState(GameState a_nextState)
    {
        return true;
    }

    public override void Tick(float a_fElapsed)
    {
        Singleton<D2BattleMain>.Get().Tick(a_fElapsed);
    }
}
