// Stand-in for UnityEngine.Playables: graphs of playables with script behaviours, and a PlayableDirector that
// plays a timeline over frames, starting and pausing each clip's playable when its time range is entered and left.
using System;
using System.Collections.Generic;
using UnityEngine.Timeline;

namespace UnityEngine.Playables
{
    public struct FrameData
    {
        public float deltaTime;
        public float weight;
    }

    /// <summary>
    /// Only OnBehaviourPlay and OnBehaviourPause exist and are called here; the engine's behaviour
    /// also has graph start and stop, PrepareFrame and ProcessFrame callbacks.
    /// </summary>
    public class PlayableBehaviour
    {
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPause(Playable playable, FrameData info) { }
    }

    public struct PlayableGraph
    {
        internal List<Playable> m_playables;
        public static PlayableGraph Create() { return new PlayableGraph { m_playables = new List<Playable>() }; }
        public bool IsValid() { return m_playables != null; }
        public void Destroy() { m_playables?.Clear(); m_playables = null; }
        internal Playable Add(PlayableBehaviour b, int inputCount)
        {
            Playable p = new Playable { m_behaviour = b, m_inputCount = inputCount, m_valid = true };
            m_playables?.Add(p);
            return p;
        }
    }

    public struct Playable
    {
        internal PlayableBehaviour m_behaviour;
        internal int m_inputCount;
        internal bool m_valid;

        public static Playable Null { get { return new Playable(); } }
        public static Playable Create(PlayableGraph graph, int inputCount = 0) { return graph.Add(null, inputCount); }
        public bool IsNull() { return !m_valid; }
        public bool IsValid() { return m_valid; }
        internal PlayableBehaviour behaviour { get { return m_behaviour; } }
    }

    public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
    {
        Playable m_playable;
        public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0)
        {
            return new ScriptPlayable<T> { m_playable = graph.Add(new T(), inputCount) };
        }
        public T GetBehaviour() { return (T)m_playable.m_behaviour; }
        public static implicit operator Playable(ScriptPlayable<T> p) { return p.m_playable; }
    }

    public abstract class PlayableAsset : ScriptableObject
    {
        public virtual double duration { get { return double.PositiveInfinity; } }
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    public enum PlayState { Paused = 0, Playing = 1 }

    public class PlayableDirector : MonoBehaviour
    {
        [SerializeField] PlayableAsset m_PlayableAsset;
        [SerializeField] bool m_PlayOnAwake;
        PlayableGraph m_graph;
        readonly List<KeyValuePair<TimelineClip, Playable>> m_clips = new List<KeyValuePair<TimelineClip, Playable>>();
        readonly HashSet<int> m_active = new HashSet<int>();

        public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
        public double time { get; set; }
        public PlayState state { get; private set; }
        public double duration
        {
            get
            {
                double d = 0;
                foreach (KeyValuePair<TimelineClip, Playable> c in m_clips) d = Math.Max(d, c.Key.end);
                return d;
            }
        }

        void Start() { if (m_PlayOnAwake) Play(); }

        public void Play(PlayableAsset asset) { m_PlayableAsset = asset; Play(); }
        public void Play()
        {
            if (m_graph.IsValid()) { state = PlayState.Playing; return; }
            m_graph = PlayableGraph.Create();
            m_clips.Clear();
            m_active.Clear();
            time = 0;
            TimelineAsset timeline = m_PlayableAsset as TimelineAsset;
            if (timeline != null)
            {
                foreach (TrackAsset track in timeline.GetOutputTracks())
                {
                    List<TimelineClip> clips = new List<TimelineClip>(track.GetClips());
                    // The mixer is created, but the clip playables are never connected to it, so
                    // nothing is mixed or processed per frame.
                    track.CreateTrackMixer(m_graph, gameObject, clips.Count);
                    foreach (TimelineClip clip in clips)
                    {
                        PlayableAsset a = clip.asset as PlayableAsset;
                        if (a != null) m_clips.Add(new KeyValuePair<TimelineClip, Playable>(clip, a.CreatePlayable(m_graph, gameObject)));
                    }
                }
            }
            else if (m_PlayableAsset != null)
            {
                m_PlayableAsset.CreatePlayable(m_graph, gameObject);
            }
            state = PlayState.Playing;
            Advance(0f);
        }

        public void Pause() { state = PlayState.Paused; }
        public void Resume() { state = PlayState.Playing; }

        public void Stop()
        {
            if (!m_graph.IsValid()) return;
            for (int i = 0; i < m_clips.Count; i++)
            {
                if (m_active.Remove(i)) Call(i, false, 0f);
            }
            m_graph.Destroy();
            m_clips.Clear();
            state = PlayState.Paused;
            time = 0;
        }

        // Evaluates the clips at the current time without advancing it.
        public void Evaluate() { if (m_graph.IsValid()) Advance(0f); }

        void Update()
        {
            if (state == PlayState.Playing && m_graph.IsValid())
            {
                time += Time.deltaTime;
                Advance(Time.deltaTime);
                if (time >= duration) Stop();
            }
        }

        void Advance(float dt)
        {
            for (int i = 0; i < m_clips.Count; i++)
            {
                TimelineClip c = m_clips[i].Key;
                bool inside = time >= c.start && time < c.end;
                if (inside && m_active.Add(i)) Call(i, true, dt);
                else if (!inside && m_active.Remove(i)) Call(i, false, dt);
            }
        }

        void Call(int i, bool play, float dt)
        {
            Playable p = m_clips[i].Value;
            if (p.behaviour == null) return;
            // The weight is always 1 here, while the engine passes the clip's blend weight.
            FrameData f = new FrameData { deltaTime = dt, weight = 1f };
            if (play) p.behaviour.OnBehaviourPlay(p, f); else p.behaviour.OnBehaviourPause(p, f);
        }
    }
}
