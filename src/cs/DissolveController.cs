/*
 * Animates a dissolve effect on a UI Image by driving its material's _Threshold float along an
 * AnimationCurve. Start takes the Image's material and uses the time of the curve's last key as
 * the run length. Show plays the curve forward from 0, and Hide plays it backward from that end.
 * Update steps the time by deltaTime each frame and clamps it at both ends.
 */
using UnityEngine;
using UnityEngine.UI;

namespace cs
{
    public class DissolveController : MonoBehaviour
    {
        public AnimationCurve curve;
        private Material m_material;

        public float threshold
        {
            get
            {
                if (m_material != null)
                    return m_material.GetFloat("_Threshold");

                return 0;
            }
            set
            {
                if (m_material != null)
                    m_material.SetFloat("_Threshold", value);
            }
        }

        void Start()
        {
            Image image = GetComponent<Image>();
            if (image != null)
                m_material = image.material;

            threshold = 1;
            // The curve needs at least one key, or indexing at length - 1 throws. A curve whose
            // last key is at 2 gives a two-second Show or Hide.
            m_fMaxTime = curve.keys[curve.length - 1].time;
        }

        private bool m_bShowing;
        private bool m_bHiding;
        private float m_fTime;
        private float m_fMaxTime;

        public void Show()
        {
            m_bShowing = true;
            m_bHiding = false;
            m_fTime = 0;

            threshold = curve.Evaluate(m_fTime);
        }

        public void Hide()
        {
            m_bShowing = false;
            m_bHiding = true;
            m_fTime = m_fMaxTime;

            threshold = curve.Evaluate(m_fTime);
        }

        // Update is called once per frame
        void Update()
        {
            if (m_bShowing)
            {
                m_fTime += Time.deltaTime;
                if (m_fTime >= m_fMaxTime)
                {
                    m_fTime = m_fMaxTime;
                    m_bShowing = false;
                }

                // After clamping, this still runs once more, so the final frame lands exactly on
                // the curve's end value.
                if (m_fTime <= m_fMaxTime)
                    threshold = curve.Evaluate(m_fTime);
            }
            else if (m_bHiding)
            {
                m_fTime -= Time.deltaTime;
                if (m_fTime <= 0)
                {
                    m_fTime = 0;
                    m_bHiding = false;
                }

                if (m_fTime >= 0)
                    threshold = curve.Evaluate(m_fTime);
            }

        }
    }

}
