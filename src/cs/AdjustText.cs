/*
 * Each frame, picks which axis a ContentSizeFitter on the same object drives, from where the
 * Text's preferred width falls against MinWidth and MaxWidth, so short text sizes to its width and
 * long text keeps its width and grows in height.
 */
using UnityEngine;
using UnityEngine.UI;

namespace cs
{
    public class AdjustText : MonoBehaviour
    {
        /// <summary>
        /// Zero or below disables this bound's check; MaxWidth at zero or below turns off all
        /// adjustment in Update.
        /// </summary>
        public int MinWidth = -1;
        public int MaxWidth = -1;

        private Text m_text;
        private ContentSizeFitter m_sizeFitter;

        void Awake()
        {
            m_text = GetComponent<Text>();
            m_sizeFitter = GetComponent<ContentSizeFitter>();
        }

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            if (MaxWidth > 0 && m_text != null && m_sizeFitter != null)
            {
                // With MinWidth 100 and MaxWidth 400, a preferred width of 80 frees both axes, 250
                // fits the width, and 500 fits the height instead.
                if (MinWidth > 0 && m_text.preferredWidth <= MinWidth)
                {
                    m_sizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
                    m_sizeFitter.verticalFit = ContentSizeFitter.FitMode.Unconstrained;
                }
                else if (m_text.preferredWidth <= MaxWidth)
                {
                    m_sizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
                    m_sizeFitter.verticalFit = ContentSizeFitter.FitMode.Unconstrained;
                }
                else
                {
                    m_sizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
                    m_sizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
                }
            }
        }
    }
}
