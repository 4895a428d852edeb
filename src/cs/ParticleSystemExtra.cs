using UnityEngine;

namespace cs
{
    /// <summary>
    /// parSystem is taken in Awake, so it is there in the frame the effect is played.
    /// </summary>
    [RequireComponent(typeof(ParticleSystem))]
    public class ParticleSystemExtra : MonoBehaviour
    {
        private ParticleSystem m_particleSystem;
        /// <summary>
        /// Default lets emitted particles finish instead of clearing them.
        /// </summary>
        public ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting;

        public ParticleSystem parSystem
        {
            get
            {
                return m_particleSystem;
            }
        }

        private void Awake()
        {
            m_particleSystem = GetComponent<ParticleSystem>();
        }


    }
}
