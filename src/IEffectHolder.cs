/// <summary>
/// Contract for playing spine and particle effects, either on the holder or at scene level, each
/// returning an int GUID. That GUID is then used to stop, look up or poll the effect, while
/// UpdateEffects advances time and ClearEffects drops all effects.
/// </summary>
public interface IEffectHolder
{
    int PlaySpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration);
    int PlayPar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration);
    int PlayScenePar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration);
    int PlaySceneSpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration);

    void StopEffect(int a_nGUID);

    EffectBase GetEffectByGUID(int a_nGUID);
    bool IsEffectFinished(int a_nGUID);
    void UpdateEffects(int a_timeElapsed);
    void ClearEffects();
}
