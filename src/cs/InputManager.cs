/*
 * Singleton front end for input. _Initialize creates a touch back end with multi-touch off, and
 * each Tick call drives that back end once. The event properties return the back end's own event
 * objects, so callers subscribe directly to what it invokes. The class also converts the mouse
 * position into world coordinates for a named camera and asks the back end whether the pointer is
 * over the GUI.
 */
namespace cs 
{
    using UnityEngine;
    using Debugger;
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class InputManager : Singleton<InputManager>, IUpdate
    {
        /// <summary>
        /// Typed UnityEvent subclasses, one per gesture: begin, move, end, click and drag carry a
        /// Vector2, scale carries a float, and cancel has no argument.
        /// </summary>
        public class TouchBeginEvent : UnityEvent<Vector2>
        {
        }
        public class TouchMoveEvent : UnityEvent<Vector2>
        {
        }
        public class TouchScaleEvent : UnityEvent<float>
        {
        }
        public class TouchEndEvent : UnityEvent<Vector2>
        {
        }
        public class ClickEvent : UnityEvent<Vector2>
        {
        }
        public class TouchDragEvent : UnityEvent<Vector2>
        {
        }
        public class TouchCanceledEvent : UnityEvent
        {
        }

        private InputImpl m_impl;
        

        /// <summary>
        /// These getters read m_impl without a null check, so they rely on _Initialize having run
        /// first.
        /// </summary>
        public InputManager.TouchBeginEvent OnTouchBegin
        {
            get
            {
                return m_impl.OnTouchBegin;
            }
        }

        public InputManager.TouchMoveEvent OnTouchMove
        {
            get
            {
                return m_impl.OnTouchMove;
            }
        }

        public InputManager.TouchScaleEvent OnTouchScale
        {
            get
            {
                return m_impl.OnTouchScale;
            }
        }

        public InputManager.TouchEndEvent OnTouchEnd
        {
            get
            {
                return m_impl.OnTouchEnd;
            }
        }

        public InputManager.ClickEvent OnClick
        {
            get
            {
                return m_impl.OnClick;
            }
        }

        public InputManager.TouchDragEvent OnTouchDrag
        {
            get
            {
                return m_impl.OnTouchDrag;
            }
        }

        public InputManager.TouchCanceledEvent OnTouchCanceled
        {
            get
            {
                return m_impl.OnTouchCanceled;
            }
        }

        /// <summary>
        /// 获取鼠标在屏幕上的位置
        /// </summary>
        public Vector3 GetMousePosition()
        {
            return Input.mousePosition;
        }

        /// <summary>
        /// 获取鼠标在世界坐标中的位置
        /// </summary>
        public Vector3 GetWorldPosition(string a_strCameraName)
        {
            // An unknown camera name returns Vector3.zero, which cannot be told apart from a real
            // result at the world origin.
            CameraController cameraController = Singleton<CameraManager>.Get().GetCamera(a_strCameraName);
            if (cameraController != null)
            {
                // The z taken from Input.mousePosition is passed through as the depth in front of
                // the camera.
                return cameraController.Camera.ScreenToWorldPoint(GetMousePosition());
            }
            return Vector3.zero;
        }

        /// <summary>
        /// 鼠标是否点击到界面上
        /// </summary>
        public bool IsPointOverGUI()
        {
            if (m_impl != null)
            {
                return m_impl.IsPointOverGUI();
            }
            else
            {
                return false;
            }
        }

        public void Tick(float a_fElapsed)
        {
            if (m_impl != null)
            {
                m_impl.Tick(a_fElapsed);
            }
        }

        protected override void _Initialize()
        {
            // The touch back end is always chosen here; turning multi-touch off right after
            // changes Unity's global setting.
            m_impl = new InputTouchImpl();
            m_impl.multiTouchEnable = false;
        }

        protected override void _Clear()
        {
            
        }
    }
}
