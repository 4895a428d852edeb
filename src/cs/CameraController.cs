/*
 * Drives one Camera in one of two modes, advanced by Tick. MoveToTarget smooth-damps the position
 * to a point, then snaps to it, clears the mode and invokes the finish callback.
 * MoveAndScaleWithRange smooth-damps a zoom rate toward a target between 0 and 1 and maps it onto
 * an orthographic size range. In that mode the position is smooth-damped toward a target clamped
 * into a rectangle, which is interpolated between two rectangles by the zoom rate. The Set and Add
 * target methods act only in the second mode, which CommandMoveAndScaleWithRange sets up.
 */
using UnityEngine;

namespace cs
{
	public class CameraController : IUpdate
	{
        public Camera Camera { get { return m_camera; } }
		public string Name { get { return m_camera.gameObject.name; } }

        public enum EMoveType
        {
            Invalid = 0,
            MoveToTarget,
            MoveAndScaleWithRange,
        }
        public delegate void OnMoveToTargetFinished();
        public delegate void OnSizeChanged();

        /// <summary>
        /// Write-only. The callback runs each time _SetupCameraScale applies a size.
        /// </summary>
        public OnSizeChanged onSizeChanegd
        {
            set { m_onSizeChanged = value; }
        }
        public OnMoveToTargetFinished onMoveToTargetFinished
        {
            set { m_onMoveToTargetFinished = value; }
        }

        public CameraController(Camera a_camera)
        {
            m_camera = a_camera;
        }

        /// <summary>
        /// Neither this method nor MoveTo clamps the target or resets the carried velocity.
        /// </summary>
        public void CommandMoveToTarget(Vector3 a_target)
        {
            m_vec3TargetPos = a_target;
            m_eMoveType = EMoveType.MoveToTarget;
        }
        public void MoveTo(float x, float y, float z)
        {
            Vector3 target = new Vector3(x, y, z);
            m_vec3TargetPos = target; 
            m_eMoveType = EMoveType.MoveToTarget;
        }
        public void CommandMoveAndScaleWithRange(Vector2 a_vec2ScaleRange, float a_fSizeRate, Rect a_moveRangeMin, Rect a_moveRangeMax, Vector3 a_vec3Pos)
        {
            m_vec2ScaleRange = a_vec2ScaleRange;
            m_moveRangeMin = a_moveRangeMin;
            m_moveRangeMax = a_moveRangeMax;

            m_fCameraSizeRate = a_fSizeRate;
            // Only the target is clamped. For example, a rate of 1.2 gives a target of 1 and a
            // current rate of 1.2, so Tick damps the size back down.
            m_fTargetCameraSizeRate = Mathf.Clamp(a_fSizeRate, 0f, 1f);
            // Position, target and mode are set before _SetupCameraScale so the new limits are
            // applied to this position.
            m_camera.transform.position = a_vec3Pos;
            m_vec3TargetPos = a_vec3Pos;
            m_eMoveType = EMoveType.MoveAndScaleWithRange;
            _SetupCameraScale(m_fCameraSizeRate);
        }

