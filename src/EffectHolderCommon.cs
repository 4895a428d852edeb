/*
 * Owns the Spine and particle effects spawned under one owner transform. Initialize stores the
 * scene and the owner. Each Play method loads a prefab, parents and places it, wraps it in a
 * pooled EffectSpine or EffectPar record keyed by a fresh GUID, and returns that GUID, or 0 on
 * failure. UpdateEffects is called with integer elapsed time; it advances both kinds by hand and
 * tears down expired ones. Every removal from either dictionary destroys the asset object and
 * returns the record to its static pool.
 */
using System.Collections.Generic;
using UnityEngine;
using cs;

/// <summary>
/// 通用特效管理类
/// </summary>
public class EffectHolderCommon : IEffectHolder
{
    /// <summary>
    /// Sets up both static pools with a callback that nulls a record's asset, component and
    /// animation-name references. Guid, life and loop fields are not touched there; the Play
    /// methods overwrite them whenever a record is taken.
    /// </summary>
    static EffectHolderCommon()
    {
        StaticObjPool<EffectPar>.Init(null, (EffectPar var) =>
        {
            var.assetObj = null;
            var.parCtrl = null;
        }, null);

        StaticObjPool<EffectSpine>.Init(null, (EffectSpine var) =>
        {
            var.assetObj = null;
            var.anim = null;
            var.animName = null;
        }, null);
    }

    private D2SceneBace m_scene = null;
    private Transform m_ownerTrans = null;
    
    /// <summary>
    /// Live particle effects keyed by the GUID that PlayPar or PlayScenePar returned. Entries leave
    /// only through UpdateEffects or ClearEffects; StopEffect does not remove them.
    /// </summary>
    private Dictionary<int, EffectPar> m_dictEffectPars = new Dictionary<int, EffectPar>();
    /// <summary>
    /// Live Spine effects keyed by GUID. Entries leave through StopEffect, UpdateEffects or
    /// ClearEffects.
    /// </summary>
    private Dictionary<int, EffectSpine> m_dictEffectSpines = new Dictionary<int, EffectSpine>();

    public EffectHolderCommon()
    {

    }

    /// <summary>
    /// Must run before any Play call. PlaySpine returns 0 without an owner, while the other Play
    /// methods read m_ownerTrans directly, and the scene variants also read m_scene.
    /// </summary>
    public void Initialize(D2SceneBace a_scene, Transform a_owner)
    {
        m_scene = a_scene;
        m_ownerTrans = a_owner;
    }

    /// <summary>
    /// Returns the new GUID, or 0 in any of these cases: no owner, a failed load, no
    /// SkeletonAnimation with a skeleton, or a missing animation name. In the last two cases the
    /// created object is destroyed again.
    /// </summary>
    public int PlaySpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        if (m_ownerTrans == null)
            return 0;

        Logger.LogEx("battleGraph", "{0} 播放Spine特效:{1} {2}", m_ownerTrans.name, a_strPath, a_strAnimName);

