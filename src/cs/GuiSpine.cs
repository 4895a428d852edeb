/*
 * Loads a Spine skeleton prefab by path under this UI object and composes the skin it shows at run
 * time. Setting spinePath releases any previous skeleton and requests the new one. Only a load
 * that is already Done gets parented, with its base skin and source material set up. _OptimizeSkin
 * merges the default, current and dynamic skins into a collected skin, repacks it into one runtime
 * atlas and material, and applies it; SetCurrentSkin, ChangeAttachment and RemoveAttachment each
 * end with that step. Sprite assets behind dynamic attachments stay in m_arrSpriteObj until Clear
 * releases them, or until a skeleton initializes while a dynamic skin exists.
 */
using System.Collections.Generic;
using UnityEngine;
using Debugger;
using Spine;
using Spine.Unity;
using Spine.Unity.Modules.AttachmentTools;

namespace cs
{
    public class GuiSpine : GuiControl
    {
        //路径
        protected string m_strSpinePath;

        //spine资源加载
        protected AssetObj m_assetSpine;

        //spine对象
        protected GameObject m_objSpine;

        //spine动画
        protected SkeletonGraphic m_skeletonAnimation;

        //当前皮肤
        protected Spine.Skin m_currentSkin;

        //动态皮肤
        protected Spine.Skin m_dynamicSkin;
        /// <summary>
        /// Sprite assets behind the attachments in m_dynamicSkin, in the order they were added.
        /// </summary>
        protected List<AssetObj> m_arrSpriteObj = new List<AssetObj>();

        //收集的皮肤
        protected Spine.Skin m_collectedSkin;

        //材料
        protected Material m_sourceMaterial;
        /// <summary>
        /// Outputs of the last repack. _OptimizeSkin destroys the previous pair once a different
        /// one replaces it, and _RefreshSkeletonAttachments sets runtimeAtlas as the graphic's
        /// override texture.
        /// </summary>
        public Material runtimeMaterial;
        public Texture2D runtimeAtlas;

        //大小
        protected float m_scale = 0;