        /// <summary>
        /// Has no effect outside MoveAndScaleWithRange. Only x and y are taken from the argument,
        /// so the target's z stays unchanged.
        /// </summary>
        public void SetTargetPos(Vector3 a_vec3Target)
        {
            if (m_eMoveType == EMoveType.MoveAndScaleWithRange)
            {
                m_vec3TargetPos.x = Mathf.Clamp(a_vec3Target.x, m_rectPosRange.xMin, m_rectPosRange.xMax);
                m_vec3TargetPos.y = Mathf.Clamp(a_vec3Target.y, m_rectPosRange.yMin, m_rectPosRange.yMax);
            }
        }
        /// <summary>
        /// The sum is clamped, so repeated offsets stop at the rectangle edge. The offset's z is
        /// ignored.
        /// </summary>
        public void AddTargetPosOffset(Vector3 a_vec3Offset)
        {
            if (m_eMoveType == EMoveType.MoveAndScaleWithRange)
            {
                Vector3 vec3NewTargetPos = m_vec3TargetPos + a_vec3Offset;
                m_vec3TargetPos.x = Mathf.Clamp(vec3NewTargetPos.x, m_rectPosRange.xMin, m_rectPosRange.xMax);
                m_vec3TargetPos.y = Mathf.Clamp(vec3NewTargetPos.y, m_rectPosRange.yMin, m_rectPosRange.yMax);
            }
        }
        public void SetTargetScale(float a_fScaleRate)
        {
            if (m_eMoveType == EMoveType.MoveAndScaleWithRange)
            {
                m_fTargetCameraSizeRate = Mathf.Clamp(a_fScaleRate, 0f, 1f);
            }
        }
        public void AddTargetScaleOffset(float a_fOffset)
        {
            if (m_eMoveType == EMoveType.MoveAndScaleWithRange)
            {
                m_fTargetCameraSizeRate = Mathf.Clamp(m_fTargetCameraSizeRate + a_fOffset, 0f, 1f);
            }
        }
		public void Tick(float a_fElapsed)
        {
            if (m_eMoveType == EMoveType.MoveToTarget)
            {
                Vector3 vec3CurPosition = m_camera.transform.position;
                float fDist = (m_vec3TargetPos - vec3CurPosition).sqrMagnitude;
                // Compares squared distance, so 0.0001 is a threshold of 0.01 units.
                if (fDist > 0.0001f)
                {
                    const float ms_fCameraMoveToCenterSmoothTime = 0.1f;
                    const float ms_fCameraMoveToCenterSpeed = 50f;
                    m_camera.transform.position = Vector3.SmoothDamp(vec3CurPosition, 
                        m_vec3TargetPos, 
                        ref m_vec3MoveVelocity, 
                        ms_fCameraMoveToCenterSmoothTime, 
                        ms_fCameraMoveToCenterSpeed, 
                        a_fElapsed);
                }
                else
                {
                    m_camera.transform.position = m_vec3TargetPos;
                    // The mode is cleared after snapping, so the callback fires once per arrival.
                    m_eMoveType = EMoveType.Invalid;
                    if (m_onMoveToTargetFinished != null)
                    {
                        m_onMoveToTargetFinished();
                    }
                }
            }
            else if (m_eMoveType == EMoveType.MoveAndScaleWithRange)
            {
                float scaleDistance = Mathf.Abs(m_fTargetCameraSizeRate - m_fCameraSizeRate);
                // The zoom is updated before the position so that the position uses the rectangle
                // recomputed for the new zoom.
                if (scaleDistance > 0.0001f)
                {
                    const float ms_fCameraScaleToCenterSmoothTime = 0.1f;
                    const float ms_fCameraScaleToCenterSpeed = 5f;
                    m_fCameraSizeRate = Mathf.SmoothDamp(m_fCameraSizeRate,
                        m_fTargetCameraSizeRate,
                        ref m_fScaleVelocity,
                        ms_fCameraScaleToCenterSmoothTime,
                        ms_fCameraScaleToCenterSpeed,
                        a_fElapsed);
                    _SetupCameraScale(m_fCameraSizeRate);
                }

                Vector3 vec3CurPosition = m_camera.transform.position;
                float fDist = (m_vec3TargetPos - vec3CurPosition).sqrMagnitude;
                // Unlike MoveToTarget, this mode never ends by itself and fires no callback.
                if (fDist > 0.0001f)
                {
                    const float ms_fCameraMoveToCenterSmoothTime = 0.1f;
                    const float ms_fCameraMoveToCenterSpeed = 50f;
                    m_camera.transform.position = Vector3.SmoothDamp(vec3CurPosition, m_vec3TargetPos, 
                        ref m_vec3MoveVelocity, ms_fCameraMoveToCenterSmoothTime, 
                        ms_fCameraMoveToCenterSpeed, a_fElapsed);
                }
            }
        }