        AssetObj assetObj = Singleton<AssetManager>.Get().CreateObject(a_strPath, typeof(GameObject), true, false);
        if (assetObj.gameObject != null)
        {
            assetObj.gameObject.SetActive(true);
            assetObj.gameObject.transform.SetParent(m_ownerTrans, false);
            // Position and scale are whole-number local values relative to the owner transform.
            assetObj.gameObject.transform.localPosition = a_pos.ToVector3();
            assetObj.gameObject.transform.localScale = a_scale.ToVector3();

            var spineAnim = assetObj.gameObject.GetComponent<Spine.Unity.SkeletonAnimation>();
            if (spineAnim != null && spineAnim.skeleton != null)
            {
                var spineAnimData = spineAnim.skeleton.data.FindAnimation(a_strAnimName);
                if (spineAnimData == null)
                {
                    Logger.Error("spine动画播放失败, {0}动画{1}不存在", a_strPath, a_strAnimName);
                    Singleton<AssetManager>.Get().DestroyObject(assetObj);
                    return 0;
                }

                EffectSpine effect = StaticObjPool<EffectSpine>.Get();
                effect.guid = D2Scene.GenGUID();
                effect.assetObj = assetObj;
                effect.anim = spineAnim;
                effect.animName = a_strAnimName;
                // A one-shot with no duration runs for the clip's own length; a 1.5 s clip gives
                // life = 1.5 * Utility.floatRate, truncated. A looping or positive-duration effect
                // uses a_nLoopDuration. A looping effect with duration 0 keeps life 0, which
                // UpdateEffects treats as never expiring.
                if (a_bLoop == false && a_nLoopDuration <= 0)
                {
                    effect.life = (int)(spineAnimData.duration * Utility.floatRate);
                }
                else
                {
                    effect.life = a_nLoopDuration;
                }
                effect.currentLife = 0;
                effect.anim.loop = a_bLoop;
                effect.anim.timeScale = 1.0f;
                effect.anim.AnimationName = a_strAnimName;
                // Update(0) applies the newly set animation at time zero without advancing it;
                // later time comes only from UpdateEffects.
                effect.anim.Update(0);

                // Dictionary.Add throws if GenGUID returns a key that is already held.
                m_dictEffectSpines.Add(effect.guid, effect);

                return effect.guid;
            }
            else
            {
                Logger.Error("spine加载失败, anim或者anim.skeleton为空 {0}", a_strPath);
                Singleton<AssetManager>.Get().DestroyObject(assetObj);
            }
        }
        else
        {
            Logger.Error("spine加载失败 {0}", a_strPath);
        }
        return 0;
    }

    /// <summary>
    /// Uses the same load-and-place steps as PlaySpine but needs both a ParticleSystem and a
    /// ParticleSystemController on the root object. Life is stored as a_nLoopDuration unchanged,
    /// and UpdateEffects reads it only when isLoop is set.
    /// </summary>
    public int PlayPar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        Logger.LogEx("battleGraph", "{0} 播放粒子特效:{1}", m_ownerTrans.name, a_strPath);

        AssetObj assetObj = Singleton<AssetManager>.Get().CreateObject(a_strPath, typeof(GameObject), true, false);
        if (assetObj.gameObject != null)
        {
            assetObj.gameObject.SetActive(true);
            assetObj.gameObject.transform.SetParent(m_ownerTrans, false);
            assetObj.gameObject.transform.localPosition = a_pos.ToVector3();
            assetObj.gameObject.transform.localScale = a_scale.ToVector3();

            ParticleSystem particleSystem = assetObj.gameObject.GetComponent<ParticleSystem>();
            ParticleSystemController parCtrl = assetObj.gameObject.GetComponent<ParticleSystemController>();
            if (particleSystem != null && parCtrl != null)
            {
                parCtrl.Initialize();
                EffectPar effect = StaticObjPool<EffectPar>.Get();
                effect.guid = D2Scene.GenGUID();
                effect.assetObj = assetObj;
                effect.parCtrl = parCtrl;
                effect.isLoop = a_bLoop;
                effect.life = a_nLoopDuration;
                effect.currentLife = 0;
                // Play(true) also starts child particle systems; from then on time advances
                // through parCtrl.Simulate in UpdateEffects.
                particleSystem.Play(true);

                m_dictEffectPars.Add(effect.guid, effect);

                return effect.guid;
            }
            else
            {
                Logger.Error("particleSystem加载失败, par为空 或者 parCtrl为空 {0}", a_strPath);
                Singleton<AssetManager>.Get().DestroyObject(assetObj);
            }
        }
        else
        {
            Logger.Error("particleSystem加载失败 {0}", a_strPath);
        }
        return 0;
    }

    /// <summary>
    /// Works like PlaySpine, except that a_pos x and y are viewport coordinates, where 0 to 1 spans
    /// the screen, and a missing camera logs an error and returns 0.
    /// </summary>
    public int PlaySceneSpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        Camera sceneCamera = m_scene.sceneCamera;
        if (sceneCamera == null)
        {
            Logger.Error("spine动画播放失败, 相机不存在");
            return 0;
        }

        Logger.LogEx("battleGraph", "{0} 播放场景Spine特效:{1} {2}", m_ownerTrans.name, a_strPath, a_strAnimName);

        AssetObj assetObj = Singleton<AssetManager>.Get().CreateObject(a_strPath, typeof(GameObject), true, false);
        if (assetObj.gameObject != null)
        {
            assetObj.gameObject.SetActive(true);
            assetObj.gameObject.transform.SetParent(m_ownerTrans, false);
            Vector3 pos = a_pos.ToVector3();
            // The viewport point is projected at the near clip plane and made relative to the
            // owner's world position, while z stays as given. For a_pos (1,0,5), the bottom-right
            // corner's world point minus the owner position gives x and y, and 5 gives z. Since
            // a_pos is integer, only viewport edges and corners can be addressed.
            Vector3 wolrdPos = sceneCamera.ViewportToWorldPoint(new Vector3(pos.x, pos.y, sceneCamera.nearClipPlane)) - m_ownerTrans.position;
            wolrdPos.z = pos.z;
            assetObj.gameObject.transform.localPosition = wolrdPos;
            assetObj.gameObject.transform.localScale = a_scale.ToVector3();

            var spineAnim = assetObj.gameObject.GetComponent<Spine.Unity.SkeletonAnimation>();
            if (spineAnim != null && spineAnim.skeleton != null)
            {
                var spineAnimData = spineAnim.skeleton.data.FindAnimation(a_strAnimName);
                if (spineAnimData == null)
                {
                    Logger.Error("spine动画播放失败, {0}动画{1}不存在", a_strPath, a_strAnimName);
                    Singleton<AssetManager>.Get().DestroyObject(assetObj);
                    return 0;
                }

                EffectSpine effect = StaticObjPool<EffectSpine>.Get();
                effect.guid = D2Scene.GenGUID();
                effect.assetObj = assetObj;
                effect.anim = spineAnim;
                effect.animName = a_strAnimName;
                if (a_bLoop == false && a_nLoopDuration <= 0)
                {
                    effect.life = (int)(spineAnimData.duration * Utility.floatRate);
                }
                else
                {
                    effect.life = a_nLoopDuration;
                }
                effect.currentLife = 0;
                effect.anim.loop = a_bLoop;
                effect.anim.timeScale = 1.0f;
                effect.anim.AnimationName = a_strAnimName;
                effect.anim.Update(0);

                m_dictEffectSpines.Add(effect.guid, effect);

                return effect.guid;
            }
            else
            {
                Logger.Error("spine加载失败, anim或者anim.skeleton为空 {0}", a_strPath);
                Singleton<AssetManager>.Get().DestroyObject(assetObj);
            }
        }
        else
        {
            Logger.Error("spine加载失败 {0}", a_strPath);
        }
        return 0;
    }

    /// <summary>
    /// The particle counterpart of PlaySceneSpine, with the same viewport placement; a missing
    /// camera returns 0 without logging.
    /// </summary>
    public int PlayScenePar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        Camera sceneCamera = m_scene.sceneCamera;
        if (sceneCamera == null)
            return 0;

        Logger.LogEx("battleGraph", "{0} 播放场景粒子特效:{1}", m_ownerTrans.name, a_strPath);

        AssetObj assetObj = Singleton<AssetManager>.Get().CreateObject(a_strPath, typeof(GameObject), true, false);
        if (assetObj.gameObject != null)
        {
            assetObj.gameObject.SetActive(true);
            assetObj.gameObject.transform.SetParent(m_ownerTrans, false);
            Vector3 pos = a_pos.ToVector3();
            Vector3 wolrdPos = sceneCamera.ViewportToWorldPoint(new Vector3(pos.x, pos.y, sceneCamera.nearClipPlane)) - m_ownerTrans.position;
            wolrdPos.z = pos.z;
            assetObj.gameObject.transform.localPosition = wolrdPos;
            assetObj.gameObject.transform.localScale = a_scale.ToVector3();

            ParticleSystem particleSystem = assetObj.gameObject.GetComponent<ParticleSystem>();
            ParticleSystemController parCtrl = assetObj.gameObject.GetComponent<ParticleSystemController>();
            if (particleSystem != null && parCtrl != null)
            {
                parCtrl.Initialize();
                EffectPar effect = StaticObjPool<EffectPar>.Get();
                effect.guid = D2Scene.GenGUID();
                effect.assetObj = assetObj;
                effect.parCtrl = parCtrl;
                effect.isLoop = a_bLoop;
                effect.life = a_nLoopDuration;
                effect.currentLife = 0;
                particleSystem.Play(true);

                m_dictEffectPars.Add(effect.guid, effect);

                return effect.guid;
            }
            else
            {
                Logger.Error("particleSystem加载失败, par为空 或者 parCtrl为空 {0}", a_strPath);
                Singleton<AssetManager>.Get().DestroyObject(assetObj);
            }
        }
        else
        {
            Logger.Error("particleSystem加载失败 {0}", a_strPath);
        }
        return 0;
    }

    /// <summary>
    /// Removes a Spine effect at once. A particle effect is only stopped and marked expired; it
    /// stays in its dictionary until UpdateEffects sees the controller no longer alive. An unknown
    /// GUID does nothing.
    /// </summary>
    public void StopEffect(int a_nGUID)
    {
        EffectSpine effectSpine = null;
        m_dictEffectSpines.TryGetValue(a_nGUID, out effectSpine);
        if (effectSpine != null)
        {
            effectSpine.ResetAnim();
            Singleton<AssetManager>.Get().DestroyObject(effectSpine.assetObj);
            StaticObjPool<EffectSpine>.Release(effectSpine);
            m_dictEffectSpines.Remove(a_nGUID);
            return;
        }

        EffectPar effectPar = null;
        m_dictEffectPars.TryGetValue(a_nGUID, out effectPar);
        if (effectPar != null)
        {
            // With currentLife equal to life, a looping effect falls into the UpdateEffects branch
            // that waits on isAlive, so it is removed once the controller reports not alive.
            effectPar.currentLife = effectPar.life;
            effectPar.parCtrl.Stop();
            return;
        }
    }

    /// <summary>
    /// a_timeElapsed is divided by Utility.floatRate to get seconds for Simulate and Spine Update.
    /// Keys are collected first and removed after each loop, because a Dictionary cannot be
    /// modified while it is being enumerated.
    /// </summary>
    public void UpdateEffects(int a_timeElapsed)
    {
        List<int> needRemoveList = ListPool<int>.Get();
        Dictionary<int, EffectPar>.Enumerator itorPar = m_dictEffectPars.GetEnumerator();
        while (itorPar.MoveNext())
        {
            EffectPar a_effect = itorPar.Current.Value;

            bool bAlive = false;
            // A looping effect with life above 0 is simulated until currentLife reaches life, then
            // stopped, and it still counts as alive on that tick; after that, or when life is 0,
            // it stays only while the controller is alive. Example: with life 3000 and ticks of
            // 1000, the third tick reaches 3000 and calls Stop, and from the fourth tick removal
            // waits on isAlive.
            if (a_effect.isLoop)
            {
                if (a_effect.life > 0 && a_effect.currentLife < a_effect.life)
                {
                    a_effect.currentLife += a_timeElapsed;
                    a_effect.parCtrl.Simulate(a_timeElapsed / Utility.floatRate);
                    if (a_effect.currentLife >= a_effect.life)
                    {
                        a_effect.parCtrl.Stop();
                    }
                    bAlive = true;
                }
                else
                {
                    a_effect.currentLife += a_timeElapsed;
                    bAlive = a_effect.parCtrl.isAlive;
                    if (bAlive)
                    {
                        a_effect.parCtrl.Simulate(a_timeElapsed / Utility.floatRate);
                    }
                }
            }
            else
            {
                // A non-looping particle effect ignores life and lasts exactly as long as its
                // controller reports alive.
                bAlive = a_effect.parCtrl.isAlive;
                if (bAlive)
                {
                    a_effect.parCtrl.Simulate(a_timeElapsed / Utility.floatRate);
                }
            }

            if (!bAlive)
            {
                needRemoveList.Add(itorPar.Current.Key);
            }
        }
        for (int i = 0; i < needRemoveList.Count; i++)
        {
            int key = needRemoveList[i];
            EffectPar effect = m_dictEffectPars[key];
            Singleton<AssetManager>.Get().DestroyObject(effect.assetObj);
            StaticObjPool<EffectPar>.Release(effect);
            m_dictEffectPars.Remove(key);
        }
        ListPool<int>.Release(needRemoveList);

        needRemoveList = ListPool<int>.Get();
        Dictionary<int, EffectSpine>.Enumerator itorSpine = m_dictEffectSpines.GetEnumerator();
        while (itorSpine.MoveNext())
        {
            EffectSpine a_effect = itorSpine.Current.Value;

            // Expiry is checked before advancing, so an effect survives one tick after reaching
            // its life. Example: with life 2000 and ticks of 1000, ticks one and two reach 2000
            // and tick three removes it. Life 0 is never removed here.
            if (a_effect.life > 0 && a_effect.currentLife >= a_effect.life)
            {
                needRemoveList.Add(itorSpine.Current.Key);
            }
            else
            {
                a_effect.currentLife += a_timeElapsed;
                a_effect.anim.Update(a_timeElapsed / Utility.floatRate);
            }
        }
        for (int i = 0; i < needRemoveList.Count; i++)
        {
            int key = needRemoveList[i];
            EffectSpine effect = m_dictEffectSpines[key];
            // ResetAnim runs before the object is destroyed, in the same order as StopEffect and
            // ClearEffects.
            effect.ResetAnim();
            Singleton<AssetManager>.Get().DestroyObject(effect.assetObj);
            StaticObjPool<EffectSpine>.Release(effect);
            m_dictEffectSpines.Remove(key);
        }
        ListPool<int>.Release(needRemoveList);
    }

    /// <summary>
    /// Tears down every effect at once, whatever its life. Particle controllers are cleared rather
    /// than stopped, and each dictionary is emptied after its loop, not inside it.
    /// </summary>
    public void ClearEffects()
    {
        Dictionary<int, EffectPar>.Enumerator itorPar = m_dictEffectPars.GetEnumerator();
        while (itorPar.MoveNext())
        {
            EffectPar effect = itorPar.Current.Value;
            effect.parCtrl.Clear();
            Singleton<AssetManager>.Get().DestroyObject(effect.assetObj);
            StaticObjPool<EffectPar>.Release(effect);
        }
        m_dictEffectPars.Clear();

        Dictionary<int, EffectSpine>.Enumerator itorSpine = m_dictEffectSpines.GetEnumerator();
        while (itorSpine.MoveNext())
        {
            EffectSpine effect = itorSpine.Current.Value;
            effect.ResetAnim();
            Singleton<AssetManager>.Get().DestroyObject(effect.assetObj);
            StaticObjPool<EffectSpine>.Release(effect);
        }
        m_dictEffectSpines.Clear();
    }

    /// <summary>
    /// Searches Spine effects first, then particle effects, and returns null for an unknown GUID.
    /// </summary>
    public EffectBase GetEffectByGUID(int a_nGUID)
    {
        EffectSpine effectSpine = null;
        m_dictEffectSpines.TryGetValue(a_nGUID, out effectSpine);
        if (effectSpine != null)
        {
            return effectSpine;
        }

        EffectPar effectPar = null;
        m_dictEffectPars.TryGetValue(a_nGUID, out effectPar);
        if (effectPar != null)
        {
            return effectPar;
        }

        return null;
    }

    /// <summary>
    /// Finished means the GUID is in neither dictionary. A stopped particle effect therefore reads
    /// unfinished until UpdateEffects removes it, and the 0 from a failed Play reads finished
    /// unless 0 is a live key.
    /// </summary>
    public bool IsEffectFinished(int a_nGUID)
    {
        EffectSpine effectSpine = null;
        m_dictEffectSpines.TryGetValue(a_nGUID, out effectSpine);
        if (effectSpine != null)
        {
            return false;
        }

        EffectPar effectPar = null;
        m_dictEffectPars.TryGetValue(a_nGUID, out effectPar);
        if (effectPar != null)
        {
            return false;
        }

        return true;
    }


}

