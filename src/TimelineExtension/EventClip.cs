/*
 * Timeline clip asset that, when built, looks up its named event in an EventTable on the given
 * GameObject and wraps it in a playable that invokes it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Playables;

namespace TimelineExtension
{
    [System.Serializable]
    public class EventClip : PlayableAsset
    {
        public string eventName = string.Empty;


        public override double duration
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Any missing piece (empty name, no EventTable, unknown key) yields a plain playable with
        /// zero inputs that does nothing, and the lookup never adds a key.
        /// </summary>
        public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
        {
            if (string.IsNullOrEmpty(eventName))
            {
                return Playable.Create(graph, 0);
            }

            EventTable table = go.GetComponent<EventTable>();
            if (table == null)
            {
                return Playable.Create(graph, 0);
            }

            var cond = table.GetEvent(eventName);
            if (cond == null)
            {
                return Playable.Create(graph, 0);
            }

            return UnityEventPlayable.Create(graph, cond);
        }
    }
}
