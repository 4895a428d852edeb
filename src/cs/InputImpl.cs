/*
 * Base for input back ends. Each instance owns one event object per gesture and exposes them
 * read-only so listeners can subscribe. Subclasses implement IsPointOverGUI and Tick, polling
 * Unity input each frame and invoking these events.
 */
namespace cs
{
	using UnityEngine;

	public abstract class InputImpl : IUpdate
	{
	    /// <summary>
	    /// Reads and writes Unity's global Input.multiTouchEnabled, so the setting affects the
	    /// whole application, not just this instance.
	    /// </summary>
	    public bool multiTouchEnable
	    {
	        get { return Input.multiTouchEnabled; }
            set { Input.multiTouchEnabled = value; }
	    }

		/// <summary>
		/// Each event is created once per instance, so listeners added through the getters stay
		/// attached for the instance's lifetime; subclasses invoke these fields directly.
		/// </summary>
		protected InputManager.TouchBeginEvent m_onTouchBegin = new InputManager.TouchBeginEvent();
		protected InputManager.TouchMoveEvent m_onTouchMove = new InputManager.TouchMoveEvent();
		protected InputManager.TouchScaleEvent m_onTouchScale = new InputManager.TouchScaleEvent();
		protected InputManager.TouchEndEvent m_onTouchEnd = new InputManager.TouchEndEvent();
        protected InputManager.ClickEvent m_onClick = new InputManager.ClickEvent();
        protected InputManager.TouchDragEvent m_onTouchDrag = new InputManager.TouchDragEvent();
        protected InputManager.TouchCanceledEvent m_onTouchCanceled = new InputManager.TouchCanceledEvent();

	    public InputManager.TouchBeginEvent OnTouchBegin
	    {
	        get { return m_onTouchBegin; }
	    }

        public InputManager.TouchMoveEvent OnTouchMove
        {
            get { return m_onTouchMove; }
        }

        public InputManager.TouchScaleEvent OnTouchScale
        {
            get { return m_onTouchScale; }
        }

        public InputManager.TouchEndEvent OnTouchEnd
        {
            get { return m_onTouchEnd; }
        }

        public InputManager.ClickEvent OnClick
        {
            get { return m_onClick; }
        }

        public InputManager.TouchDragEvent OnTouchDrag
        {
            get { return m_onTouchDrag; }
        }

        public InputManager.TouchCanceledEvent OnTouchCanceled
        {
            get { return m_onTouchCanceled; }
        }

        public abstract bool IsPointOverGUI();
		public abstract void Tick(float a_fElapsed);
	}
}
