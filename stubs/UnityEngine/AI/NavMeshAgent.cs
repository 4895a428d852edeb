// Stand-in for UnityEngine.AI NavMeshAgent and NavMeshPath: no nav mesh; an agent walks straight to its destination at its speed each frame.
using System.Collections.Generic;

namespace UnityEngine.AI
{
    public sealed class NavMeshPath
    {
        internal Vector3[] m_corners = new Vector3[0];
        public Vector3[] corners { get { return (Vector3[])m_corners.Clone(); } }
    }

    public class NavMeshAgent : Behaviour
    {
        static readonly List<NavMeshAgent> ms_enabled = new List<NavMeshAgent>();

        [SerializeField] float m_Speed = 3.5f;
        [SerializeField] float m_StoppingDistance;
        [SerializeField] bool m_AutoBraking = true;
        Vector3 m_destination;
        bool m_bHasPath;

        static NavMeshAgent() { FrameLoop.onEngineUpdate += MoveAll; }

        public float speed { get { return m_Speed; } set { m_Speed = value; } }
        public float stoppingDistance { get { return m_StoppingDistance; } set { m_StoppingDistance = value; } }
        public bool autoBraking { get { return m_AutoBraking; } set { m_AutoBraking = value; } }
        public Vector3 nextPosition { get { return transform.position; } }
        public Vector3 destination
        {
            get { return m_bHasPath ? m_destination : transform.position; }
            set { m_destination = value; m_bHasPath = true; }
        }
        // The path from where the agent stands now: its position, then the destination.
        public NavMeshPath path
        {
            get { return new NavMeshPath { m_corners = m_bHasPath ? new[] { transform.position, m_destination } : new Vector3[0] }; }
        }

        internal override void OnEnableChanged(bool on)
        {
            if (on) ms_enabled.Add(this); else ms_enabled.Remove(this);
        }

        // Each agent steps toward its destination until it is within its stopping distance.
        static void MoveAll()
        {
            foreach (NavMeshAgent a in ms_enabled.ToArray())
            {
                if (!a.m_bHasPath) continue;
                Vector3 pos = a.transform.position;
                if (Vector3.Distance(pos, a.m_destination) > a.m_StoppingDistance)
                {
                    a.transform.position = Vector3.MoveTowards(pos, a.m_destination, a.m_Speed * Time.deltaTime);
                }
            }
        }
    }
}
