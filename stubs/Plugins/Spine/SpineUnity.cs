// Stand-in for spine-unity's components and assets: SkeletonDataAsset (the skeleton data as serialized fields),
// AtlasAsset, SkeletonAnimation and SkeletonGraphic. No mesh is built; the skeleton is posed and animated as data.
// The components advance only when Update(delta) is called (the game drives them with its own time).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
    public class AtlasAsset : ScriptableObject
    {
        public Material[] materials = new Material[0];
    }

    public class SkeletonDataAsset : ScriptableObject
    {
        public AtlasAsset[] atlasAssets = new AtlasAsset[0];
        public float scale = 0.01f;
        public float defaultMix = 0.2f;
        public List<BoneData> bones = new List<BoneData>();
        public List<SlotData> slots = new List<SlotData>();
        public List<SkinData> skins = new List<SkinData>();
        public List<EventData> events = new List<EventData>();
        public List<Animation> animations = new List<Animation>();

        [NonSerialized] SkeletonData m_skeletonData;
        [NonSerialized] AnimationStateData m_stateData;

        public SkeletonData GetSkeletonData(bool quiet)
        {
            // In this stub the data is built once from the serialized lists, which it shares by
            // reference, and quiet is ignored. The scale field is never applied to positions here,
            // unlike spine-unity, which reads the skeleton file at that scale.
            if (m_skeletonData != null) return m_skeletonData;
            SkeletonData d = new SkeletonData { name = name, bones = bones, slots = slots, events = events, animations = animations };
            foreach (SkinData sd in skins)
            {
                Skin s = new Skin(sd.name);
                foreach (SkinEntryData e in sd.attachments)
                {
                    int slot = d.FindSlotIndex(e.slot);
                    if (slot >= 0 && e.attachment != null) s.AddAttachment(slot, e.key ?? e.attachment.name, e.attachment);
                }
                d.skins.Add(s);
                if (s.name == "default") d.defaultSkin = s;
            }
            m_skeletonData = d;
            return d;
        }

        public AnimationStateData GetAnimationStateData()
        {
            if (m_stateData == null) m_stateData = new AnimationStateData(GetSkeletonData(false)) { DefaultMix = defaultMix };
            return m_stateData;
        }

        public void Clear() { m_skeletonData = null; m_stateData = null; }
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        [NonSerialized] public Skeleton skeleton;
        [NonSerialized] public bool valid;

        public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }
        public Skeleton Skeleton { get { Initialize(false); return skeleton; } }
        public MeshRenderer meshRenderer { get { return GetComponent<MeshRenderer>(); } }

        public virtual void Awake() { Initialize(false); }

        public virtual void Initialize(bool overwrite)
        {
            if (valid && !overwrite) return;
            valid = false;
            skeleton = null;
            if (skeletonDataAsset == null) return;
            skeleton = new Skeleton(skeletonDataAsset.GetSkeletonData(false));
            if (!string.IsNullOrEmpty(initialSkinName) && skeleton.Data.FindSkin(initialSkinName) != null) skeleton.SetSkin(initialSkinName);
            skeleton.SetSlotsToSetupPose();
            skeleton.UpdateWorldTransform();
            valid = true;
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        [SerializeField] protected string _animationName;
        public bool loop;
        public float timeScale = 1f;
        [NonSerialized] public AnimationState state;

        public AnimationState AnimationState { get { Initialize(false); return state; } }

        public override void Initialize(bool overwrite)
        {
            if (valid && !overwrite) return;
            base.Initialize(overwrite);
            if (!valid) return;
            state = new AnimationState(skeletonDataAsset.GetAnimationStateData());
            if (!string.IsNullOrEmpty(_animationName) && skeleton.Data.FindAnimation(_animationName) != null)
            {
                state.SetAnimation(0, _animationName, loop);
                Update(0f);
            }
        }

        // Setting another name starts that clip on track 0 with 'loop'; null or "" clears the track.
        public string AnimationName
        {
            get
            {
                if (!valid) return _animationName;
                TrackEntry e = state.GetCurrent(0);
                return e == null || e.Animation.Duration == 0f && e.Animation.Name == "<empty>" ? null : e.Animation.Name;
            }
            set
            {
                Initialize(false);
                if (_animationName == value && valid)
                {
                    TrackEntry cur = state.GetCurrent(0);
                    if (cur != null && cur.Animation.Name == value && cur.Loop == loop) return;
                }
                _animationName = value;
                if (!valid) return;
                if (string.IsNullOrEmpty(value)) state.ClearTrack(0);
                else
                {
                    Animation a = skeleton.Data.FindAnimation(value);
                    if (a != null) state.SetAnimation(0, a, loop);
                }
            }
        }

        public void Update(float deltaTime)
        {
            if (!valid) return;
            deltaTime *= timeScale;
            skeleton.Update(deltaTime);
            state.Update(deltaTime);
            // No UpdateWorldTransform follows, unlike spine-unity's SkeletonAnimation. Bone world
            // values stay as they were at Initialize or at the last GetBounds.
            state.Apply(skeleton);
        }
    }

    // The UI form of a skeleton; it advances itself each frame with the frame time.
    public class SkeletonGraphic : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public string startingAnimation;
        public bool startingLoop;
        public float timeScale = 1f;
        [NonSerialized] Skeleton m_skeleton;
        [NonSerialized] AnimationState m_state;

        public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }
        public Skeleton Skeleton { get { Initialize(false); return m_skeleton; } }
        public AnimationState AnimationState { get { Initialize(false); return m_state; } }
        public bool IsValid { get { return m_skeleton != null; } }
        /// <summary>
        /// The texture is only stored in this stub and nothing reads it; spine-unity applies it to
        /// what the graphic draws.
        /// </summary>
        public Texture OverrideTexture { get; set; }

        void Awake() { Initialize(false); }

        public void Initialize(bool overwrite)
        {
            if (m_skeleton != null && !overwrite || skeletonDataAsset == null) return;
            m_skeleton = new Skeleton(skeletonDataAsset.GetSkeletonData(false));
            if (!string.IsNullOrEmpty(initialSkinName) && m_skeleton.Data.FindSkin(initialSkinName) != null) m_skeleton.SetSkin(initialSkinName);
            m_skeleton.SetSlotsToSetupPose();
            m_state = new AnimationState(skeletonDataAsset.GetAnimationStateData());
            if (!string.IsNullOrEmpty(startingAnimation) && m_skeleton.Data.FindAnimation(startingAnimation) != null) m_state.SetAnimation(0, startingAnimation, startingLoop);
            Update(0f);
        }

        void LateUpdate() { Update(Time.deltaTime); }

        public void Update(float deltaTime)
        {
            if (m_skeleton == null) return;
            deltaTime *= timeScale;
            m_skeleton.Update(deltaTime);
            m_state.Update(deltaTime);
            // As in SkeletonAnimation here, world transforms are not refreshed after the pose is
            // applied.
            m_state.Apply(m_skeleton);
        }
    }
}
