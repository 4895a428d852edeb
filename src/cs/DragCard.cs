/*
 * Passes InputManager touch events to Lua callbacks for card dragging. Touch begin casts a ray
 * from the UI camera, picks the hit under the highest-sorting Canvas, and gives its GuiButton and
 * the screen position to Lua; drag and end pass only the position. Listeners are added and removed
 * explicitly with AddTouchListener and RemoveTouchListener.
 */
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

namespace cs 
{
public class DragCard : MonoBehaviour {
	public static RaycastHit[] rayResults = new RaycastHit[10];
    static RaycastHit[] ms_rayResults = null;

	private LuaFunction m_touchBegin = null;
	private LuaFunction m_touchDrag = null;
	private LuaFunction m_touchEnd = null;
	private  Camera m_camera = null;

	/// <summary>
	/// Each setter disposes the function it held before storing the new one, so the component owns
	/// any LuaFunction assigned to it; setting null releases the current one.
	/// </summary>
	public LuaFunction OnTouchBegin {
		get{ return m_touchBegin;}
		set{
			if (m_touchBegin != null) {
				m_touchBegin.Dispose();
				m_touchBegin = null;
			}
			m_touchBegin = value;
		}
	}

	public LuaFunction OnTouchDrag {
		get{return m_touchDrag;}
		set{
			if (m_touchDrag != null) {
				m_touchDrag.Dispose();
				m_touchDrag = null;
			}
			m_touchDrag = value;
		}
	}

	public LuaFunction OnTouchEnd {
		get{return m_touchEnd;}
		set{
			if (m_touchEnd != null) {
				m_touchEnd.Dispose();
				m_touchEnd = null;
			}
			m_touchEnd = value;
		}
	}

	public void AddTouchListener() {
		Singleton<InputManager>.Get().OnTouchBegin.AddListener(_OnTouchBegin);
        Singleton<InputManager>.Get().OnTouchDrag.AddListener(_OnTouchDrag);
        Singleton<InputManager>.Get().OnTouchEnd.AddListener(_OnTouchEnd);
	}

	/// <summary>
	/// Pair with AddTouchListener; until this runs, the input manager keeps calling this instance.
	/// </summary>
	public void RemoveTouchListener() {
        Singleton<InputManager>.Get().OnTouchBegin.RemoveListener(_OnTouchBegin);
        Singleton<InputManager>.Get().OnTouchDrag.RemoveListener(_OnTouchDrag);
        Singleton<InputManager>.Get().OnTouchEnd.RemoveListener(_OnTouchEnd);
	}

    public void _OnTouchBegin(Vector2 a_pos)
    {
        // The hit buffer is shared by all instances and allocated once, so at most 10 hits count
        // per touch.
        if (ms_rayResults == null)
        {
            ms_rayResults = new RaycastHit[10];
        }

        Camera camera = Singleton<GuiManager>.Get().uiCamera;

        Ray ray = camera.ScreenPointToRay(a_pos);

        int cnt = Physics.RaycastNonAlloc( ray, ms_rayResults );

        if (cnt > 0)
        {
            // Starting at -1 lets a canvas with sortingOrder 0 win. Hits with no owning Canvas are
            // skipped, and on a tie the earlier hit stays; with canvases at orders 2 and 5, the
            // order-5 hit is chosen.
            int maxSortingOrder = -1;
            Transform tf = null;
            for (int i = 0; i < cnt; ++i )
            {
                Transform trf = ms_rayResults[i].transform;
                Canvas canvas = Utility.FindComponentOwner<Canvas>(trf);
                if (canvas != null && canvas.sortingOrder > maxSortingOrder)
                {
                    maxSortingOrder = canvas.sortingOrder;
                    tf = trf;
                }
            }
            if (tf != null)
            {
                // button is null when the chosen object has no GuiButton, and Lua receives it as
                // it is.
                var button = tf.GetComponent<GuiButton>();
                if(OnTouchBegin != null){
					OnTouchBegin.Call<GuiButton, float, float>(button, a_pos.x, a_pos.y);
				}
            }
        }
    }

	/// <summary>
	/// Drag and end do no raycast and fire whenever their callback is set.
	/// </summary>
	public void _OnTouchEnd(Vector2 a_pos)
    {
	   if( OnTouchEnd != null ){
		   OnTouchEnd.Call<float, float>(a_pos.x, a_pos.y);
	   }
    } 

	public void _OnTouchDrag(Vector2 a_pos) {
		if(OnTouchDrag != null){
			OnTouchDrag.Call<float, float>(a_pos.x, a_pos.y);
		}
    }
}
}
