// Stand-in for Spine's AnimationState (spine-csharp): tracks of entries advanced by Update, mixing from the previous
// entry, Complete at each end of a clip and Event at each event key passed. The delegates are plain assignable fields.
using System.Collections.Generic;

namespace Spine
{
    public class AnimationStateData
    {
        readonly Dictionary<KeyValuePair<Animation, Animation>, float> m_mix = new Dictionary<KeyValuePair<Animation, Animation>, float>();

        public AnimationStateData(SkeletonData skeletonData) { SkeletonData = skeletonData; }
        public SkeletonData SkeletonData { get; private set; }
        public float DefaultMix { get; set; }

        public void SetMix(string fromName, string toName, float duration)
        {
            // A name that is not found reaches the overload below as null, which throws
            // ArgumentNullException. Spine instead throws ArgumentException naming the missing
            // animation.
            SetMix(SkeletonData.FindAnimation(fromName), SkeletonData.FindAnimation(toName), duration);
        }
        public void SetMix(Animation from, Animation to, float duration)
        {
            if (from == null || to == null) throw new System.ArgumentNullException(from == null ? "from" : "to");
            m_mix[new KeyValuePair<Animation, Animation>(from, to)] = duration;
        }
        public float GetMix(Animation from, Animation to)
        {
            float d;
            // A null animation gives DefaultMix here, whereas Spine's GetMix throws
            // ArgumentNullException for it.
            return from != null && to != null && m_mix.TryGetValue(new KeyValuePair<Animation, Animation>(from, to), out d) ? d : DefaultMix;
        }
    }

    public class TrackEntry
    {
        internal TrackEntry mixingFrom;
        internal float nextCompleteTime;

        public Animation Animation { get; internal set; }
        public int TrackIndex { get; internal set; }
        public bool Loop { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float TrackTime { get; set; }
        public float MixTime { get; set; }
        public float MixDuration { get; set; }
        public float AnimationEnd { get { return Animation != null ? Animation.duration : 0f; } }
        public float AnimationTime
        {
            get
            {
                float end = AnimationEnd;
                if (Loop && end > 0f) return TrackTime % end;
                return System.Math.Min(TrackTime, end);
            }
        }
        public override string ToString() { return Animation != null ? Animation.name : "<none>"; }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        // Assignable (not events): the game replaces them with '='.
        public TrackEntryDelegate Start, Interrupt, End, Complete;
        public TrackEntryEventDelegate Event;

        static readonly Animation ms_empty = new Animation { name = "<empty>", duration = 0f };
        readonly List<TrackEntry> m_tracks = new List<TrackEntry>();

        public AnimationState(AnimationStateData data) { Data = data; }
        public AnimationStateData Data { get; private set; }
        public float TimeScale { get; set; } = 1f;

        public TrackEntry GetCurrent(int trackIndex) { return trackIndex < m_tracks.Count ? m_tracks[trackIndex] : null; }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animation a = Data.SkeletonData.FindAnimation(animationName);
            if (a == null) throw new System.ArgumentException("Animation not found: " + animationName, "animationName");
            return SetAnimation(trackIndex, a, loop);
        }

        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            while (m_tracks.Count <= trackIndex) m_tracks.Add(null);
            TrackEntry from = m_tracks[trackIndex];
            if (from != null)
            {
                Interrupt?.Invoke(from);
                // End fires here as soon as the entry is replaced, even when the new entry mixes
                // from it. Spine fires End for a mixed-from entry only once its mix is over.
                End?.Invoke(from);
            }
            TrackEntry e = new TrackEntry { Animation = animation, TrackIndex = trackIndex, Loop = loop };
            e.nextCompleteTime = animation.duration;
            if (from != null && from.Animation != ms_empty)
            {
                e.MixDuration = Data.GetMix(from.Animation, animation);
                if (e.MixDuration > 0f) e.mixingFrom = from;
            }
            m_tracks[trackIndex] = e;
            Start?.Invoke(e);
            return e;
        }

        public TrackEntry SetEmptyAnimation(int trackIndex, float mixDuration)
        {
            TrackEntry e = SetAnimation(trackIndex, ms_empty, false);
            e.MixDuration = mixDuration;
            return e;
        }

        public void ClearTrack(int trackIndex)
        {
            TrackEntry e = GetCurrent(trackIndex);
            if (e == null) return;
            m_tracks[trackIndex] = null;
            End?.Invoke(e);
        }

        // Advances every track by delta seconds (times the scales), raising Event for keys passed and Complete at each clip end.
        public void Update(float delta)
        {
            delta *= TimeScale;
            for (int i = 0; i < m_tracks.Count; i++)
            {
                TrackEntry e = m_tracks[i];
                if (e == null) continue;
                float d = delta * e.TimeScale;
                if (e.mixingFrom != null)
                {
                    e.MixTime += d;
                    e.mixingFrom.TrackTime += d * e.mixingFrom.TimeScale;
                    if (e.MixTime >= e.MixDuration) e.mixingFrom = null;
                }
                float before = e.TrackTime;
                e.TrackTime += d;
                if (d <= 0f) continue;
                // Event and Complete are raised here, during Update. Spine queues them while Apply
                // runs and fires them when Apply ends.
                Fire(e, before, e.TrackTime);
            }
        }

        void Fire(TrackEntry e, float before, float after)
        {
            float end = e.Animation.duration;
            if (end > 0f)
            {
                foreach (EventKey k in e.Animation.events)
                {
                    for (float cycle = e.Loop ? (float)System.Math.Floor(before / end) * end : 0f; cycle <= after; cycle += end)
                    {
                        float t = cycle + k.time;
                        if (t > before && t <= after || before == 0f && t == 0f)
                        {
                            EventData data = Data.SkeletonData.FindEvent(k.name) ?? new EventData { name = k.name };
                            Event?.Invoke(e, new Event(k.time, data));
                        }
                        if (!e.Loop) break;
                    }
                }
            }
            while (e.nextCompleteTime <= after && m_tracks[e.TrackIndex] == e && e.Animation != ms_empty)
            {
                e.nextCompleteTime = e.Loop && end > 0f ? e.nextCompleteTime + end : float.MaxValue;
                Complete?.Invoke(e);
            }
        }

        // Poses the skeleton: each track's clip at its time, mixed in over its mix duration from the entry before it.
        public bool Apply(Skeleton skeleton)
        {
            bool applied = false;
            foreach (TrackEntry e in m_tracks)
            {
                if (e == null) continue;
                if (e.mixingFrom != null)
                {
                    e.mixingFrom.Animation.Apply(skeleton, e.mixingFrom.AnimationTime, e.mixingFrom.Loop, 1f);
                }
                float alpha = e.mixingFrom != null && e.MixDuration > 0f ? UnityEngine.Mathf.Clamp01(e.MixTime / e.MixDuration) : 1f;
                e.Animation.Apply(skeleton, e.AnimationTime, e.Loop, alpha);
                applied = true;
            }
            // Spine's Apply leaves the world transform alone and the caller updates it, but this
            // stub updates it itself.
            skeleton.UpdateWorldTransform();
            return applied;
        }
    }
}
