// Stand-in for UnityEngine.AnimationCurve and Keyframe: Hermite evaluation between keys, clamped outside them.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;
        public int tangentMode;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
    }

    public class AnimationCurve
    {
        [SerializeField] List<Keyframe> m_keys = new List<Keyframe>();

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys
        {
            get { return m_keys.ToArray(); }
            set { m_keys = new List<Keyframe>(value ?? new Keyframe[0]); m_keys.Sort((a, b) => a.time.CompareTo(b.time)); }
        }
        public int length { get { return m_keys.Count; } }
        public Keyframe this[int index] { get { return m_keys[index]; } }

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        public int AddKey(Keyframe key)
        {
            int i = 0;
            while (i < m_keys.Count && m_keys[i].time < key.time) i++;
            if (i < m_keys.Count && m_keys[i].time == key.time) return -1;
            m_keys.Insert(i, key);
            return i;
        }

        // Replaces the key at index, keeping the keys sorted; a time already taken keeps the old key's time.
        public int MoveKey(int index, Keyframe key)
        {
            Keyframe old = m_keys[index];
            m_keys.RemoveAt(index);
            int i = AddKey(key);
            if (i < 0)
            {
                key.time = old.time;
                i = AddKey(key);
            }
            return i;
        }

        /// <summary>
        /// Outside the keys this stub always holds the first or last value, as Unity does with its
        /// default ClampForever wrap modes; there are no preWrapMode or postWrapMode settings to
        /// loop or ping-pong.
        /// </summary>
        public float Evaluate(float time)
        {
            int n = m_keys.Count;
            if (n == 0) return 0f;
            if (time <= m_keys[0].time) return m_keys[0].value;
            if (time >= m_keys[n - 1].time) return m_keys[n - 1].value;
            int i = 1;
            while (m_keys[i].time < time) i++;
            Keyframe a = m_keys[i - 1], b = m_keys[i];
            float dt = b.time - a.time;
            float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * a.outTangent * dt
                + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * b.inTangent * dt;
        }
    }
}
