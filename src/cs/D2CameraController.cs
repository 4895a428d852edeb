/*
 * Positions a camera from two parts each Tick. The first is a base position that smooth-damps
 * along x toward a followed transform minus an x offset. The second is a shake offset sampled from
 * the two curves of a ShakeCameraData component loaded through AssetManager. Both parts only raise
 * a dirty flag, and Tick writes localPosition once, as base plus shake, and only when something
 * changed. A new shake replaces the running one unless its priority is lower. Initialize must run
 * before Tick.
 */
using UnityEngine;

namespace cs
{
	public class D2CameraController : IUpdate
	{
		public Camera camera { get; set; }
		/// <summary>
		/// Reads and writes localPosition directly through the Vector3Int conversion helpers,
		/// bypassing m_vCameraPos, so the next dirty Tick overwrites a value set here.
		/// </summary>
		public Vector3Int cameraPos
		{
			get
			{
				var pos = camera.transform.localPosition;
				return Vector3Int.FromVector3(pos);
			}
			set { camera.transform.localPosition = value.ToVector3(); }
		}

        private bool m_bCameraPosDirty = false;
        private Vector3 m_vCameraPos = Vector3.zero;

        private Vector3 m_vShakeOffset = Vector3.zero;
        private AssetObj m_assetShakeData = null;
        private ShakeCameraData m_shakeData = null;

        private int m_nShakePriority = 0;
        private float m_currShakeTime = 0;

        private Vector3 m_vFollowOffset = Vector3.zero;
        private Transform m_tranTarget = null;
        private Vector3 m_vSmoothVelocity = Vector3.zero;

		public void Initialize(Camera a_camera, Vector3 a_pos)
		{
			camera = a_camera;
            m_vCameraPos = a_pos;
            camera.transform.localPosition = a_pos;
		}

        public void PlayShakeCamera(string a_strDataPath, int a_nPriority)
        {
            // Equal priority replaces. For example, with a shake of priority 2 running, a request
            // of 1 is ignored, while 2 or 3 restarts.
            if (m_nShakePriority > a_nPriority)
            {
                return;
            }

            _ClearShakeData();

            m_assetShakeData = AssetManager.Get().CreateObject(a_strDataPath, typeof(GameObject), true, false);
            // The component's Awake has already derived the durations that _UpdateShake reads.
            m_shakeData = m_assetShakeData.gameObject.GetComponent<ShakeCameraData>();
            m_nShakePriority = a_nPriority;
        }

        public void StopShakeCamera()
        {
            _ClearShakeData();
        }

        public void FollowTarget(D2Entity a_target, int a_nOffsetX)
        {
            m_tranTarget = a_target.objRoot.transform;
            // The integer offset is divided by Utility.floatRate before use.
            m_vFollowOffset.x = a_nOffsetX / Utility.floatRate;
        }

        public void StopFollowTarget()
        {
            m_tranTarget = null;
        }

		public void Tick( float a_fElapsed )
		{
            _UpdateFollow(a_fElapsed);
            _UpdateShake(a_fElapsed);

            if (m_bCameraPosDirty)
            {
                camera.transform.localPosition = m_vCameraPos + m_vShakeOffset;
                m_bCameraPosDirty = false;
            }
		}

        private void _UpdateShake(float a_fElapsed)
        {
            if (m_shakeData != null)
            {
                // Checked before advancing, so the last sample may fall past duration. The shake
                // is then cleared on the following Tick.
                if (m_currShakeTime > m_shakeData.duration)
                {
                    _ClearShakeData();
                    return;
                }

                m_currShakeTime += a_fElapsed;

                // Each axis follows its own curve up to its own duration and then holds that
                // curve's final value.
                if (m_currShakeTime <= m_shakeData.durationX)
                {
                    m_vShakeOffset.x = m_shakeData.posXCurve.Evaluate(m_currShakeTime);
                }
                else
                {
                    m_vShakeOffset.x = m_shakeData.posXCurve.Evaluate(m_shakeData.durationX);
                }

                if (m_currShakeTime <= m_shakeData.durationY)
                {
                    m_vShakeOffset.y = m_shakeData.posYCurve.Evaluate(m_currShakeTime);
                }
                else
                {
                    m_vShakeOffset.y = m_shakeData.posYCurve.Evaluate(m_shakeData.durationY);
                }

                m_bCameraPosDirty = true;
            }
        }
        private void _ClearShakeData()
        {
            m_shakeData = null;
            if (m_assetShakeData != null)
            {
                Singleton<AssetManager>.Get().DestroyObject(m_assetShakeData);
                m_assetShakeData = null;
            }

            m_nShakePriority = 0;
            // The flag is raised only when the offset was non-zero, so the camera returns to its
            // base position on the next Tick.
            if (m_vShakeOffset != Vector3.zero)
            {
                m_bCameraPosDirty = true;
            }
            m_vShakeOffset = Vector3.zero;
            m_currShakeTime = 0;
        }

        private void _UpdateFollow(float a_fElapsed)
        {
            if (m_tranTarget != null)
            {
                Vector3 vTargetPos = m_tranTarget.localPosition - m_vFollowOffset;
                // Only x follows the target. y and z keep the base values.
                vTargetPos.y = m_vCameraPos.y;
                vTargetPos.z = m_vCameraPos.z;

                float fDist = (m_vCameraPos - vTargetPos).sqrMagnitude;
                // Within 0.01 units the camera snaps to the target instead of damping further.
                if (fDist <= 0.0001f)
                {
                    if (m_vCameraPos != vTargetPos)
                    {
                        m_vCameraPos = vTargetPos;
                        m_bCameraPosDirty = true;
                    }
                }
                else
                {
                    // Damped with a smooth time of 0.1 seconds and a maximum speed of 10 units per
                    // second.
                    m_vCameraPos = Vector3.SmoothDamp(m_vCameraPos, vTargetPos, ref m_vSmoothVelocity, 0.1f, 10f, a_fElapsed);
                    m_bCameraPosDirty = true;
                }
            }
        }
	};
}
