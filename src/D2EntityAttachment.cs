/*
 * Makes a GameObject follow one Spine bone so effects can hang on it, copying the bone's position,
 * rotation and scale as chosen by a bit mask. The object is a child of the owner entity's root,
 * not of the bone, so the bone's scale reaches it only when the Scale bit is set. Initialize finds
 * the bone, builds the object and an EffectHolderCommon rooted on it. Update copies the bone
 * transform again only when a caller has set ownerTransDirty, then advances effects, and Clear
 * tears everything down. The effect methods forward to the holder, which exists only between a
 * successful Initialize and Clear.
 */
using Spine;
using UnityEngine;
using cs;
using LuaInterface;

/// <summary>
/// 对于挂载到骨骼上的，必须自建一个对象，这样后面骨骼进行缩放， 挂载点不会一起一起缩放
/// </summary>
public class D2EntityAttachment : IEffectHolder
{
    /// <summary>
    /// Found once in Initialize; while null, _UpdateTransform does nothing.
    /// </summary>
    private Bone m_bone;
    private EffectHolderCommon m_effectHodler;

    public D2Entity owner { get; set; }

    /// <summary>
    /// Bit mask of EffectAttachType flags (Scale, Rotation, Translate) that selects which bone
    /// properties _UpdateTransform copies; 0 copies none and leaves the transform as created.
    /// </summary>
    public int attachTypeMask { get; set; }

    public string boneName { get; set; }

    public GameObject objRoot { get; set; }

    /// <summary>
    /// Set by outside code when the bone may have moved; Update reads it and clears it, so without
    /// it the transform stays as last copied.
    /// </summary>
    public bool ownerTransDirty { get; set; }

    public D2EntityAttachment()
    {
    }

    /// <summary>
    /// Returns false without changing any state if the owner has no bone of that name. SetParent
    /// with false keeps values local to the owner root, and the transform is copied here so the
    /// object is in place before the first Update.
    /// </summary>
    public bool Initialize(D2Entity a_owner, string a_strBoneName, int a_attachTypeMask)
    {
        m_bone = a_owner.GetBoneByName(a_strBoneName);

        if (m_bone == null)
        {
            return false;
        }

        boneName = a_strBoneName;
        owner = a_owner;
        attachTypeMask = a_attachTypeMask;
        objRoot = new GameObject(string.Format("attachment_{0}", a_attachTypeMask));
        objRoot.transform.SetParent(owner.objRoot.transform, false);

        _UpdateTransform();

        m_effectHodler = new EffectHolderCommon();
        m_effectHodler.Initialize(a_owner.scene, objRoot.transform);

        return true;
    }

    public void Update(int a_timeElapsed)
    {
        if (ownerTransDirty)
        {
            _UpdateTransform();

            ownerTransDirty = false;
        }

        // Effects advance on every call, whether or not the transform was refreshed.
        UpdateEffects(a_timeElapsed);
    }

    /// <summary>
    /// Can be called more than once: each member is checked or reset, and effects are cleared
    /// before the holder is dropped.
    /// </summary>
    public void Clear()
    {
        if (objRoot != null)
        {
            GameObject.Destroy(objRoot); objRoot = null;
        }

        owner = null;
        attachTypeMask = 0;
        ownerTransDirty = false;
        m_bone = null;

        if (m_effectHodler != null)
        {
            m_effectHodler.ClearEffects();
            m_effectHodler = null;
        }
    }

    #region delegate effect

    public int PlaySpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHodler.PlaySpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public int PlayPar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHodler.PlayPar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public int PlayScenePar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHodler.PlayScenePar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public int PlaySceneSpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHodler.PlaySceneSpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public void StopEffect(int a_nGUID)
    {
        m_effectHodler.StopEffect(a_nGUID);
    }

    public EffectBase GetEffectByGUID(int a_nGUID)
    {
        return m_effectHodler.GetEffectByGUID(a_nGUID);
    }

    public bool IsEffectFinished(int a_nGUID)
    {
        return m_effectHodler.IsEffectFinished(a_nGUID);
    }

    [NoToLua]
    public void UpdateEffects(int a_timeElapsed)
    {
        m_effectHodler.UpdateEffects(a_timeElapsed);
    }

    [NoToLua]
    public void ClearEffects()
    {
        m_effectHodler.ClearEffects();
    }
    #endregion

    /// <summary>
    /// Writes into the owner root's local space: bone world X/Y become local position, bone scale
    /// becomes local scale with Z fixed at 1, and the summed chain rotation becomes a rotation
    /// about Z.
    /// </summary>
    private void _UpdateTransform()
    {
        if (m_bone != null)
        {
            if ((attachTypeMask & (int)EffectAttachType.Scale) != 0)
            {
                objRoot.transform.localScale = new Vector3(m_bone.scaleX, m_bone.scaleY, 1);
            }

            if ((attachTypeMask & (int)EffectAttachType.Rotation) != 0)
            {
                objRoot.transform.localRotation = Quaternion.Euler(0, 0, _GetSkeletonRotation());
            }

            if ((attachTypeMask & (int)EffectAttachType.Translate) != 0)
            {
                objRoot.transform.localPosition = new Vector3(m_bone.worldX, m_bone.worldY, 0);
            }
        }
    }

    /// <summary>
    /// Adds the bone's rotation to that of each ancestor up to the root; a bone at 30 with parent
    /// 15 and root 0 gives 45 degrees.
    /// </summary>
    private float _GetSkeletonRotation()
    {
        float rotation = 0;
        for (Bone bone = m_bone; bone != null; bone = bone.parent)
        {
            rotation += bone.rotation;
        }
        return rotation;
    }
}