        private void _SetupCameraScale(float a_fCameraScaleRate)
        {
            // Linear map from rate to size. With a range of (5, 10) and a rate of 0.4, the size is
            // 7.
            float size = m_vec2ScaleRange.x + (m_vec2ScaleRange.y - m_vec2ScaleRange.x) * a_fCameraScaleRate;
            m_camera.orthographicSize = size;

            if (m_onSizeChanged != null)
            {
                m_onSizeChanged();
            }

            // A rate of 0 gives m_moveRangeMax and a rate of 1 gives m_moveRangeMin. For example,
            // with xMin values of -2 and -10 and a rate of 0.25, xMin = -2 + (-8 × 0.75) = -8.
            float currCenterScale = 1f - a_fCameraScaleRate;
            //调整限制区
            m_rectPosRange.xMin = m_moveRangeMin.xMin + (m_moveRangeMax.xMin - m_moveRangeMin.xMin) * currCenterScale; ;
            m_rectPosRange.xMax = m_moveRangeMin.xMax + (m_moveRangeMax.xMax - m_moveRangeMin.xMax) * currCenterScale; ;
            m_rectPosRange.yMin = m_moveRangeMin.yMin + (m_moveRangeMax.yMin - m_moveRangeMin.yMin) * currCenterScale; ;
            m_rectPosRange.yMax = m_moveRangeMin.yMax + (m_moveRangeMax.yMax - m_moveRangeMin.yMax) * currCenterScale; ;

            Vector3 vec3CamerPosition = m_camera.transform.position;

            Vector3 vec3SpatialDiff = m_vec3TargetPos - vec3CamerPosition;

            // The camera is at its target, so the target is reclamped and the camera snaps onto
            // it.
            if (vec3SpatialDiff.sqrMagnitude <= 0.0001f)
            {
                //防止放大后自己在移动区域外
                SetTargetPos(m_vec3TargetPos);
                m_camera.transform.position = m_vec3TargetPos;
            }
            else
            {
                // If reclamping moved the target onto or past the camera on an axis, the camera
                // jumps to the target on that axis. For example, with the camera at x 5, the
                // target at 8 and a new xMax of 4, the target becomes 4, the difference changes
                // sign and the camera's x becomes 4.
                SetTargetPos(m_vec3TargetPos);
                Vector3 vec3NewDiff = m_vec3TargetPos - vec3CamerPosition;
                if (vec3SpatialDiff.x * vec3NewDiff.x <= 0)
                {
                    vec3CamerPosition.x = m_vec3TargetPos.x;
                }
                if (vec3SpatialDiff.y * vec3NewDiff.y <= 0)
                {
                    vec3CamerPosition.y = m_vec3TargetPos.y;      
                }
                m_camera.transform.position = vec3CamerPosition;
            }

        }

        private Camera m_camera = null;
        private EMoveType m_eMoveType = EMoveType.Invalid;

        private Vector2 m_vec2ScaleRange = Vector2.zero;
        
        private Rect m_moveRangeMin = new Rect();
        private Rect m_moveRangeMax = new Rect();
        /// <summary>
        /// The rectangle the target is currently clamped to, recomputed on every size change.
        /// </summary>
        private Rect m_rectPosRange = new Rect();

        private float m_fTargetCameraSizeRate = 0.0f;
        private float m_fCameraSizeRate = 0.0f;

        private float m_fScaleVelocity = 0.0f;
        /// <summary>
        /// Carried between SmoothDamp calls and shared by both modes.
        /// </summary>
        private Vector3 m_vec3MoveVelocity = Vector3.zero;

        private Vector3 m_vec3TargetPos = Vector3.zero;

        private OnSizeChanged m_onSizeChanged = null;
        private OnMoveToTargetFinished m_onMoveToTargetFinished = null;
	};
}
