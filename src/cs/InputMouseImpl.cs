/*
 * Mouse back end: each Tick maps left-button press, release and movement to the begin, click, end,
 * move and drag events, and maps the scroll wheel to the scale event. A press that sees no mouse
 * movement before release counts as a click. IsPointOverGUI raycasts the mouse position through
 * the GUI event system.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace cs
{
	public class InputMouseImpl: InputImpl
	{
        public enum EMouseTypeEnum
        {
            LeftButton,             //鼠标左键
        };

		private float m_scrollDistance;			// 滚动值
		private bool m_mousePressStatus;			// 鼠标按住状态
		private bool m_bMoved;

	    public override bool IsPointOverGUI()
	    {
	        PointerEventData pointerEventData = new PointerEventData(cs.Singleton<cs.GuiManager>.Get().InputHandler);
	        pointerEventData.pressPosition = Input.mousePosition;
	        pointerEventData.position = Input.mousePosition;

	        bool overGUI = false;

	        // Any raycast hit counts as over the GUI; the pooled list goes back to the pool once
	        // it has been counted.
	        var list = ListPool<RaycastResult>.Get();
	        cs.Singleton<cs.GuiManager>.Get().InputHandler.RaycastAll(pointerEventData, list);

	        overGUI = list.Count > 0;
            ListPool<RaycastResult>.Release(list);

	        return overGUI;
	    }

	    public override void Tick(float a_fElapsed)
	    {
            // 鼠标左键按下
            if (Input.GetMouseButtonDown((int)EMouseTypeEnum.LeftButton))
            {
                m_mousePressStatus = true;
                m_bMoved = false;

                // The pressed block below runs in the same Tick, so moving on the press frame
                // already counts as a drag.
                m_onTouchBegin.Invoke(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
            }

            if (Input.GetMouseButtonUp((int)EMouseTypeEnum.LeftButton))
            {
                // Any non-zero axis delta while pressed sets m_bMoved, so even a tiny wiggle
                // cancels the click.
                if (!m_bMoved)
                {
                    m_onClick.Invoke(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                }
                m_bMoved = false;
                // This flag is cleared before the pressed block runs, so no move or drag fires on
                // the release frame.
                m_mousePressStatus = false;

                m_onTouchEnd.Invoke(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
            }

			// 鼠标按下状态
			if (m_mousePressStatus)
			{
                // 鼠标位置
                Vector2 mousePosDelta = new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));

                if (!m_bMoved && mousePosDelta.sqrMagnitude > 0)
                {
                    m_bMoved = true;
                }

                if (m_bMoved)
                {
                    // 做了移动
                    m_onTouchMove.Invoke(mousePosDelta);

                    m_onTouchDrag.Invoke(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                }
			}

			// The wheel axis is read every frame, pressed or not, and any non-zero value is
			// forwarded as the scale amount.
			m_scrollDistance = Input.GetAxis("Mouse ScrollWheel");
			if ((m_scrollDistance != 0.0f) &&(null != m_onTouchScale))
			{
				m_onTouchScale.Invoke(m_scrollDistance);
			}

			return;
		}
	}
}
