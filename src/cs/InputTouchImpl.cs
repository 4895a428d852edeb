/*
 * Touch back end that follows a single finger. It latches a finger id when exactly one touch is
 * present, then each Tick finds that finger and maps its phase to begin, move, drag, click, end or
 * cancel events. A touch that never strays more than 5 pixels from where it began counts as a
 * click. The id is dropped once the finger no longer appears, so the next lone touch can be picked
 * up.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace cs
{
	public class InputTouchImpl: InputImpl
	{
		private float lastScaleDistance, scaleDistance;

	    /// <summary>
	    /// Divisor for move deltas: a frame delta of (50, -25) pixels is sent as (2, -1).
	    /// </summary>
	    private float m_fRate = 25;
        private int m_fingerId = -1;       // 手指标识
	    private bool m_bMoved;
	    private Vector2 m_touchBeginPos;

	    public override bool IsPointOverGUI()
	    {
	        PointerEventData pointerEventData = new PointerEventData(cs.Singleton<cs.GuiManager>.Get().InputHandler);
	        pointerEventData.pressPosition = Input.mousePosition;
	        pointerEventData.position = Input.mousePosition;

            bool overGUI = false;

            var list = ListPool<RaycastResult>.Get();
            cs.Singleton<cs.GuiManager>.Get().InputHandler.RaycastAll(pointerEventData, list);    

            overGUI = list.Count > 0;
            ListPool<RaycastResult>.Release(list);

	        return overGUI;
	    }

	    public override void Tick(float a_fElapsed)
	    {
            // No finger is picked while two or more touches are down, so a gesture starts only
            // once a single finger remains.
            if (m_fingerId < 0 && Input.touchCount == 1)
            {
                var touch = Input.GetTouch(0);
                m_fingerId = touch.fingerId;
            }

	        if (m_fingerId >= 0)
	        {
                bool found = false;
                // 触屏状态
	            for (int i = 0; i < Input.touches.Length; i++)
	            {
	                if (Input.touches[i].fingerId == m_fingerId)
	                {
	                    var touch = Input.touches[i];
	                    if (touch.phase == TouchPhase.Began)
	                    {
                            m_bMoved = false;
	                        m_touchBeginPos = touch.position;

                            m_onTouchBegin.Invoke(touch.position);
	                    }
	                    else if(touch.phase == TouchPhase.Moved)
	                    {
	                        // Distance is measured from the Began position, so drifting back
	                        // within 5 pixels does not clear m_bMoved.
	                        if (Vector2.Distance(m_touchBeginPos, touch.position) > 5)
	                        {
                                m_bMoved = true;

                            }

	                        // Move and drag fire on every Moved phase, even below the click
	                        // threshold.
	                        m_onTouchMove.Invoke(new Vector2(touch.deltaPosition.x, touch.deltaPosition.y) / m_fRate);
                            m_onTouchDrag.Invoke(new Vector2(touch.position.x, touch.position.y));
                        }
	                    else if (touch.phase == TouchPhase.Ended)
	                    {
	                        if (!m_bMoved)
	                        {
                                m_onClick.Invoke(new Vector2(touch.position.x, touch.position.y));
	                        }

	                        m_bMoved = false;

                            m_onTouchEnd.Invoke(touch.position);   
	                    }
	                    else if (touch.phase == TouchPhase.Canceled)
	                    {
	                        m_bMoved = false;

                            m_onTouchCanceled.Invoke();
	                    }

                        // Stationary phases fire nothing but still count as found, so the finger
                        // stays latched.
                        found = true;
	                    break;
	                }
	            }

                // An ended finger still appears, with phase Ended, in its last frame, so the id is
                // reset on the following Tick.
                if (!found)
                {
                    m_fingerId = -1;
                }
	        }
	    }
	}
}
