using UnityEngine;

namespace cs
{
    /// <summary>
    /// parSystem is null until Start runs, which is why callers check it for null.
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

        private void Start()
        {
            m_particleSystem = GetComponent<ParticleSystem>();
        }


    }
}
