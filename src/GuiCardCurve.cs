/*
 * Draws a trail, an arrow plus a chain of point transforms, from where a touch drag began to where
 * it is now. Start builds two-key curves for x, y, z and scale. Show subscribes to the input
 * manager's drag event and Hide unsubscribes, and both hide every piece. The first drag event
 * fixes the start key. Later events move the end key to the touch point, with time set to the
 * planar distance, and place pieces along the curves from the end backwards every 7 units.
 */
using UnityEngine;
using cs;

public class GuiCardCurve : MonoBehaviour 
{
    public Transform arrow;
    public Transform[] points;

    /// <summary>
    /// Only Show and Hide reset this, so the start point is captured on the first drag event after
    /// Show and kept for every later event.
    /// </summary>
    private bool m_bDragging = false;

    /// <summary>
    /// These are the scale curve's endpoints at trail fraction 0 (start) and 1 (touch point); they
    /// are read once, in Start.
    /// </summary>
    public float scaleStartValue = 0.4f;
    public float scaleStartTangent = 1.0f;
    public float scaleEndValue = 1f;
    public float scaleEndTangent = -1.0f;
    private Vector3 m_vec3StartPos = Vector3.zero;
    private AnimationCurve m_curvePosX = new AnimationCurve();
    private AnimationCurve m_curvePosY = new AnimationCurve();
    private AnimationCurve m_curvePosZ = new AnimationCurve();
    private AnimationCurve m_curveScale = new AnimationCurve();

    public void Show()
    {
        m_bDragging = false;
        arrow.gameObject.SetActive(false);
        for (int i = 0; i < points.Length; i++)
        {
            points[i].gameObject.SetActive(false);
        }

        Singleton<InputManager>.Get().OnTouchDrag.AddListener(_OnTouchDrag);
    }

    public void Hide()
    {
        m_bDragging = false;
        arrow.gameObject.SetActive(false);
        for (int i = 0; i < points.Length; i++)
        {
            points[i].gameObject.SetActive(false);
        }

        Singleton<InputManager>.Get().OnTouchDrag.RemoveListener(_OnTouchDrag);
    }