/// <summary>
/// Pooled record for one particle effect; life and currentLife use the same integer time units as
/// the elapsed value passed to UpdateEffects.
/// </summary>
public class EffectPar : EffectBase, IEffectGameObject
{
    public AssetObj assetObj = null;
    public ParticleSystemController parCtrl = null;
    public bool isLoop = false;
    /// <summary>
    /// For a looping effect, a positive life is the run time before Stop is called; UpdateEffects
    /// never reads it for non-looping effects.
    /// </summary>
    public int life = 0;
    public int currentLife = 0;

    // 实现接口
    public GameObject gameObject
    {
        get
        {
            if (assetObj != null)
            {
                return assetObj.gameObject;
            }
            return null;
        }
    }

}

/// <summary>
/// Pooled record for one Spine effect; with life 0 it stays until StopEffect or ClearEffects
/// removes it.
/// </summary>
public class EffectSpine : EffectBase, IEffectGameObject
{
    public AssetObj assetObj = null;
    public Spine.Unity.SkeletonAnimation anim = null;
    public string animName = null;
    public int life = 0;
    public int currentLife = 0;

    // 实现接口
    public GameObject gameObject
    {
        get
        {
            if (assetObj != null)
            {
                return assetObj.gameObject;
            }
            return null;
        }
    }

    /// <summary>
    /// 强制重置动画, 否则动画记录的spine对象会找不到
    /// </summary>
    public void ResetAnim()
    {
        if (anim != null)
        {
            // Sets track 0 to an empty animation with zero mix time and applies it with Update(0),
            // then clears AnimationName, so nothing stays queued or applied.
            anim.state.SetEmptyAnimation(0, 0);
            anim.Update(0);
            anim.AnimationName = string.Empty;
        }
    }
}
