/*
 * A scene entity, created with a scene and numeric id, that starts its default animation as soon
 * as its graphics are set up.
 */
using UnityEngine;
using LuaInterface;

public class D2Actor : D2Entity
{
    public D2Actor(D2Scene a_scene, uint a_guid)
        : base(a_scene, a_guid)
    {
    }

    public override void InitGraph()
    {
        base .InitGraph();
        // Runs after base.InitGraph, so the animation starts only after the base setup.
        PlayDefaultAnim();
    }

    /// <summary>
    /// 播放技能特效,挂在自己身上
    /// </summary>
    /// <param name="a_nSkillEffectID"></param>
    public void PlaySkillEffect(int a_nSkillEffectID)
    {
    }

    public void MoveTo(int x, int y, int z)
    {
    }
}
