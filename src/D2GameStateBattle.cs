/*
 * A game state that does nothing on entering or leaving, and on each tick passes the elapsed time
 * to the D2BattleMain singleton.
 */
using UnityEngine;
using cs;

public class D2GameStateBattle : GameState
{
    private string m_strName = "Battle";

    public override string GetName()
    {
        return m_strName;
    }

    public override bool OnEnterState(GameState a_preState)
    {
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
