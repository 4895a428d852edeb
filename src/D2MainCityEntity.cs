/*
 * Loads and drives a main-city entity made of a root prefab that holds an entity prefab, with a
 * NavMeshAgent on the root doing the movement. InitGraph builds both assets, parents the root
 * under the scene's sort node or effect node, and sets skins, effects and sorting. It returns
 * early, with the graph still not inited, when an asset is still loading or no SkeletonAnimation
 * is found. SetNextPos gives the agent a destination and an optional Lua callback. UpdateGraph
 * then turns the sprite to face the next path corner, and fires the callback once the agent is
 * within 0.05 of the destination on both x and z.
 */
using System;
using UnityEngine;
using Spine.Unity;
using cs;
using LuaInterface;
using Logic;
using UnityEngine.AI;

public class D2MainCityEntity : D2Entity
{
    /// <summary>
    /// Asset handle for the root prefab at rootPath. The entity prefab's handle is kept in
    /// m_assetEntity, and ClearGraph releases both.
    /// </summary>
    private AssetObj m_assetRoot;

    private NavMeshAgent m_navAgent;
    /// <summary>
    /// Reused buffer for the destination that SetNextPos hands to the agent.
    /// </summary>
    private Vector3 m_nextPos = Vector3.zero;

    /// <summary>
    /// Set by SetNextPos and cleared as it fires, so each walk calls back at most one time.
    /// </summary>
    private LuaFunction m_walkEndCallback;

    public D2MainCityEntity(D2MainScene a_scene, uint a_guid) : base(a_scene, a_guid)
    {
    }


    /// <summary>
    /// Asset path of the root prefab that InitGraph loads. Only that root is searched for the
    /// NavMeshAgent.
    /// </summary>
    public string rootPath
    {
        get;
        set;
    }

    /// <summary>
    /// When true, the root goes under the scene's sceneRoot and its renderers keep their sorting
    /// orders. When false, it goes under effectRoot and every MeshRenderer gets sortingOrder 100.
    /// </summary>
    public bool isParticipateInSceneSort
    {
        get;
        set;
    }

    public override void InitGraph()
    {
        if (m_bGraphInited)
        {
            return;
        }

        //create asset
        AssetObj assetObj = Singleton<AssetManager>.Get().CreateObject(prefabPath, typeof(GameObject), false);
        // If either asset is not loaded yet, both are released and the method returns with the
        // graph not inited, so a later call can try again.
        if (assetObj.LoadState != EAssetLoadState.Done)
        {
            Singleton<AssetManager>.Get().DestroyObject(assetObj);
            m_bGraphInited = false;
            return;
        }
        // root
        m_assetRoot = Singleton<AssetManager>.Get().CreateObject(rootPath, typeof(GameObject), false);
        if (m_assetRoot.LoadState != EAssetLoadState.Done)
        {
            Singleton<AssetManager>.Get().DestroyObject(assetObj);
            Singleton<AssetManager>.Get().DestroyObject(m_assetRoot);
            m_assetRoot = null;
            m_bGraphInited = false;
            return;
        }
        m_objRoot = m_assetRoot.gameObject;

        if (m_scene != null)
        {
            if (isParticipateInSceneSort)
            {
                m_objRoot.transform.SetParent(m_scene.sceneRoot.transform, false);
            }
            else
            {
                m_objRoot.transform.SetParent(m_scene.effectRoot.transform, false);
            }
        }
        // The root is named after prefabPath, not after rootPath.
        m_objRoot.name = Utility.GetFileName(prefabPath, false);

        // obj
        m_assetEntity = assetObj;
        m_objEntity = m_assetEntity.gameObject;
        m_objEntity.transform.SetParent(m_objRoot.transform, false);

        //NavMeshAgents
        m_navAgent = m_objRoot.GetComponent<NavMeshAgent>();
        if (m_navAgent != null)
        {
            // Stopping within 0.01 brings the agent well inside the 0.05 arrival test in
            // UpdateGraph.
            m_navAgent.stoppingDistance = 0.01f;
            m_navAgent.autoBraking = true;
        }

        m_skeletonAnimation = m_objEntity.GetComponentInChildren<SkeletonAnimation>();
        // Without a SkeletonAnimation the method stops here, after both objects are already
        // parented, and leaves m_bGraphInited false.
        if (m_skeletonAnimation == null)
        {
            m_bGraphInited = false;
            return;
        }

        // Every SkeletonAnimation under the entity gets the same initialSkinName.
        m_allAnims = m_objEntity.GetComponentsInChildren<SkeletonAnimation>();
        if (m_allAnims != null)
        {
            for (int i = 0; i < m_allAnims.Length; ++i)
            {
                m_allAnims[i].initialSkinName = skinName;
            }
        }

        // Runs before m_bGraphInited is set, so the current position, rotation and scale are
        // applied as soon as the objects exist.
        _UpdateTransform();

        m_bGraphInited = true;

        effectHolder = new EffectHolderCommon();
        effectHolder.Initialize(m_scene, m_objRoot.transform);

        speedUp = 100;

        m_meshRenderers = m_objEntity.GetComponentsInChildren<MeshRenderer>();
        if (m_meshRenderers != null && m_meshRenderers.Length > 0)
        {
            if (!isParticipateInSceneSort)
            {
                for (int i = 0; i < m_meshRenderers.Length; ++i)
                {
                    m_meshRenderers[i].sortingOrder = 100;
                }
            }
            // sortingOrder takes the first renderer's value, which is 100 when the entity is
            // outside scene sorting.
            sortingOrder = m_meshRenderers[0].sortingOrder;
        }

        _InitializeSkin();
    }

