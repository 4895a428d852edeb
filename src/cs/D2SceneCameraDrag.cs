/*
 * Moves a scene camera smoothly toward a target position, driven both by drags and by outside
 * calls. Initialize places both cameras and hooks four handlers to InputManager events, and Clear
 * unhooks them. Tick, called each frame, eases the camera toward m_vec3TargetPos. Every target
 * change except SetCameraPos goes through AddTargetPosOffset, which clamps x and z to the move
 * range. Drags are measured through the fixed camera, while clicks raycast through the moving
 * camera and pick the hit with the highest renderer sortingOrder.
 */
using UnityEngine;

namespace cs
{

public class D2SceneCameraDrag
{
    private UnityEngine.Camera m_camera;

    /// <summary>
    /// True from a touch begin outside the GUI until its touch end. Drags are ignored while it is
    /// false.
    /// </summary>
    private bool m_bPressInScene = false;
    private Vector3 m_vec3LastTouchWorldPos;

    private UnityEngine.Camera m_fixCamera;

    private UnityEngine.Vector3 m_vec3TargetPos;

    /// <summary>
    /// Camera x range is stored in the rect's x and z range in its y. It starts as an all-zero
    /// rect, so until SetCameraMoveRange is called every clamped target lands on x 0 and z 0.
    /// </summary>
    private UnityEngine.Rect     m_rectPosRange;

    private UnityEngine.Vector3 m_vec3MoveVelocity = Vector3.zero;
    
    public D2SceneCameraDrag()
    {
        m_rectPosRange = new UnityEngine.Rect();
    }

    public UnityEngine.Camera camera
    {
        get
        {
            return m_camera;
        }
        set
        {
            m_camera = value;
        }
    }

    public Vector3Int cameraPos
    {
        get
        {
            UnityEngine.Vector3 pos = camera.transform.localPosition;
            return Vector3Int.FromVector3(pos);
        }
        set
        {
            camera.transform.localPosition = value.ToVector3();
        }
    }


    public bool isNeedCallback
    {
        // Must be true for any of the four input handlers to act.
        get;
        set;
    }

    public bool isScroll
    {
        // Turns on dragging; clicks work without it.
        get;
        set;
    }

    public void Initialize(UnityEngine.Camera a_camera, UnityEngine.Camera a_fixCamera, UnityEngine.Vector3 a_pos)
    {
        m_camera = a_camera;
        m_fixCamera = a_fixCamera;
        m_vec3TargetPos = a_pos;
        m_camera.transform.localPosition = a_pos;
        m_fixCamera.transform.localPosition = a_pos;

        //设置摄像机点击
        Singleton<InputManager>.Get().OnClick.AddListener(_OnClick);
        Singleton<InputManager>.Get().OnTouchBegin.AddListener(_OnTouchBegin);
        Singleton<InputManager>.Get().OnTouchDrag.AddListener(_OnTouchDrag);
        Singleton<InputManager>.Get().OnTouchEnd.AddListener(_OnTouchEnd);
    }


    public void Clear()
    {
        Singleton<InputManager>.Get().OnClick.RemoveListener(_OnClick);
        Singleton<InputManager>.Get().OnTouchBegin.RemoveListener(_OnTouchBegin);
        Singleton<InputManager>.Get().OnTouchDrag.RemoveListener(_OnTouchDrag);
        Singleton<InputManager>.Get().OnTouchEnd.RemoveListener(_OnTouchEnd);
    }

    public void SetCameraMoveRange(float xMin, float xMax, float yMin, float yMax)
    {
        // For example, xMin -10, xMax 10, yMin 0, yMax 5 give a rect spanning -10..10 in x and
        // 0..5 in y, and the y span is later applied to z.
        m_rectPosRange = new UnityEngine.Rect(xMin, yMin, xMax-xMin, yMax - yMin);
    }


    //设置相机位置
    public void SetCameraPos(UnityEngine.Vector3 a_pos)
    {
        // Sets the target and the camera together without clamping, so Tick has no gap to ease.
        m_vec3TargetPos = a_pos;

        camera.transform.localPosition = a_pos;
    }

    //平滑移动摄像机
    public void SetCameraTargetPos(UnityEngine.Vector3 a_pos)
    {
        // Measured from the current target, then added to it and clamped.
        AddTargetPosOffset(a_pos - m_vec3TargetPos );
    }

