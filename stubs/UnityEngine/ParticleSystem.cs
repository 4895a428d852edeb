// Stand-in for UnityEngine.ParticleSystem: no particles drawn; emission and particle life are timed from
// duration/startLifetime/loop and advanced by Simulate.
namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public class ParticleSystem : Component
    {
        [SerializeField] float m_Duration = 1f;
        [SerializeField] float m_StartLifetime = 1f;
        [SerializeField] bool m_Looping;
        float m_fTime;
        float m_fStopTime = -1f;
        bool m_bPlaying;
        bool m_bPaused;
        bool m_bEmitted;

        public float duration { get { return m_Duration; } }
        public float time { get { return m_fTime; } }
        public bool isPlaying { get { return m_bPlaying; } }

        float EmissionEnd()
        {
            float end = m_Looping ? float.MaxValue : m_Duration;
            return m_fStopTime >= 0f && m_fStopTime < end ? m_fStopTime : end;
        }

        public void Play() { Play(true); }
        // Resumes a paused system; otherwise starts emitting again (from the start once nothing is alive).
        public void Play(bool withChildren)
        {
            if (!m_bPaused)
            {
                if (!IsAlive(false)) m_fTime = 0f;
                m_fStopTime = -1f;
                m_bEmitted = true;
            }
            m_bPaused = false;
            m_bPlaying = true;
            if (withChildren) ForChildren(p => p.Play(false));
        }

        public void Stop() { Stop(true, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            if (m_fStopTime < 0f) m_fStopTime = Mathf.Min(m_fTime, EmissionEnd());
            m_bPlaying = false;
            m_bPaused = false;
            if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear) m_bEmitted = false;
            if (withChildren) ForChildren(p => p.Stop(false, stopBehavior));
        }

        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { m_bEmitted = false; if (withChildren) ForChildren(p => p.Clear(false)); }

        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        // Advances the system by t seconds (from its start when restart); it is paused afterwards, as in the engine.
        public void Simulate(float t, bool withChildren, bool restart)
        {
            if (restart) { m_fTime = 0f; m_fStopTime = -1f; }
            if (m_fStopTime < 0f) m_bEmitted = true;
            m_fTime += t;
            m_bPlaying = false;
            m_bPaused = true;
            if (withChildren) ForChildren(p => p.Simulate(t, false, restart));
        }

        // Alive while it emits or while the particles it emitted live (startLifetime past the emission's end).
        public bool IsAlive() { return IsAlive(true); }
        public bool IsAlive(bool withChildren)
        {
            if (m_bEmitted && m_fTime < EmissionEnd() + m_StartLifetime) return true;
            if (withChildren)
            {
                foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
                {
                    if (p != this && p.IsAlive(false)) return true;
                }
            }
            return false;
        }

        void ForChildren(System.Action<ParticleSystem> act)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
            {
                if (p != this) act(p);
            }
        }
    }
}
