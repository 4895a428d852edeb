// Stand-in for UnityEngine.Timeline: timeline, track and clip data played by the PlayableDirector stand-in.
using System;
using System.Collections.Generic;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TrackColorAttribute : Attribute
    {
        public TrackColorAttribute(float r, float g, float b) { color = new Color(r, g, b); }
        public Color color { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TrackClipTypeAttribute : Attribute
    {
        public TrackClipTypeAttribute(Type clipClass) { inspectedType = clipClass; }
        public Type inspectedType { get; private set; }
    }

    [Serializable]
    public class TimelineClip
    {
        [SerializeField] Object m_Asset;
        [SerializeField] double m_Start;
        [SerializeField] double m_Duration;
        [SerializeField] string m_DisplayName;

        public Object asset { get { return m_Asset; } set { m_Asset = value; } }
        public string displayName { get { return m_DisplayName; } set { m_DisplayName = value; } }
        public double start { get { return m_Start; } set { m_Start = value; } }
        public double duration { get { return m_Duration; } set { m_Duration = value; } }
        public double end { get { return m_Start + m_Duration; } }
    }

    public class TrackAsset : PlayableAsset
    {
        [SerializeField] List<TimelineClip> m_Clips = new List<TimelineClip>();

        public IEnumerable<TimelineClip> GetClips() { return m_Clips; }

        // A clip of the asset type at the end of the track, as long as the asset's own duration.
        public TimelineClip CreateClip<T>() where T : ScriptableObject
        {
            T a = CreateInstance<T>();
            double d = a is PlayableAsset p && !double.IsInfinity(p.duration) ? p.duration : 5.0;
            double s = 0;
            foreach (TimelineClip c in m_Clips) s = Math.Max(s, c.end);
            TimelineClip clip = new TimelineClip { asset = a, start = s, duration = d, displayName = typeof(T).Name };
            m_Clips.Add(clip);
            return clip;
        }

        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            return Playable.Create(graph, inputCount);
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            return CreateTrackMixer(graph, owner, m_Clips.Count);
        }
    }

    public class TimelineAsset : PlayableAsset
    {
        [SerializeField] List<TrackAsset> m_Tracks = new List<TrackAsset>();

        public IEnumerable<TrackAsset> GetOutputTracks() { return m_Tracks; }

        /// <summary>
        /// The parent argument is ignored, so every track is added at the top level, while the
        /// engine nests it under a non-null parent.
        /// </summary>
        public T CreateTrack<T>(TrackAsset parent, string name) where T : TrackAsset
        {
            T t = CreateInstance<T>();
            t.name = name;
            m_Tracks.Add(t);
            return t;
        }

        public override double duration
        {
            get
            {
                double d = 0;
                foreach (TrackAsset t in m_Tracks) foreach (TimelineClip c in t.GetClips()) d = Math.Max(d, c.end);
                return d;
            }
        }

        /// <summary>
        /// This yields only an empty playable with one input per track, while the engine builds the
        /// tracks' mixers and clip playables.
        /// </summary>
        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner) { return Playable.Create(graph, m_Tracks.Count); }
    }
}
