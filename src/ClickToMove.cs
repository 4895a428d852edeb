/*
 * Sends this object's NavMeshAgent to whatever the mouse clicks: on a left click without Left
 * Shift, a ray from the main camera is cast and the hit point becomes the agent's destination.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(NavMeshAgent))]
public class ClickToMove : MonoBehaviour
{
    private RaycastHit m_HitInfo = new RaycastHit();
    private NavMeshAgent m_Agent;

    #region 生命周期函数    

    private void Start()
    {
        m_Agent = GetComponent<NavMeshAgent>();
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0) && !Input.GetKey(KeyCode.LeftShift))
        {
            Ray screenRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(screenRay.origin, screenRay.direction, out m_HitInfo))
            {
                m_Agent.destination = m_HitInfo.point;
            }
        }
        
        // Reset every frame, so the object keeps this fixed 90° X tilt whatever heading the agent
        // takes.
        this.transform.rotation = Quaternion.Euler(90, 0, 0);
    }

    #endregion    
}  // ClickToMove