    private void _OnTouchDrag(Vector2 a_pos)
    {
        // The screen position is converted through the UI camera, and z is forced to -1 for every
        // trail piece.
        Vector3 vNowPos = Singleton<GuiManager>.Get().uiCamera.ScreenToWorldPoint(a_pos);
        vNowPos.z = -1;

        if (!m_bDragging)
        {
            m_vec3StartPos = vNowPos;
            Keyframe startPosKey;
            startPosKey = new Keyframe();
            startPosKey.time = 0;
            startPosKey.value = m_vec3StartPos.x;
            startPosKey.outTangent = 0.0f;
            startPosKey.tangentMode = 2;
            // MoveKey replaces key 0 created in Start. The x curve keeps a zero tangent, while y
            // and z use out tangents 1 and -1, which bend the trail between its ends.
            m_curvePosX.MoveKey(0, startPosKey);

            startPosKey.time = 0;
            startPosKey.value = m_vec3StartPos.y;
            startPosKey.outTangent = 1.0f;
            startPosKey.tangentMode = 0;
            m_curvePosY.MoveKey(0, startPosKey);

            startPosKey.time = 0;
            startPosKey.value = m_vec3StartPos.z;
            startPosKey.outTangent = -1.0f;
            startPosKey.tangentMode = 0;
            m_curvePosZ.MoveKey(0, startPosKey);

            m_bDragging = true;
        }
        else
        {
            Vector3 vOffset = vNowPos - m_vec3StartPos;
            // Moves within 0.01 world units of the start (0.0001 squared) are ignored, which also
            // keeps length above zero for the scale division below.
            if (vOffset.sqrMagnitude <= 0.0001f)
                return;

            vOffset.z = 0;
            float length = vOffset.magnitude;
            Keyframe nowPosKey;
            nowPosKey = new Keyframe();
            // Curve time is the planar drag distance, so each curve spans 0 to length and the
            // pieces below are sampled by distance from the start.
            nowPosKey.time = length;
            nowPosKey.value = vNowPos.x;
            nowPosKey.inTangent = 0;
            nowPosKey.tangentMode = 2;
            m_curvePosX.MoveKey(1, nowPosKey);

            nowPosKey.time = length;
            nowPosKey.value = vNowPos.y;
            nowPosKey.inTangent = 1.0f;
            nowPosKey.tangentMode = 0;
            m_curvePosY.MoveKey(1, nowPosKey);

            nowPosKey.time = length;
            nowPosKey.value = vNowPos.z;
            nowPosKey.inTangent = 0.75f;
            nowPosKey.tangentMode = 0;
            m_curvePosZ.MoveKey(1, nowPosKey);

            // Example: for length 20, the arrow sits at 19.5, then points at 12.5 and 5.5, and the
            // next step (-1.5) ends the loop. The loop also stops early once every point is used.
            float posLength = length - 0.5f;
            bool bArrow = false;
            int pointIndex = -1;
            while (posLength >= 0)
            {
                Transform pArrow = null;
                if (!bArrow)
                {
                    pArrow = this.arrow;
                    bArrow = true;
                }
                else
                {
                    ++pointIndex;
                    if (pointIndex >= points.Length)
                    {
                        break;
                    }

                    pArrow = this.points[pointIndex];
                }

                Vector3 vPos = new Vector3
                    (
                    m_curvePosX.Evaluate(posLength),
                    m_curvePosY.Evaluate(posLength),
                    m_curvePosZ.Evaluate(posLength)
                    );
                pArrow.position = vPos;

                // Scale uses the fraction along the trail; in that example the arrow gets 19.5 /
                // 20 = 0.975, near scaleEndValue.
                float scaleXY = m_curveScale.Evaluate(posLength / length);
                pArrow.localScale = new Vector3(scaleXY, scaleXY, pArrow.localScale.z);

                // Each piece faces along the vector from the curve sample 7 units earlier, clamped
                // to 0. When both samples coincide, which happens only at posLength 0, the
                // rotation is reset.
                float lastLength = posLength - 7;
                if (lastLength < 0)
                {
                    lastLength = 0;
                }
                Vector3 vLastPos = new Vector3
                    (
                    m_curvePosX.Evaluate(lastLength),
                    m_curvePosY.Evaluate(lastLength),
                    m_curvePosZ.Evaluate(lastLength)
                    );

                Vector3 vDir = vPos - vLastPos;
                if (vDir.sqrMagnitude > 0)
                {
                    pArrow.rotation = Quaternion.FromToRotation(Vector3.up, vDir);
                }
                else
                {
                    pArrow.rotation = Quaternion.identity;
                }

                pArrow.gameObject.SetActive(true);

                posLength = posLength - 7;
            }

            // For a length under 0.5 nothing is placed, so the arrow stays hidden. Points after
            // the last placed index are hidden; a pointIndex of -1 hides them all.
            if (!bArrow)
            {
                this.arrow.gameObject.SetActive(false);
            }
            for (int i = pointIndex + 1; i < points.Length; i++)
            {
                this.points[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Creates the two keys per curve that _OnTouchDrag later replaces with MoveKey(0) and
    /// MoveKey(1), so Start must run before any drag event is handled. The end keys at time 1 with
    /// value 0 are overwritten on the first move.
    /// </summary>
    private void Start()
    {
        Keyframe kf;
        kf = new Keyframe();
        kf.time = 0;
        kf.value = 0;
        kf.outTangent = 0;
        kf.tangentMode = 2;
        m_curvePosX.AddKey(kf);
        kf.outTangent = 1;
        kf.tangentMode = 0;
        m_curvePosY.AddKey(kf);
        kf.outTangent = -1;
        kf.tangentMode = 0;
        m_curvePosZ.AddKey(kf);

        kf = new Keyframe();
        kf.time = 1;
        kf.value = 0;
        kf.inTangent = 0;
        kf.tangentMode = 2;
        m_curvePosX.AddKey(kf);
        kf.inTangent = 1;
        kf.tangentMode = 0;
        m_curvePosY.AddKey(kf);
        kf.inTangent = 1;
        kf.tangentMode = 0;
        m_curvePosZ.AddKey(kf);

        Keyframe kfStart;
        kfStart = new Keyframe();
        kfStart.time = 0;
        kfStart.value = this.scaleStartValue;
        kfStart.outTangent = this.scaleStartTangent;
        kfStart.tangentMode = 0;

        Keyframe kfEnd;
        kfEnd = new Keyframe();
        kfEnd.time = 1;
        kfEnd.value = this.scaleEndValue;
        kfEnd.inTangent = this.scaleEndTangent;
        kfEnd.tangentMode = 0;

        m_curveScale.AddKey(kfStart);
        m_curveScale.AddKey(kfEnd);

        arrow.gameObject.SetActive(false);
        for (int i = 0; i < points.Length; i++)
        {
            points[i].gameObject.SetActive(false);
        }
    }
}
