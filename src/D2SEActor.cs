/*
 * Extends the battle actor for the skill editor with two additions. The first is a process-wide
 * registry of live actors, so editor-wide commands reach every instance. The second is a
 * string-keyed table of spine effects, so a tagged effect can be moved after it starts. The keyed
 * PlaySpine fills the table, SetEffectTrans and SetAllEffectTrans move entries, and UpdateEffects
 * prunes entries whose GUID no longer resolves. The constructor registers the actor and ClearGraph
 * unregisters it, so an actor whose graph is never cleared stays in the list.
 */
using UnityEngine;
using System.Collections.Generic;

using Spine.Unity;

using cs;

public class D2SEActor : D2Actor
{
    /// <summary>
    /// Filled only by the keyed PlaySpine overload and created on its first use there, so it stays
    /// null for actors that never tag an effect.
    /// </summary>
    protected Dictionary<string, EffectBase> m_dictEffectObjs;

    /// <summary>
    /// Each constructed actor adds itself here until its graph is cleared, and the static helpers below walk this list.
    /// </summary>
    private static List<D2SEActor> ms_actors = new List<D2SEActor>();

    public D2SEActor(D2Scene a_scene, uint a_guid)
        : base(a_scene, a_guid)
    {   
        if (!ms_actors.Contains(this))
        {
            ms_actors.Add(this);
        }
    }

    public override void ClearGraph()
    {
        base.ClearGraph();
        // Unregisters after the base cleanup so SetAllEffectTrans and ChangeAll stop reaching this
        // actor.
        ms_actors.Remove(this);
    }

    public static void SetAllEffectTrans(string a_key, Vector3 a_pos, Vector3 a_scale, Vector3 a_rot)
    {
        for (int i = 0; i < ms_actors.Count; i++)
        {
            ms_actors[i].SetEffectTrans(a_key, a_pos, a_scale, a_rot);
        }
    }

    public static void ChangeAll(bool a_bChangeSkin)
    {
        for (int i = 0; i < ms_actors.Count; i++)
        {
            ms_actors[i].Change(a_bChangeSkin);
        }
    }

    /// <summary>
    /// True removes the "wuqi" attachment from the "weapon" slot; false attaches the fixed image
    /// path under "default" instead.
    /// </summary>
    public void Change(bool a_bChangeSkin)
    {
        if (a_bChangeSkin)
        {
            RemoveAttachment("weapon", "wuqi");
        }
        else
        {
            ChangeAttachment("default", "weapon", "wuqi", "Main/Actor/weapon/wq_jian_50.png");
        }
    }

    /// <summary>
    /// Appends to the caller's list without clearing it, and only direct children of objRoot that
    /// carry a SkeletonAnimation are added; deeper descendants are not searched.
    /// </summary>
    public void GetAllParGameObjects(List<GameObject> a_list)
    {
        int nCount = objRoot.transform.childCount;
        for (int i = 0; i < nCount; i++)
        {
            Transform child = objRoot.transform.GetChild(i);
            if (child.GetComponent<SkeletonAnimation>() != null)
            {
                a_list.Add(child.gameObject);
            }
        }
    }

    /// <summary>
    /// Does nothing when the key is unknown, when the stored effect is not an IEffectGameObject, or
    /// when its GameObject is null. Values are local, so they are relative to the effect's parent,
    /// and a_rot is Euler angles in degrees.
    /// </summary>
    public void SetEffectTrans(string a_key, Vector3 a_pos, Vector3 a_scale, Vector3 a_rot)
    {
        if (m_dictEffectObjs != null 
            && m_dictEffectObjs.ContainsKey(a_key))
        {
            IEffectGameObject eff = m_dictEffectObjs[a_key] as IEffectGameObject;
            if (eff != null)
            {
                GameObject obj = eff.gameObject;
                if (obj != null)
                {
                    obj.transform.localPosition = a_pos;
                    obj.transform.localScale = a_scale;
                    obj.transform.localRotation = Quaternion.Euler(a_rot);
                }
            }
        }
    }

    /// <summary>
    /// Runs the base update first, then drops table entries whose GUID GetEffectByGUID no longer
    /// resolves, so the table never outlives its effects by more than one update.
    /// </summary>
    public override void UpdateEffects(int a_timeElapsed)
    {
        base.UpdateEffects(a_timeElapsed);

        if (m_dictEffectObjs != null)
        {
            // Removals are collected and applied after the loop because a Dictionary cannot be
            // modified while it is enumerated; the pooled list is released at the end.
            List<string> listRemove = ListPool<string>.Get();

            Dictionary<string, EffectBase>.Enumerator iterDictObjs = m_dictEffectObjs.GetEnumerator();
            while (iterDictObjs.MoveNext())
            {
                int nGUID = iterDictObjs.Current.Value.guid;

                EffectBase eff = GetEffectByGUID(nGUID);
                if (eff == null)
                {
                    listRemove.Add(iterDictObjs.Current.Key);
                }
            }

            for (int i = 0; i < listRemove.Count; i++)
            {
                m_dictEffectObjs.Remove(listRemove[i]);
            }

            ListPool<string>.Release(listRemove);
        }
    }

    /// <summary>
    /// Plays like the base overload. When a_strUserData is non-empty, the effect is also recorded
    /// under that key for SetEffectTrans. If the key is already present, or the play failed, the new
    /// effect is not recorded.
    /// </summary>
    public int PlaySpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, 
             bool a_bLoop, int a_nLoopDuration, string a_strUserData)
    {
        // A returned GUID of 0 is treated as a failed play, so nothing is recorded for it.
        int nGUID = PlaySpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);

        if (nGUID != 0 && !string.IsNullOrEmpty(a_strUserData))
        {
            if (m_dictEffectObjs == null)
            {
                m_dictEffectObjs = new Dictionary<string, EffectBase>();
            }

            if (!m_dictEffectObjs.ContainsKey(a_strUserData))
            {
                m_dictEffectObjs.Add(a_strUserData, GetEffectByGUID(nGUID));
            }
        }

        return nGUID;
    }
}
