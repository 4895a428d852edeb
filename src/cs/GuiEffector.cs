/*
 * Defines string-carrying UnityEvent types and a serializable effect that pairs a name with a
 * TimelineAsset and optional finished and stopped callbacks; GuiEffector adds no behaviour to
 * GuiControl.
 */
using UnityEngine;
using System;
using UnityEngine.Timeline;
using UnityEngine.Events;

namespace cs
{
    public class GuiEffectFinishedEvent : UnityEvent<string> { }
    public class GuiEffectStoppedEvent : UnityEvent<string> { }
    [Serializable]
    public class GuiEffect
    {
        public UnityAction<string> onFinished { get; set; }
        public UnityAction<string> onStopped { get; set; }
        public string strName;
        public TimelineAsset timelineAsset;

        /// <summary>
        /// An effect needs both a timeline and a non-empty name to count as usable.
        /// </summary>
        public bool IsValid()
        {
            return timelineAsset != null && !string.IsNullOrEmpty(strName);
        }
    }
	
    public class GuiEffector : GuiControl
    {
        #region MonoBehaviour

        private void Reset()
        {
        }

        #endregion
    }
}
