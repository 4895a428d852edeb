/*
 * Defines a Timeline track that holds EventClips, and the behaviour those clips produce: the track
 * labels each clip with its event name, and each behaviour invokes its stored UnityEvent when
 * playback starts it.
 */
using UnityEngine.Events;
using UnityEngine.Playables;
using UnityEngine;
using UnityEngine.Timeline;

namespace TimelineExtension
{
    [TrackColor(0.7294118f, 0.7568628f, 0.1686275f)]
    [TrackClipType(typeof(EventClip))]
    public class EventTrack : TrackAsset
    {
        /// <summary>
        /// Clip labels are refreshed every time the graph is built, showing &lt;&lt;Empty&gt;&gt;
        /// for clips with no event name; other clip assets are skipped, and the mixing itself is
        /// left to the base track.
        /// </summary>
        public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            foreach (var clip in GetClips())
            {
                EventClip c = clip.asset as EventClip;
                if (c == null)
                {
                    continue;
                }
                clip.displayName = string.IsNullOrEmpty(c.eventName) ? "<<Empty>>" : c.eventName;
            }
            return base.CreateTrackMixer(graph, go, inputCount);
        }
    }

    class UnityEventPlayable : PlayableBehaviour
    {
        private UnityEvent unityEvent;

        public void Initialize(UnityEvent aUnityEvent)
        {
            unityEvent = aUnityEvent;
        }

        public void OnTrigger()
        {
            if (unityEvent != null)
            {
                unityEvent.Invoke();
            }
        }

        /// <summary>
        /// Fires on each transition into the playing state, such as when playback enters the clip,
        /// not on every frame.
        /// </summary>
        public override void OnBehaviourPlay(Playable playable, FrameData info)
        {
            OnTrigger();
        }

        public static Playable Create(PlayableGraph graph, UnityEvent aUnityEvent)
        {
            var playable = ScriptPlayable<UnityEventPlayable>.Create(graph);
            playable.GetBehaviour().Initialize(aUnityEvent);
            return playable;
        }
    }
}