        /// <summary>
        /// Assigning the same path does nothing. Assigning null or empty releases the current
        /// skeleton and stops there.
        /// </summary>
        public string spinePath
        {
            get
            {
                return m_strSpinePath;
            }
            set
            {
                if (m_strSpinePath != value)
                {
                    m_strSpinePath = value;
                    //清理
                    if (m_assetSpine != null)
                    {
                        //使用池资源需先释放资源，若使用 DestroyObjectNoUseCache 或 DestroyObjectAndCache 方法，加载资源对象时会自动释放
                        Singleton<AssetManager>.Get().DestroyObject(m_assetSpine);
                        m_objSpine = null;
                        m_skeletonAnimation = null;
                        m_assetSpine = null;
                    }

                    if (string.IsNullOrEmpty(m_strSpinePath))
                    {
                        return;
                    }
                    m_assetSpine = Singleton<AssetManager>.Get().CreateObject(m_strSpinePath, typeof(GameObject), false, false);
                    // Only a load that is complete right away is used. Otherwise the asset stays
                    // held, but nothing is parented, so later calls that need m_skeletonAnimation
                    // return early.
                    if (m_assetSpine.LoadState == EAssetLoadState.Done)
                    {
                        m_objSpine = m_assetSpine.gameObject;
                        // Passing false keeps the prefab's local position, rotation and scale
                        // relative to this transform.
                        m_objSpine.transform.SetParent(this.transform, false);

                        m_skeletonAnimation = m_objSpine.GetComponentInChildren<SkeletonGraphic>();
                        // Without a SkeletonGraphic, the object stays parented but skin setup is
                        // skipped.
                        if (m_skeletonAnimation == null)
                        {
                            Logger.Error("不存在spine SkeletAnimation数据");
                            return;
                        }
                        _InitializeSkin();
                    }
                }
            }
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="a_strAnimName">动画名称</param>
        /// <param name="a_bLoop">是否循环</param>
        public void PlayAnim(string a_strAnimName, bool a_bLoop = true)
        {
            // Always uses track 0: an empty name clears it, and any other name replaces its
            // animation. Update(0) then applies the change without advancing time.
            if (m_skeletonAnimation != null && m_skeletonAnimation.AnimationState != null)
            {
                if (string.IsNullOrEmpty(a_strAnimName))
                {
                    m_skeletonAnimation.AnimationState.ClearTrack(0);
                }
                else
                {
                    m_skeletonAnimation.AnimationState.SetAnimation(0, a_strAnimName, a_bLoop);
                }
                m_skeletonAnimation.Update(0);
            }
        }

        /// <summary>
        /// 设置当前皮肤
        /// </summary>
        /// <param name="a_strSkinName">皮肤的名称</param>
        public void SetCurrentSkin(string a_strSkinName)
        {
            if (m_skeletonAnimation == null)
            {
                return;
            }
            // An unknown skin name leaves the current skin and the repacked result unchanged.
            Spine.Skin findSkin = m_skeletonAnimation.Skeleton.Data.FindSkin(a_strSkinName);
            if (findSkin != null)
            {
                m_currentSkin = findSkin;
                _OptimizeSkin();
            }
        }

        /// <summary>
        /// 使用固定大小的正方形图片替换spine骨骼中占位的区域
        /// </summary>
        /// <param name="a_strSkinName">皮肤名称</param>
        /// <param name="a_strSlotName">插槽名称</param>
        /// <param name="a_strAttachmentName">占位区域名称</param>
        /// <param name="a_strSpritePath">路径</param>
        public void ChangeAttachment(string a_strSkinName, string a_strSlotName, string a_strAttachmentName, string a_strSpritePath)
        {
            if (m_skeletonAnimation == null)
            {
                return;
            }
            Spine.Skin findSkin = m_skeletonAnimation.Skeleton.Data.FindSkin(a_strSkinName);
            if (findSkin == null)
            {
                return;
            }

            int slotIndex = m_skeletonAnimation.Skeleton.FindSlotIndex(a_strSlotName);
            Spine.Attachment attachment = findSkin.GetAttachment(slotIndex, a_strAttachmentName);
            if (attachment == null)
            {
                return;
            }

            //创建新的sprite
            AssetObj spriteAsset = Singleton<AssetManager>.Get().CreateObject(a_strSpritePath, typeof(Sprite), false, false);
            // Copies the placeholder attachment so that it draws the loaded sprite with
            // m_sourceMaterial. The copy is stored in the dynamic skin under the same slot index
            // and attachment name.
            Spine.Attachment startingAttachment = attachment.GetRemappedClone(spriteAsset.Obj as Sprite, m_sourceMaterial, true, true, false, 1f);

            // Created on first use and kept across calls, so attachments from several calls
            // accumulate until the skin is cleared.
            if (m_dynamicSkin == null)
            {
                m_dynamicSkin = new Skin("Dynamic");
            }
            m_dynamicSkin.AddAttachment(slotIndex, a_strAttachmentName, startingAttachment);
            _OptimizeSkin();

            // The sprite is kept while the dynamic skin refers to it, since later repacks read it
            // again; it is released with the dynamic skin.
            m_arrSpriteObj.Add(spriteAsset);
        }

        public void RemoveAttachment(string a_strSlotName, string a_strAttachmentName)
        {
            if (m_skeletonAnimation == null)
            {
                return;
            }

            if (m_dynamicSkin != null)
            {
                int slotIndex = m_skeletonAnimation.Skeleton.FindSlotIndex(a_strSlotName);
                // Only the dynamic skin is edited, so attachments from the base or current skin
                // cannot be removed here. The matching sprite asset stays in m_arrSpriteObj until
                // it is released.
                SkinUtilities.RemoveAttachment(m_dynamicSkin, slotIndex, a_strAttachmentName);
                _OptimizeSkin();
            }
        }

        //初始化皮肤
        protected void _InitializeSkin()
        {
            if (m_skeletonAnimation == null)
            {
                return;
            }

            // Starts from a skin named "base" if the data has one. Otherwise the skeleton keeps
            // its existing skin and m_currentSkin becomes null.
            m_currentSkin = m_skeletonAnimation.Skeleton.Data.FindSkin("base");
            if (m_currentSkin != null)
            {
                m_skeletonAnimation.Skeleton.Skin = m_currentSkin;
                _RefreshSkeletonAttachments();
            }

            // Cache the initial SkeletonGraphic material for use with the Repacker methods.
            if (m_sourceMaterial == null)
            {
                // Set only while null, so it survives spine path changes and a later skeleton
                // reuses the first skeleton's material.
                m_sourceMaterial = m_skeletonAnimation.SkeletonDataAsset.atlasAssets[0].materials[0];
            }

            // A newly loaded skeleton drops earlier dynamic attachments and releases their sprite
            // assets. The emptied skin object is kept for reuse.
            if (m_dynamicSkin != null)
            {
                SkinUtilities.Clear(m_dynamicSkin);
                _ReleaseSprites();
            }
        }

        //优化皮肤，使用自己的皮肤及收藏起来的皮肤来生成repackedSkin
        protected void _OptimizeSkin()
        {
            if (m_skeletonAnimation == null || m_sourceMaterial == null)
            {
                return;
            }

            // The collected skin is reused and emptied on every call. Skins are merged in the
            // order default, then current, then dynamic.
            m_collectedSkin = m_collectedSkin != null ? m_collectedSkin : new Spine.Skin("Collected skin");
            SkinUtilities.Clear(m_collectedSkin);
            SkinUtilities.Append(m_collectedSkin, m_skeletonAnimation.Skeleton.Data.DefaultSkin);
            if (m_currentSkin != null)
            {
                SkinUtilities.Append(m_collectedSkin, m_currentSkin);
            }
            if (m_dynamicSkin != null)
            {
                SkinUtilities.Append(m_collectedSkin, m_dynamicSkin);
            }

            // Repacks into a single 1024-pixel atlas with 2 pixels of padding, writing
            // runtimeMaterial and runtimeAtlas; the previous ones are destroyed once replaced.
            Material oldRuntimeMaterial = runtimeMaterial;
            Texture2D oldRuntimeAtlas = runtimeAtlas;
            Spine.Skin repackedSkin = AtlasUtilities.GetRepackedSkin(m_collectedSkin, "Repacked skin", m_sourceMaterial, out runtimeMaterial, out runtimeAtlas, 1024, 2, TextureFormat.RGBA32, false);
            // Emptied right after the repack, so it holds no attachments between calls.
            SkinUtilities.Clear(m_collectedSkin);

            m_skeletonAnimation.Skeleton.SetSkin(repackedSkin);
            _RefreshSkeletonAttachments();

            // Compared before destroying, so a material or atlas that the repack returns unchanged
            // is not destroyed.
            if (oldRuntimeMaterial != null && oldRuntimeMaterial != runtimeMaterial)
            {
                GameObject.Destroy(oldRuntimeMaterial);
            }
            if (oldRuntimeAtlas != null && oldRuntimeAtlas != runtimeAtlas)
            {
                GameObject.Destroy(oldRuntimeAtlas);
            }
        }

        protected void _ReleaseSprites()
        {
            for (int i = 0; i < m_arrSpriteObj.Count; i++)
            {
                Singleton<AssetManager>.Get().DestroyObject(m_arrSpriteObj[i]);
            }
            m_arrSpriteObj.Clear();
        }

        //刷新皮肤
        protected void _RefreshSkeletonAttachments()
        {
            // Resets to the setup pose so the newly applied skin's attachments take effect.
            // Update(0) then refreshes the graphic without advancing animation. runtimeAtlas is
            // still null before the first repack.
            m_skeletonAnimation.Skeleton.SetToSetupPose();
            m_skeletonAnimation.Update(0);
            m_skeletonAnimation.OverrideTexture = runtimeAtlas;
        }

        /// <summary>
        /// Releases the skeleton asset only if one is held, but always releases the dynamic
        /// sprites. The dynamic skin, the source material and the runtime atlas and material are
        /// kept.
        /// </summary>
        override public void Clear()
        {
            if (m_assetSpine != null)
            {
                //使用池资源需先释放资源，若使用 DestroyObjectNoUseCache 或 DestroyObjectAndCache 方法，加载资源对象时会自动释放
                Singleton<AssetManager>.Get().DestroyObject(m_assetSpine);
                m_assetSpine = null;
                // Forgets the released object too, so setting the same path again loads it anew.
                m_strSpinePath = null;
                m_objSpine = null;
                m_skeletonAnimation = null;
            }
            _ReleaseSprites();
            base.Clear();
        }

        /// <summary>
        /// m_scale starts at 0 and is not applied to a newly loaded skeleton until it is set again.
        /// </summary>
        public float scale
        {
            get
            {
                return m_scale;
            }
            set
            {
                // The z scale is kept at 1; with no loaded Spine object only the value is kept.
                m_scale = value;
                if (m_objSpine != null)
                {
                    m_objSpine.transform.localScale = new Vector3( m_scale, m_scale, 1.0f );
                }
            }
        }
    }
}
