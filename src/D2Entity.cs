/*
 * Loads an entity prefab under a new root GameObject and drives it each frame: its Spine
 * animations, two layers of transform, bone attachments, child effects and a timed color-fill
 * flash. InitGraph must succeed before UpdateGraph, PlayAnim and the other graph calls that check
 * m_bGraphInited do anything; ClearGraph tears the objects down so InitGraph can run again. The
 * integer vector properties only set dirty flags, and _UpdateTransform copies them to the Unity
 * transforms from InitGraph and every UpdateGraph. Skin calls merge the default, current and
 * dynamic skins and repack them into one runtime atlas. The color-fill curve asset is static and
 * shared by every instance until ClearStatic.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using Spine.Unity.Modules.AttachmentTools;
using cs;
using LuaInterface;

public class D2Entity : IEffectHolder
{
    /// <summary>
    /// Only stores the scene and id; no GameObject exists until InitGraph. The scene may be null,
    /// in which case InitGraph leaves the root unparented.
    /// </summary>
    public D2Entity(D2SceneBace a_scene , uint a_nGUID)
    {
        m_scene = a_scene;
        guid = a_nGUID;
    }

    // 获取标识 
    public uint guid { get; protected set; }

    // 获取场景
    public D2SceneBace scene { get { return m_scene; } }

    // 获取（entity、effect、yuv)相对路径
    public string prefabPath { get; set; }

    // 皮肤名称
    public string skinName { get; set; }

    // UI相关的挂载点
    public GameObject sceneUIRoot { get { return m_objSceneUIRoot; } }

    /// <summary>
    /// Null until InitGraph gets past the asset load, and null again after ClearGraph.
    /// </summary>
    public GameObject objRoot { get { return m_objRoot; } }

    // 加速
    public int speedUp { get; set; }

    // 初始化图形
    public virtual void InitGraph()
    {
        // A successful init is never repeated; a failed one leaves the flag false so a later call
        // tries again.
        if(m_bGraphInited)
        {
            return ;
        }

        AssetObj assetEntity = Singleton<AssetManager>.Get().CreateObject(prefabPath, typeof(GameObject), false, false);

        // If the load has not reached Done, the method returns before any GameObject is created.
        if (assetEntity.LoadState != EAssetLoadState.Done)
        {
            m_bGraphInited = false;
            return ;
        }

        // The root parents both the prefab and the UI root, so position, scale and rot move both,
        // while the entity* properties move only the prefab inside it.
        m_objRoot = new GameObject();
        if(m_scene != null)
        {
            m_objRoot.transform.SetParent(m_scene.sceneRoot.transform, false);
        }

        m_objSceneUIRoot = new GameObject("SceneUIRoot");
        m_objSceneUIRoot.transform.SetParent(m_objRoot.transform, false);
        // The 0.01 scale is the same value _UpdateTransform writes for the default uiScale of one;
        // the z offset of -300 is never changed afterwards.
        m_objSceneUIRoot.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        m_objSceneUIRoot.transform.localPosition = new Vector3(0, 0, -300);

        m_assetEntity = assetEntity;
        m_objEntity = m_assetEntity.gameObject;
        m_objEntity.transform.SetParent(m_objRoot.transform, false);
        m_objRoot.name = m_objEntity.name + "Root";

        // The first SkeletonAnimation found is the one used for bones, bounds, pause, color fill
        // and skins; without one the graph stays uninitialized.
        m_skeletonAnimation = m_objEntity.GetComponentInChildren<SkeletonAnimation>();
        if(m_skeletonAnimation == null)
		 {
            m_bGraphInited = false;
            return;
        }

        // This array includes m_skeletonAnimation; every element gets the same skin name and is
        // advanced, played and paused together.
        m_allAnims = m_objEntity.GetComponentsInChildren<SkeletonAnimation>();

        if (m_allAnims != null)
        {
            for (int i = 0; i < m_allAnims.Length; i++)
            {
                m_allAnims[i].initialSkinName = skinName;
            }
        }

        // Both dirty flags start true, so this first call pushes all current transform values to
        // the new objects.
        _UpdateTransform();

        m_bGraphInited = true;

        m_effectHolder = new EffectHolderCommon();
        m_effectHolder.Initialize( m_scene, m_objRoot.transform );

        // speedUp is a percentage applied in UpdateGraph; 100 means normal speed, and each
        // successful init resets it.
        speedUp = 100;

        m_meshRenderers = m_objEntity.GetComponentsInChildren<MeshRenderer>();
        if(m_meshRenderers != null && m_meshRenderers.Length > 0 )
        {
            // Going through the setter writes the first renderer's order back to every renderer,
            // so all of them end up sharing it.
            sortingOrder = m_meshRenderers[0].sortingOrder;
        }

        // Runs last because it needs m_skeletonAnimation and replaces the skin set up above.
        _InitializeSkin();
    }

    // 更新图形
    public virtual void UpdateGraph(int a_nElapsed)
    {
        if (!m_bGraphInited)
        {
            return;
        }

        // Only the Spine animations use the scaled time: with speedUp 150 and 40 elapsed they get
        // 60. Integer division truncates, so speedUp 50 with 3 elapsed gives 1. Attachments,
        // effects and color fill get the unscaled a_nElapsed.
        int nElapsed = a_nElapsed * speedUp / 100;
        _UpdateTransform();

        if (m_allAnims != null)
        {
            for (int i = 0; i < m_allAnims.Length; i++)
            {
                // The integer time is divided by Utility.floatRate to give the float delta Spine
                // expects.
                m_allAnims[i].Update(nElapsed / Utility.floatRate);
            }
        }
        _UpdateAttachments(a_nElapsed);

        UpdateEffects(a_nElapsed);

        if (m_bColorFillEnable && ms_colorFillCurve != null)
        {
            // The timer passed the curve's end on an earlier frame, so this frame switches the
            // fill off and the setter restores the normal shader.
            if(m_fCurrColorFillTime > ms_fMaxColorFillTime)
            {
                colorFillEnable = false;
            }
            else
            {
                m_fCurrColorFillTime += a_nElapsed / Utility.floatRate;

                float fFillPhase = 0;
                // Clamps the sampled time to the last key so the final frame shows the curve's end
                // value.
                if (m_fCurrColorFillTime > ms_fMaxColorFillTime)
                {
                    fFillPhase = ms_colorFillCurve.curve0.Evaluate(ms_fMaxColorFillTime);
                }
                else
                {
                    fFillPhase = ms_colorFillCurve.curve0.Evaluate(m_fCurrColorFillTime);
                }

                // Only the main animation's renderer is faded; other SkeletonAnimations in
                // m_allAnims keep their materials.
                Material[] materials = m_skeletonAnimation.meshRenderer.materials;
                if (materials != null)
                {
                    for (int i = 0; i < materials.Length; i++)
                    {
                        materials[i].SetFloat("_FillPhase", fFillPhase);
                    }
                }
            }
        }
    }

    // 清除图形
    public virtual void ClearGraph()
    {
        if (!m_bGraphInited)
        {
            return;
        }

        // Effects and attachments go first, then the sprites used by the dynamic skin, then the
        // prefab asset, and the root last.
        m_effectHolder.ClearEffects();
        _ClearAttachments();

        if (m_arrSpriteObj != null)
        {
            for (int i = 0; i < m_arrSpriteObj.Count; i++)
            {
                Singleton<AssetManager>.Get().DestroyObject(m_arrSpriteObj[i]);
            }
            m_arrSpriteObj.Clear();
            // The dynamic skin is dropped together with the sprite assets its attachments were
            // cloned from.
            m_dynamicSkin = null;
        }

        Singleton<AssetManager>.Get().DestroyObject(m_assetEntity);

        m_assetEntity = null;
        m_objEntity = null;

        // Destroying the root also destroys the UI root and anything parented under it.
        GameObject.Destroy(m_objRoot);
        m_objRoot = null;

        // Resetting the flag is what lets InitGraph build the graph again.
        m_bGraphInited = false;
    }

    /// <summary>
    /// Show and Hide only toggle the root's active state and do nothing before init.
    /// </summary>
    public void Show()
    {
        if(m_objRoot != null)
        {
            m_objRoot.SetActive(true);
        }
    }

    public void Hide()
    {
        if (m_objRoot != null)
        {
            m_objRoot.SetActive(false);
        }
    }

    public bool IsGraphInited()
    {
        return m_bGraphInited;
    }

    // 当前坐标
    public Vector3Int position
    {
        get
        {
            return m_vec3Pos;
        }
        set
        {
            // The setter flags the change only when the value differs; the transform updates on
            // the next _UpdateTransform, not here.
            if (m_vec3Pos != value)
            {
                m_vec3Pos = value;
                m_bTransformDirty = true;
            }
        }
    }

    // 当前缩放
    public Vector3Int scale
    {
        get
        {
            return m_vec3Scale;
        }

        set
        {
            if (m_vec3Scale != value)
            {
                m_vec3Scale = value;
                m_bTransformDirty = true;
            }
        }
    }

    // 当前朝向
    public Vector3Int rot
    {
        get
        {
            return m_vec3Rot;
        }

        set
        {
            if (m_vec3Rot != value)
            {
                m_vec3Rot = value;
                m_bTransformDirty = true;
            }
        }
    }
    
    // 相对【位置】
    public Vector3Int entityPos
    {
        get
        {
            return m_vec3EntityPos;
        }
        set
        {
            if (m_vec3EntityPos != value)
            {
                // Applied to the prefab's local transform inside the root, not to the root itself.
                m_vec3EntityPos = value;
                m_bEntityTransformDirty = true;
            }
        }
    }

    // 相对【缩放】
    public Vector3Int entityScale
    {
        get
        {
            return m_vec3EntityScale;
        }

        set
        {
            if (m_vec3EntityScale != value)
            {
                m_vec3EntityScale = value;
                m_bEntityTransformDirty = true;
            }
        }
    }

    // 相对【朝向】(立即旋转到指定朝向)
    public Vector3Int entityRot
    {
        get
        {
            return m_vec3EntityRot;
        }

        set
        {
            // Setting this directly does not stop a smooth rotation in progress; _UpdateTransform
            // keeps overwriting it until the target is reached.
            if (m_vec3EntityRot != value)
            {
                m_vec3EntityRot = value;
                m_bEntityTransformDirty = true;
            }
        }
    }

    // 相对【朝向】(平滑旋转到指定朝向)
    public Vector3Int targetEntityRot
    {
        get
        {
            return m_vec3TargetEntityRot;
        }

        set
        {
            if (m_vec3TargetEntityRot != value)
            {
                // Starts smoothing: each _UpdateTransform moves entityRot toward this value with
                // smoothRotTime as the damping time.
                m_vec3TargetEntityRot = value;
                m_bTargetRotDirty = true;
            }
        }
    }

    // 平滑旋转所用时间
    public int smoothRotTime { get; set; }

    // 图标缩放
    public Vector3Int uiScale
    {
        get
        {
            return m_vec3UIScale;
        }

        set
        {
            if (m_vec3UIScale != value)
            {
                // Multiplied by 0.01 when applied, so the default of one gives the UI root a 0.01
                // scale.
                m_vec3UIScale = value;
                m_bTransformDirty = true;
            }
        }
    }

    /// <summary>
    /// The value goes to every renderer at once rather than through a dirty flag. Before InitGraph
    /// there are no renderers, and InitGraph then replaces the stored value with the first
    /// renderer's order.
    /// </summary>
    public int sortingOrder {
        get { return m_nSortingOrder; }
        set {
            m_nSortingOrder = value;
            if (m_meshRenderers != null) {
                for (int i = 0; i < m_meshRenderers.Length; i++) {
                    m_meshRenderers[i].sortingOrder = m_nSortingOrder;
                }
            }
        }
    }
    /// <summary>
    /// Turning on switches the main renderer's materials to the fill shader and restarts the curve
    /// at time 0; turning off restores the plain Spine shader. Setting true while already on
    /// restarts the flash without touching the shader.
    /// </summary>
    public bool colorFillEnable
    { 
        get 
        {
            return m_bColorFillEnable;
        }
        set
        {
            if (m_bColorFillEnable != value)
            {
                m_bColorFillEnable = value;
                if (m_bColorFillEnable)
                {
                    if (ms_colorFillCurve == null)
                    {
                        // Loaded once and kept in static fields, so every entity shares the same
                        // curve.
                        ms_colorFillCurveObj = Singleton<AssetManager>.Get().CreateObject("Main/Battle/DamageNumber/ColorFillCurve.prefab", typeof(GameObject), false, false);
                        if(ms_colorFillCurveObj.gameObject != null)
                        {
                            ms_colorFillCurve = ms_colorFillCurveObj.gameObject.GetComponent<CustomCurve>();
                            int maxIndex = ms_colorFillCurve.curve0.length - 1;
                            // The flash length is the time of the curve's last key; with keys at
                            // 0, 0.1 and 0.3 it is 0.3, in the same units as the time advanced in
                            // UpdateGraph.
                            ms_fMaxColorFillTime = ms_colorFillCurve.curve0[maxIndex].time;
                        }
                        else
                        {
                            // On a failed load the handle is released and ms_colorFillCurve stays
                            // null.
                            Singleton<AssetManager>.Get().DestroyObject(ms_colorFillCurveObj);
                            ms_colorFillCurveObj = null;
                        }
                    }
                    m_fCurrColorFillTime = 0;
                    float fFillPhase = ms_colorFillCurve.curve0.Evaluate(m_fCurrColorFillTime);
                    Material[] materials = m_skeletonAnimation.meshRenderer.materials;
                    if (materials != null)
                    {
                        for (int i = 0; i < materials.Length; i++)
                        {
                            // Shaders are looked up by name each time they are switched.
                            materials[i].shader = Shader.Find("Spine/Skeleton Fill");
                            materials[i].SetFloat("_FillPhase", fFillPhase);
                        }
                    }
                }
                else
                {
                    Material[] materials = m_skeletonAnimation.meshRenderer.materials;
                    if (materials != null)
                    {
                        for (int i = 0; i < materials.Length; i++)
                        {
                            materials[i].shader = Shader.Find("Spine/Skeleton");
                        }
                    }
                }
            }
            else if (m_bColorFillEnable == true)
            {
                // Already on: only the timer and the starting phase are reset.
                m_fCurrColorFillTime = 0;
                float fFillPhase = ms_colorFillCurve.curve0.Evaluate(m_fCurrColorFillTime);
                Material[] materials = m_skeletonAnimation.meshRenderer.materials;
                if (materials != null)
                {
                    for (int i = 0; i < materials.Length; i++)
                    {
                        materials[i].SetFloat("_FillPhase", fFillPhase);
                    }
                }
            }
        }
    }

    // lua层使用
    public Vector3Int GetBonePos(string str_nameBone)
    {
        Vector3Int vec3Pos = new Vector3Int(0, 0, 0);
        // Spine bone x and y are local to the parent bone. They are multiplied by 100 before
        // FromVector3 converts them, so x 1.25 becomes 125 before that conversion. A missing bone
        // is logged and gives the zero vector.
        var currentBone = m_skeletonAnimation.Skeleton.FindBone(str_nameBone);
        if (currentBone != null)
        {
            return Vector3Int.FromVector3(new Vector3(currentBone.x * 100, currentBone.y * 100));
        }
        else
        {
            cs.Logger.Error("动画不存在{0}的槽位", str_nameBone);
        }

        return vec3Pos;
    }

    public Vector3Int GetBounds()
    {
        Vector3Int vec3Pos = new Vector3Int(0, 0, 0);

        // Update(0) applies the current pose without advancing time, so the bounds match what is
        // shown.
        m_skeletonAnimation.Update(0);
        // Assign AABB values to floats
        float x = 0;
        float y = 0;
        float width = 0;
        float height = 0;
        float[] vertexBuffer = null;

        m_skeletonAnimation.Skeleton.GetBounds(out x, out y, out width, out height, ref vertexBuffer);
        // Only width and height are returned, scaled by 10000 and truncated; a width of 1.5
        // becomes 15000, and the x and y of the box are dropped.
        vec3Pos.x = (int)(width*10000);
        vec3Pos.y = (int)(height*10000);
        vec3Pos.z = 0;
        return vec3Pos;
    }

    public Spine.Bone GetBoneByName(string a_strName)
    {
        // Returns null when no SkeletonAnimation was found, including before InitGraph.
        if (m_skeletonAnimation != null)
        {
            return m_skeletonAnimation.Skeleton.FindBone(a_strName);
        }

        return null;
    }

    public static void ClearStatic()
    {
        // Releases the curve asset handle shared by all entities; instance state is not touched.
        if (ms_colorFillCurveObj != null)
        {
            Singleton<AssetManager>.Get().DestroyObject(ms_colorFillCurveObj);
            ms_colorFillCurveObj = null;
        }
    }

    /// <summary>
    /// The smooth rotation runs first because it writes entityRot, which sets the entity dirty flag
    /// so the same call applies it. Vector3.SmoothDamp without a delta argument uses Unity's frame
    /// time, so this smoothing ignores a_nElapsed and speedUp.
    /// </summary>
    protected virtual void _UpdateTransform()
    {
        if(m_bTargetRotDirty)
        {
            Vector3 vec3SmoothRot = Vector3.SmoothDamp(
                m_vec3EntityRot.ToVector3(), m_vec3TargetEntityRot.ToVector3(), ref m_vec3RotVelocity, smoothRotTime / Utility.floatRate);

            // Snaps to the exact target once it is within a distance of 2 (squared distance 4).
            // Components are interpolated one by one with no angle wrapping, so 350 to 10 moves
            // through 180 rather than through 0.
            if ((vec3SmoothRot - m_vec3TargetEntityRot.ToVector3()).sqrMagnitude <= 4.0f)
            {
                m_bTargetRotDirty = false;
                entityRot = m_vec3TargetEntityRot;
            }
            else
            {
                // The damped value is converted back to an integer vector each frame;
                // m_vec3RotVelocity carries the damping speed to the next call.
                entityRot = Vector3Int.FromVector3(vec3SmoothRot);
            }
        }

        // The root transform and the UI root scale are updated together under one flag.
        if (m_bTransformDirty)
        {
            m_objRoot.transform.localRotation = Quaternion.Euler(m_vec3Rot.ToVector3());
            m_objRoot.transform.localScale = m_vec3Scale.ToVector3();
            m_objRoot.transform.localPosition = m_vec3Pos.ToVector3();
            m_objSceneUIRoot.transform.localScale = m_vec3UIScale.ToVector3() * 0.01f;

            m_bTransformDirty = false;
        }

        if (m_bEntityTransformDirty)
        {
            m_objEntity.transform.localRotation = Quaternion.Euler(m_vec3EntityRot.ToVector3());
            m_objEntity.transform.localScale = m_vec3EntityScale.ToVector3();
            m_objEntity.transform.localPosition = m_vec3EntityPos.ToVector3();

            m_bEntityTransformDirty = false;
        }
    }

    // 获取或创建挂件对象
    public D2EntityAttachment GetAttachment(string a_strBoneName, int a_nAttachTypeMask)
    {
        // Looks for an attachment with both the same bone name and the same mask; a different mask
        // on the same bone creates a separate one.
        if(m_arrAttachment == null)
        {
            m_arrAttachment = new List<D2EntityAttachment>();
        }

        for (int i = 0; i < m_arrAttachment.Count; i++)
        {
            D2EntityAttachment objAttachment = m_arrAttachment[i];
            if(objAttachment.boneName == a_strBoneName && objAttachment.attachTypeMask == a_nAttachTypeMask)
            {
                return objAttachment;
            }
        }

        D2EntityAttachment objNewAttachment = new D2EntityAttachment();
        // If Initialize fails, the new object is not kept and null is returned.
        if(objNewAttachment.Initialize( this, a_strBoneName, a_nAttachTypeMask ))
        {
            m_arrAttachment.Add(objNewAttachment);
        }
        else
        {
            objNewAttachment = null;
        }

        return objNewAttachment;
    }

    /// <summary>
    /// Called from UpdateGraph with the unscaled elapsed time.
    /// </summary>
    protected void _UpdateAttachments(int a_timeElapsed)
    {
        if (m_arrAttachment != null)
        {
            for (int i = 0; i < m_arrAttachment.Count; i++)
            {
                D2EntityAttachment objAttachment = m_arrAttachment[i];
                objAttachment.Update(a_timeElapsed);
            }
        }
    }

    protected void _ClearAttachments()
    {
        if (m_arrAttachment != null)
        {
            for (int i = 0; i < m_arrAttachment.Count; i++)
            {
                D2EntityAttachment objAttachment = m_arrAttachment[i];
                objAttachment.Clear();
            }
            m_arrAttachment.Clear();
            // The list is dropped entirely; the next GetAttachment creates a new one.
            m_arrAttachment = null;
        }
    }

    // 挂接spine动画委托
    public Spine.AnimationState.TrackEntryEventDelegate onSpineEvent
    {
        // Assigns rather than adds, so it replaces any earlier handler and only covers the main
        // animation; before a skeleton is found it does nothing.
        set
        {
            if(m_skeletonAnimation != null)
            {
                m_skeletonAnimation.state.Event = value;
            }
        }
    }

    // 播放动画
    public void PlayAnim(string a_strAnimName, bool a_bLoop = true, float a_fTimeScale = 1.0f, D2.OnEffectFinished a_call = null)
    {
        if(!m_bGraphInited)
        {
            return;
        }

        // loop and timeScale are set on every animation, even when the clip is missing.
        if (m_allAnims != null)
        {
            for (int i = 0; i < m_allAnims.Length; i++)
            {
                SkeletonAnimation anim = m_allAnims[i];
                anim.loop = a_bLoop;
                anim.timeScale = a_fTimeScale;

                if (_IsAnimClipValid(anim, a_strAnimName))
                {
                    if (anim.AnimationName != a_strAnimName)
                    {
                        // The 0.2 mix is stored on the data asset's AnimationStateData, not on
                        // this instance alone.
                        _SetAnimMix(anim, anim.AnimationName, a_strAnimName, 0.2f);
                        anim.AnimationName = a_strAnimName;
                    }
                    else
                    {
                        // Assigning the same name again would not restart the clip, so it is
                        // cleared first to force playback from the start.
                        anim.AnimationName = string.Empty;
                        anim.AnimationName = a_strAnimName;
                    }

                    Spine.AnimationState state = anim.AnimationState;
                    // The callback runs once per SkeletonAnimation holding the clip, so a prefab
                    // with two such animations calls a_call twice.
                    Spine.AnimationState.TrackEntryDelegate eventHandler = delegate (Spine.TrackEntry trackEntry) 
                    {
                        if (a_call != null)
                        {
                            a_call();
                        }
                    };

                    if(!a_bLoop)
                    {
                        // Replaces any earlier Complete handler; looping clips clear it so an
                        // older callback cannot fire.
                        state.Complete = eventHandler;
                    }
                    else
                    {
                        state.Complete = null;
                    }
                }
                else
                {
                    // A missing clip clears that animation's track instead of leaving the old clip
                    // playing.
                    anim.AnimationName = null;
                }
            }
        }
    }

    // 等同于 PlayAnim("idle", true, 1.0f);
    public void PlayDefaultAnim()
    {
        if (!m_bGraphInited)
        {
            return;
        }
        // Plays "idle" looping at normal speed.
        PlayAnim("idle");
    }

    // 暂停动画
    public void PauseAnim()
    {
        if(!m_bGraphInited)
        {
            return;
        }
        if(m_allAnims != null && m_skeletonAnimation != null)
        {
            // Only the main animation's speed is saved. Pausing twice saves 0 on the second call,
            // so ResumeAnim then restores 0.
            m_fAnimTimeScale = m_skeletonAnimation.timeScale;
            for (int i = 0; i < m_allAnims.Length; i++)
            {
                SkeletonAnimation anim = m_allAnims[i];
                anim.timeScale = 0.0f;
            }
        }
    }

    // 继续动画
    public void ResumeAnim()
    {
        if (!m_bGraphInited)
        {
            return;
        }
        if (m_allAnims != null && m_skeletonAnimation != null)
        {
            for (int i = 0; i < m_allAnims.Length; i++)
            {
                SkeletonAnimation anim = m_allAnims[i];
                anim.timeScale = m_fAnimTimeScale;
            }
            // The saved speed resets to 1, so resuming without a pause restores normal speed.
            m_fAnimTimeScale = 1.0f;
        }
    }

    // 判断是否存在指定动画
    public bool IsAnimClipValid(string a_strAnimName)
    {
        return _IsAnimClipValid(m_skeletonAnimation, a_strAnimName);
    }

    // 设置动画混合时间
    public void SetAnimMix(string a_from, string a_to, float a_ftime)
    {
        _SetAnimMix(m_skeletonAnimation, a_from, a_to, a_ftime);
    }

    // 检查动画是否存在
    protected bool _IsAnimClipValid(SkeletonAnimation a_spine, string a_strAnimName)
    {
        // False before init, for a null skeleton, or for an empty name.
        if(m_bGraphInited && a_spine != null && a_spine.skeleton != null && !string.IsNullOrEmpty(a_strAnimName))
        {
            Spine.Animation animation = a_spine.skeleton.data.FindAnimation(a_strAnimName);
            return (animation != null);
        }
        return false;
    }

    // 设置动画混合时间
    protected void _SetAnimMix(SkeletonAnimation a_spine, string a_from, string a_to, float a_ftime)
    {
        // The first play after init has no current animation name, so no mix is set.
        if(string.IsNullOrEmpty(a_from) || string.IsNullOrEmpty(a_to))
        {
            return;
        }

        Spine.AnimationStateData stateData = a_spine.skeletonDataAsset.GetAnimationStateData();
        Spine.Animation fromAnimation = a_spine.skeleton.data.FindAnimation(a_from);
        Spine.Animation toAnimation = a_spine.skeleton.data.FindAnimation(a_to);
        if(fromAnimation != null && toAnimation != null)
        {
            stateData.SetMix(fromAnimation, toAnimation, a_ftime);
        }
    }

    // 设置当前皮肤集合
    public void SetCurrentSkin( string a_strSkinName )
    {
        if (m_skeletonAnimation == null)
        {
            return;
        }

        // An unknown skin name leaves the current skin unchanged and skips the repack.
        Spine.Skin newSkin = m_skeletonAnimation.Skeleton.Data.FindSkin(a_strSkinName);
		
        if(newSkin != null)
        {
            m_currentSkin = newSkin;
            _OptimizeSkin();
        }

    }

    // 替换挂件
    public void ChangeAttachment(string a_strSkinName, string a_strSlotName, string a_strAttachmentName, string a_strSpritePath)
    {
        if (m_skeletonAnimation == null)
        {
            return;
        }

        Spine.Skin skin = m_skeletonAnimation.Skeleton.Data.FindSkin(a_strSkinName);
        if (skin == null)
        {
            return;
        }

        int slotIndex = m_skeletonAnimation.skeleton.FindSlotIndex(a_strSlotName);
        // The clone is built from this skin's attachment for the slot, using the sprite as the new
        // image and m_sourceMaterial as the material template.
        Spine.Attachment sourceAttachment = skin.GetAttachment(slotIndex, a_strAttachmentName);
        if (sourceAttachment == null)
        {
            return;
        }

        AssetObj spriteObj = Singleton<AssetManager>.Get().CreateObject(a_strSpritePath, typeof(Sprite), false, false);
        Spine.Attachment newAttachment = sourceAttachment.GetRemappedClone(spriteObj.Obj as Sprite, m_sourceMaterial);

        if (m_dynamicSkin == null)
        {
            m_dynamicSkin = new Spine.Skin("Dynamic");
        }

        // Adding the same slot and attachment name again replaces the dynamic entry, while the
        // earlier sprite stays in m_arrSpriteObj until ClearGraph.
        m_dynamicSkin.AddAttachment(slotIndex, a_strAttachmentName, newAttachment);

        _OptimizeSkin();

        // The sprite asset is kept while the dynamic skin may still reference it, since later
        // repacks read its pixels again; it is released in ClearGraph.
        if (m_arrSpriteObj == null)
        {
            m_arrSpriteObj = new List<AssetObj>();
        }
        m_arrSpriteObj.Add(spriteObj);

    }

    // 移除挂件
    public void RemoveAttachment( string a_strSlotName, string a_strAttachmentName)
    {
        if (m_skeletonAnimation == null)
        {
            return;
        }

        if(m_dynamicSkin != null)
        {
            int slotIndex = m_skeletonAnimation.skeleton.FindSlotIndex(a_strSlotName);
            // Only the dynamic override is removed; after the repack the base or current skin's
            // attachment under that name shows again.
            m_dynamicSkin.RemoveAttachment(slotIndex, a_strAttachmentName);
            _OptimizeSkin();
        }
    }

    // 初始化换装SPINE
    protected void _InitializeSkin()
    {
        if (m_skeletonAnimation == null)
        {
            return;
        }

        // Uses the skin named "base" when it exists, without repacking.
        m_currentSkin = m_skeletonAnimation.Skeleton.Data.FindSkin("base");
        if (m_currentSkin != null)
        {
            m_skeletonAnimation.Skeleton.Skin = m_currentSkin;
            _RefreshSkeletonAttachments();
        }



        if(m_sourceMaterial == null)
        {
            // The first material of the first atlas becomes the template for every later repack
            // and remapped clone.
            m_sourceMaterial = m_skeletonAnimation.SkeletonDataAsset.atlasAssets[0].materials[0];
        }

    }

    // 优化换装后的SPINE
    protected void _OptimizeSkin()
    {
        if (m_skeletonAnimation == null || m_sourceMaterial == null)
        {
            return;
        }
        // The collected skin is reused scratch space. Default, current and dynamic skins are
        // appended in that order, so a dynamic attachment takes precedence over the current
        // skin's, which takes precedence over the default skin's for the same slot and name.
        m_collectedSkin = m_collectedSkin != null ? m_collectedSkin : new Spine.Skin("Collected skin");
        m_collectedSkin.Clear();
        m_collectedSkin.Append(m_skeletonAnimation.Skeleton.Data.DefaultSkin);
        if (m_currentSkin != null)
        {
            m_collectedSkin.Append(m_currentSkin);
        }
        if (m_dynamicSkin != null)
        {
            m_collectedSkin.Append(m_dynamicSkin);
        }

        Material oldRuntimeMaterial = runtimeMaterial;
        Texture2D oldRuntimeAtlas = runtimeAtlas;
        // Repacks into one atlas of at most 1024 pixels with 2 pixels of padding, RGBA32 and no
        // mipmaps. The outputs go straight into the public runtime fields.
        Spine.Skin repacked = m_collectedSkin.GetRepackedSkin("Repacked skin", m_sourceMaterial, out runtimeMaterial, out runtimeAtlas, 1024, 2, TextureFormat.RGBA32, false);


        m_collectedSkin.Clear();

        m_skeletonAnimation.Skeleton.SetSkin(repacked);

        _RefreshSkeletonAttachments();

        // The previous material and atlas are destroyed only after the new skin is applied and
        // only when they differ from the new ones.
        if (oldRuntimeMaterial != null && oldRuntimeMaterial != runtimeMaterial)
        {
            GameObject.Destroy(oldRuntimeMaterial);
        }
        if (oldRuntimeAtlas != null && oldRuntimeAtlas != runtimeAtlas)
        {
            GameObject.Destroy(oldRuntimeAtlas);
        }

    }


    protected void _RefreshSkeletonAttachments()
    {
        // Slots are reset to the new skin's setup attachments, then the animation state is
        // reapplied so attachments the animation sets come back.
        m_skeletonAnimation.Skeleton.SetSlotsToSetupPose();
        m_skeletonAnimation.AnimationState.Apply(m_skeletonAnimation.Skeleton);
    }

    // 播放一个SPINE特效
    public int PlaySpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        // Forwards to the effect holder, which exists only after InitGraph.
        return m_effectHolder.PlaySpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    // 播放一个粒子特效
    public int PlayPar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlayPar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    // 场景特效
    public int PlayScenePar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlayScenePar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    // 场景SPINE特效
    public int PlaySceneSpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlaySceneSpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    // 停止特效播放
    public void StopEffect(int a_nGUID)
    {
        m_effectHolder.StopEffect(a_nGUID);
    }

    // 更新特效
    [NoToLuaAttribute]
    public virtual void UpdateEffects(int a_timeElapsed)
    {
        // Called from UpdateGraph with the unscaled elapsed time; NoToLua keeps it out of the Lua
        // binding.
        m_effectHolder.UpdateEffects(a_timeElapsed);
    }

    // 清除特效
    [NoToLuaAttribute]
    public void ClearEffects()
    {
        m_effectHolder.ClearEffects();
    }

    // 特效所有物GUID查询
    public EffectBase GetEffectByGUID(int a_nGUID)
    {
        return m_effectHolder.GetEffectByGUID(a_nGUID);
    }

    // 判断此特效效果是否播放结束
    public bool IsEffectFinished(int a_nGUID)
    {
        return m_effectHolder.IsEffectFinished(a_nGUID);
    }

    [NoToLuaAttribute]
    public EffectHolderCommon effectHolder
    {
        get
        {
            return m_effectHolder;
        }
        set
        {
            // Assigned only while empty, but InitGraph always creates a new holder and replaces
            // anything set earlier.
            if (m_effectHolder == null)
            {
                m_effectHolder = value;
            }
        }
    }

    protected Vector3Int m_vec3Pos = Vector3Int.zero;
    protected Vector3Int m_vec3Scale = Vector3Int.one;
    protected Vector3Int m_vec3Rot = Vector3Int.zero;
    /// <summary>
    /// The dirty flags start true so the first _UpdateTransform pushes the defaults.
    /// </summary>
    protected bool m_bTransformDirty = true;

    protected Vector3Int m_vec3EntityPos = Vector3Int.zero;
    protected Vector3Int m_vec3EntityScale = Vector3Int.one;
    protected Vector3Int m_vec3EntityRot = Vector3Int.zero;
    protected bool m_bEntityTransformDirty = true;

    protected Vector3Int m_vec3UIScale = Vector3Int.one;

    protected Vector3Int m_vec3TargetEntityRot = Vector3Int.zero;
    protected Vector3 m_vec3RotVelocity = Vector3.zero;
    /// <summary>
    /// Smoothing stays off until targetEntityRot changes.
    /// </summary>
    protected bool m_bTargetRotDirty = false;

    // 场景信息
    protected D2SceneBace m_scene;

    // 是否已经初始化完成
    protected bool m_bGraphInited = false;

    // 总根节点
    protected GameObject m_objRoot;

    // 仅用于场景UI元素的挂载点(主要是血条、名字、聊天框……)
    protected GameObject m_objSceneUIRoot;

    // 场景实体
    protected AssetObj m_assetEntity;
    protected GameObject m_objEntity;

    // 失色填充
    protected bool m_bColorFillEnable;
    protected float m_fCurrColorFillTime = 0.0f;
    /// <summary>
    /// Static fields shared by all entities; ClearStatic releases the asset handle.
    /// </summary>
    protected static AssetObj ms_colorFillCurveObj = null;
    protected static CustomCurve ms_colorFillCurve = null;
    protected static float ms_fMaxColorFillTime = 0.0f;

    // 挂件信息
    protected List<D2EntityAttachment> m_arrAttachment;

    // 动画（Spine相关功能）
    protected SkeletonAnimation m_skeletonAnimation;
    protected SkeletonAnimation[] m_allAnims;
    /// <summary>
    /// Holds the speed saved by PauseAnim until ResumeAnim restores it.
    /// </summary>
    protected float m_fAnimTimeScale = 1.0f;

    // sorting order
    protected int m_nSortingOrder = 0;

    // mesh renderers
    protected MeshRenderer[] m_meshRenderers = null;

    // 换皮肤（Spine相关功能）
    protected Spine.Skin m_currentSkin = null;
    /// <summary>
    /// The dynamic skin holds the ChangeAttachment clones, and m_arrSpriteObj keeps the sprite
    /// assets they came from.
    /// </summary>
    protected Spine.Skin m_dynamicSkin = null;
    protected List<AssetObj> m_arrSpriteObj = null;
    protected Spine.Skin m_collectedSkin = null;
    protected Material m_sourceMaterial = null;
    
    // 皮肤材质
    public Material runtimeMaterial = null;
    /// <summary>
    /// Both hold the latest repack output; _OptimizeSkin destroys the previous pair when a repack
    /// replaces them.
    /// </summary>
    public Texture2D runtimeAtlas = null;

    // 特效容器
    private EffectHolderCommon m_effectHolder = null;
}
