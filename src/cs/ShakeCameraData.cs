/*
 * Holds x and y shake curves. Awake sets each axis duration to the time of that curve's last key,
 * leaving it at 0 for a missing or empty curve or a non-positive time. duration becomes the larger
 * of the two. For example, last keys at 0.3 and 0.5 give a duration of 0.5. The durations are
 * auto-properties, which Unity does not serialize, so they exist only once Awake has run.
 */
using UnityEngine;

namespace cs
{
    public class ShakeCameraData : MonoBehaviour
    {
        public AnimationCurve posXCurve = null;
        public AnimationCurve posYCurve = null;

        public float duration { get; set; }
        public float durationX { get; set; }
        public float durationY { get; set; }

        public void Awake()
        {
            if (posXCurve != null && posXCurve.length > 0)
            {
                float fT = posXCurve[posXCurve.length - 1].time;
                if (fT > 0)
                {
                    durationX = fT;
                }
            }

            if (posYCurve != null && posYCurve.length > 0)
            {
                float fT = posYCurve[posYCurve.length - 1].time;
                if (fT > 0)
                {
                    durationY = fT;
                }
            }

            if (durationX > durationY)
            {
                duration = durationX;
            }
            else
            {
                duration = durationY;
            }
        }
    }
}
