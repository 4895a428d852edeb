/*
 * Keeps one CameraController per Camera. InitCamera creates a controller on first use and returns
 * the existing one when the same camera is found again. Tick advances every controller in list
 * order, GetCamera finds a controller by GameObject name, and _Clear drops all controllers without
 * touching the cameras.
 */
using System.Collections.Generic;
using UnityEngine;

namespace cs
{
	public class CameraManager : Singleton<CameraManager>, IUpdate
	{
        private List<CameraController> m_arrCameraCrtls = new List<CameraController>();

        public CameraController InitCamera(GameObject a_root, string a_strPath)
        {
            var camera = Utility.FindCompoent<Camera>(a_root, a_strPath);
            // If the component is not found under the root, an error is logged and null is
            // returned.
            if (camera == null)
            {
                Logger.Error("相机初始化失败，{0} {1}", a_root.name, a_strPath);
                return null;
            }

            for (int i = 0; i < m_arrCameraCrtls.Count; ++i)
            {
                // Matches on the Camera component itself, not its name, so the same camera never
                // gets two controllers.
                if (m_arrCameraCrtls[i].Camera == camera)
                {
                    return m_arrCameraCrtls[i];
                }
            }

            var crtl = new CameraController(camera);
            m_arrCameraCrtls.Add(crtl);

            return crtl;
        }

        public CameraController GetCamera(string a_strName)
        {
            for (int i = 0; i < m_arrCameraCrtls.Count; ++i)
            {
                // If several cameras share a name, the first one added wins.
                if (m_arrCameraCrtls[i].Camera.gameObject.name == a_strName)
                {
                    return m_arrCameraCrtls[i];
                }
            }

            return null;
        }

		public void Tick( float a_fElapsed )
		{
            for (int i = 0; i < m_arrCameraCrtls.Count; ++i)
            {
                m_arrCameraCrtls[i].Tick(a_fElapsed);
            }
		}

        protected override void _Initialize()
        {
        }
        protected override void _Clear()
        {
            m_arrCameraCrtls.Clear();
        }
    };

}