    public void AddTargetPosOffset(UnityEngine.Vector3 a_vec3Offset)
    {
        UnityEngine.Vector3 vec3TargetPos = m_vec3TargetPos + a_vec3Offset;
        // The target's y is kept unchanged; only x and z are clamped.
        m_vec3TargetPos.x = Mathf.Clamp(vec3TargetPos.x, m_rectPosRange.xMin, m_rectPosRange.xMax);
        m_vec3TargetPos.z = Mathf.Clamp(vec3TargetPos.z, m_rectPosRange.yMin, m_rectPosRange.yMax);
    }

    //相机运动
	public void Tick(float a_fElapsed)
	{
        Vector3 curPos = camera.transform.localPosition;
        // The camera moves only while the squared gap is above 0.0001 (0.01 units). SmoothDamp
        // uses a 0.15 smooth time, a speed cap of 2000 and the frame's elapsed time.
        if((m_vec3TargetPos - curPos).sqrMagnitude > 0.0001)
        {
            camera.transform.localPosition = UnityEngine.Vector3.SmoothDamp(curPos, m_vec3TargetPos, ref m_vec3MoveVelocity, 0.15f, 2000, a_fElapsed);
        }
	}

    /// <summary>
    /// Shared buffer holding up to 10 raycast hits, created on the first click; any hits beyond 10
    /// are dropped.
    /// </summary>
    private static UnityEngine.RaycastHit[] ms_rayResults = null;
    //点击场景
    public void _OnClick(UnityEngine.Vector2 a_pos)
    {
        if(!isNeedCallback)
        {
            return;
        }
        
        if(Singleton<InputManager>.Get().IsPointOverGUI())
        {
            return;
        }
        
        if(null == ms_rayResults)
        {
            ms_rayResults = new RaycastHit[10];
        }
        Ray ray = m_camera.ScreenPointToRay(a_pos);
        int count = Physics.RaycastNonAlloc(ray, ms_rayResults);
        if (count > 0)
        {
            int maxOrder = -1;
            Transform nearestRayHitTransform = null;
            for(int i=0; i<count; ++i)
            {
                UnityEngine.Transform item = ms_rayResults[i].transform;
                // Only hits that have children are considered, and the first MeshRenderer below
                // each hit decides. The highest sortingOrder wins, ties keep the earlier hit, and
                // since maxOrder starts at -1 a negative order never wins.
                if (item.childCount > 0)
                {
                    UnityEngine.MeshRenderer rendrer = item.GetComponentInChildren<MeshRenderer>();
                    if (rendrer && rendrer.sortingOrder > maxOrder)
                    {
                        maxOrder = rendrer.sortingOrder;
                        nearestRayHitTransform = item;
                    }
                }
            }
            if (nearestRayHitTransform != null)
            {
                ClickEntity entity = nearestRayHitTransform.GetComponent<ClickEntity>();
                if (entity != null)
                {
                    // Only the winning transform's own ClickEntity is called, not one on a parent.
                    entity._OnClick();
                }
            }
        }
    }

    //按下
    public void _OnTouchBegin(Vector2 a_pos)
    {
        if(!isNeedCallback)
        {
            return;
        }

        if (!isScroll)
        {
            return;
        }

        if (Singleton<InputManager>.Get().IsPointOverGUI())
        {
            return;
        }

        m_bPressInScene = true;
        // Touch points go through the fixed camera, which drags never move, with a depth of 0.
        m_vec3LastTouchWorldPos = m_fixCamera.ScreenToWorldPoint(new Vector3(a_pos.x, a_pos.y));
    }

    //拖拽
    public void _OnTouchDrag(Vector2 a_pos)
    {
        if(!isNeedCallback)
        {
            return;
        }

        if (!isScroll)
        {
            return;
        }

        if (!m_bPressInScene)
        {
            return;
        }

        Vector3 vec3TouchWorldPos = m_fixCamera.ScreenToWorldPoint(new Vector3(a_pos.x, a_pos.y));
        // The offset is the last point minus the current one, so the target moves opposite to the
        // finger and the scene appears to follow it. A finger moving +2 world units in x moves the
        // target by -2 in x.
        AddTargetPosOffset(m_vec3LastTouchWorldPos - vec3TouchWorldPos);

        m_vec3LastTouchWorldPos = vec3TouchWorldPos;
    }

    //抬起
    public void _OnTouchEnd(Vector2 a_pos)
    {
        if(!isNeedCallback)
        {
            return;
        }

        if (!isScroll)
        {
            return;
        }

        // The press ends here only while both isNeedCallback and isScroll are true.
        m_bPressInScene = false;
    }
}
}
