/*
 * Drives a set of Unity particle systems under this object as one effect. Initialize gathers the
 * active child ParticleSystemExtra components into a pooled list. Play, Simulate and Stop then act
 * on each one's ParticleSystem, skipping missing ones, and isAlive reports whether any is still
 * alive. Clear stops and wipes every system and returns the list to the pool, so the other methods
 * do nothing until Initialize runs again.
 */
using UnityEngine;
using System.Collections.Generic;

namespace cs
{
    public class ParticleSystemController : MonoBehaviour
    {
        /// <summary>
        /// Null before Initialize and after Clear; every method checks for that and then does
        /// nothing.
        /// </summary>
        private List<ParticleSystemExtra> m_listParExs;

        public bool isAlive
        {
            get
            {
                if (m_listParExs != null)
                {
                    // IsAlive(false) checks only that one system and not its children, because
                    // each child system is already its own entry in the list.
                    for (int nIndex = 0; nIndex < m_listParExs.Count; ++nIndex)//有一个还活着就返回true
                    {
                        ParticleSystemExtra particleSystem = m_listParExs[nIndex];
                        if (particleSystem.parSystem != null && particleSystem.parSystem.IsAlive(false))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
        }

        public void Initialize()
        {
            // Clear runs first so a repeated Initialize stops the old systems and returns the old
            // list to the pool instead of dropping it.
            Clear();
            m_listParExs = ListPool<ParticleSystemExtra>.Get();
            // Passing false leaves out inactive children, so objects activated later are not
            // driven until Initialize is called again.
            GetComponentsInChildren<ParticleSystemExtra>(false, m_listParExs);
        }

        public void Clear()
        {
            if (m_listParExs != null)
            {
                for (int nIndex = 0; nIndex < m_listParExs.Count; ++nIndex)
                {
                    var particleSystem = m_listParExs[nIndex];
                    ParticleSystem ps = particleSystem.parSystem;
                    if (ps != null)
                    {
                        // Particles are removed at once here, unlike Stop, which uses each
                        // component's own stopBehavior.
                        ps.Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear);
                    }
                }
                // The field is set to null after release so the pooled list is not used again from
                // here.
                ListPool<ParticleSystemExtra>.Release(m_listParExs);
                m_listParExs = null;
            }
        }

        /// <summary>
        /// 播放特效
        /// </summary>
        public void Play()
        {
            if (m_listParExs != null)
            {
                for (int nIndex = 0; nIndex < m_listParExs.Count; ++nIndex)
                {
                    var particleSystem = m_listParExs[nIndex];
                    var ps = particleSystem.parSystem;
                    if (ps != null)
                    {
                        ps.Play(false);
                    }
                }
            }
        }



        /// <summary>
        /// 直接播放指定时间.播放指定时间将会把特效状态直接跳到指定时间, 如果这样可以减少一些性能开销
        /// </summary>
        public void Simulate(float a_fTimeElapsed)
        {
            if (m_listParExs != null)
            {
                for (int nIndex = 0; nIndex < m_listParExs.Count; ++nIndex)
                {
                    var particleSystem = m_listParExs[nIndex];
                    var ps = particleSystem.parSystem;
                    if (ps != null)
                    {
                        // With restart false the system advances from its current state, so two
                        // calls of Simulate(0.5f) move it one second in total.
                        ps.Simulate(a_fTimeElapsed, false, false);
                        ps.Play(false);                                 // 触发特效播放, 否则特效不会播放
                    }
                }
            }
        }

        public void Stop()
        {
            if (m_listParExs != null)
            {
                for (int nIndex = 0; nIndex < m_listParExs.Count; ++nIndex)
                {
                    var particleSystem = m_listParExs[nIndex];
                    var ps = particleSystem.parSystem;
                    if (ps != null)
                    {
                        // The default, StopEmitting, lets existing particles finish, so isAlive
                        // stays true until the last one dies.
                        ps.Stop(false, particleSystem.stopBehavior);
                    }
                }
            }
        }
    }
}
