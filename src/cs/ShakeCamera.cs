/*
 * A MonoBehaviour that RequireComponent restricts to GameObjects that also have a Camera, holding
 * a shake ID that starts at 0.
 */
using UnityEngine;

namespace cs
{
	// needs to be in a camera
	[RequireComponent(typeof(Camera))]
	public class ShakeCamera : MonoBehaviour
	{
        protected int m_nCurrentShakeID = 0;

		void Start()
		{

		}

		void Update()
		{

		}

		public void StopShake(int a_nID)
		{

		}
        public void StopCurrentShack()
        {

        }
	}
}