    public override void ClearGraph()
    {
        // Does nothing unless InitGraph finished. Otherwise it releases effects and attachments
        // first, then the entity asset, then the root asset.
        if (!m_bGraphInited)
        {
            return;
        }
        effectHolder.ClearEffects();
        _ClearAttachments();

        Singleton<AssetManager>.Get().DestroyObject(m_assetEntity);
        m_assetEntity = null;
        m_objEntity = null;
        Singleton<AssetManager>.Get().DestroyObject(m_assetRoot);
        m_assetRoot = null;
        m_objRoot = null;

        m_bGraphInited = false;
    }

    public override void UpdateGraph(int a_nElapsed)
    {
        base.UpdateGraph(a_nElapsed);

        if (m_walkEndCallback != null)
        {
            // Facing follows the direction to the next path corner. For example, a nextPosition.x
            // of 5 and a corner x of 3 give a difference of 2 > 0, so a scale x of 1 becomes -1. A
            // negative difference flips it back only if the scale is negative.
            if (m_navAgent.path.corners.Length >= 2)
            {
                if (m_navAgent.nextPosition.x - m_navAgent.path.corners[1].x > 0 && m_vec3EntityScale.x > 0)
                {
                    m_vec3EntityScale.x = -m_vec3EntityScale.x;
                    m_objEntity.transform.localScale = m_vec3EntityScale.ToVector3();
                }
                else if (m_navAgent.nextPosition.x - m_navAgent.path.corners[1].x < 0 && m_vec3EntityScale.x < 0)
                {
                    m_vec3EntityScale.x = -m_vec3EntityScale.x;
                    m_objEntity.transform.localScale = m_vec3EntityScale.ToVector3();
                }
            }

            // Arrival is tested on x and z only, each within 0.05, so the height the mesh gives
            // the agent does not hold the callback back.
            if (Math.Abs(m_navAgent.destination.x - m_navAgent.nextPosition.x) < 0.05f)
            {
                if (Math.Abs(m_navAgent.destination.z - m_navAgent.nextPosition.z) < 0.05f)
                {
                    // Cleared before the call so it does not fire again on later frames and a walk
                    // the callback starts with SetNextPos keeps its own callback.
                    LuaFunction walkEndCallback = m_walkEndCallback;
                    m_walkEndCallback = null;
                    walkEndCallback.Call();
                }
            }
        }
    }

    protected override void _UpdateTransform()
    {
        if (m_bTargetRotDirty)
        {
            // Rotation eases toward the target, with smoothRotTime divided by Utility.floatRate
            // before it goes to SmoothDamp.
            Vector3 vec3NewRot = Vector3.SmoothDamp(m_vec3EntityRot.ToVector3(), m_vec3TargetEntityRot.ToVector3(), ref m_vec3RotVelocity, smoothRotTime / Utility.floatRate);
            // Once the squared gap is 4 or less (2 degrees in total), it snaps to the target and
            // the dirty flag clears.
            if ((vec3NewRot - m_vec3TargetEntityRot.ToVector3()).sqrMagnitude <= 4)
            {
                m_bTargetRotDirty = false;
                entityRot = m_vec3TargetEntityRot;
            }
            else
            {
                entityRot = Vector3Int.FromVector3(vec3NewRot);
            }
        }

        if (m_bTransformDirty)
        {
            m_objRoot.transform.localPosition = m_vec3Pos.ToVector3();
            m_bTransformDirty = false;
        }
        // The root's rotation is reset to identity every frame, so entity rotation applies only to
        // the child.
        m_objRoot.transform.localRotation = Quaternion.Euler(0, 0, 0);

        if (m_bEntityTransformDirty)
        {
            m_objEntity.transform.localRotation = Quaternion.Euler(m_vec3EntityRot.ToVector3());
            m_objEntity.transform.localScale = m_vec3EntityScale.ToVector3();
            m_objEntity.transform.localPosition = m_vec3EntityPos.ToVector3();
            m_bEntityTransformDirty = false;
        }
    }

    /// <summary>
    /// Sets the agent's destination and replaces any pending walk-end callback. Passing null clears
    /// the callback, which also stops the facing updates in UpdateGraph. Without a NavMeshAgent
    /// nothing changes.
    /// </summary>
    public void SetNextPos(float x,float y,float z, LuaFunction callback = null)
    {
        if (m_navAgent != null)
        {
            m_nextPos.x = x;
            m_nextPos.y = y;
            m_nextPos.z = z;
            m_navAgent.destination = m_nextPos;
            m_walkEndCallback = callback;
        }
    }

    public void SetEntitySpeed(float speed)
    {
        // Does nothing if the root has no NavMeshAgent.
        if (m_navAgent != null)
        {
            m_navAgent.speed = speed;
        }
    }

}
