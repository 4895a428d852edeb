/*
 * Checks that CameraManager finds a camera by name under a root and hands back the same controller
 * on repeat calls, with null for an unknown name. It also checks that Tick eases the camera toward
 * a target and fires the arrival callback, and that range-limited move-and-scale keeps the
 * orthographic size and position inside limits chosen by the scale rate.
 */
using cs;
using UnityEngine;
using Xunit;

public class CameraTests
{
    [Fact]
    public void CamerasFoundUnderARootMoveWithSmoothDampAndScaleWithinRange()
    {
        using (TestWorld w = new TestWorld())
        {
            GameObject root = new GameObject("Scene");
            GameObject cameraObj = new GameObject("MainCamera");
            cameraObj.transform.SetParent(root.transform, false);
            cameraObj.AddComponent<Camera>().orthographic = true;
            CameraManager cameras = Singleton<CameraManager>.Get();

            CameraController main = cameras.InitCamera(root, "MainCamera");
            Assert.Same(main, cameras.InitCamera(root, "MainCamera"));
            Assert.Same(main, cameras.GetCamera("MainCamera"));
            Assert.Null(cameras.InitCamera(root, "Missing"));

            bool arrived = false;
            main.onMoveToTargetFinished = () => arrived = true;
            main.MoveTo(10f, 0f, 0f);
            cameras.Tick(0.05f);
            float x = cameraObj.transform.position.x;
            // After one tick of 0.05 s, the camera is partway to x 10, neither at the start nor at
            // the end.
            Assert.InRange(x, 0.1f, 9.9f);
            for (int i = 0; i < 60 && !arrived; i++) cameras.Tick(0.05f);
            Assert.True(arrived);
            Assert.Equal(new Vector3(10f, 0f, 0f), cameraObj.transform.position);

            // Entered from the finished glide at x 10, outside the limits (x -5..5 at rate 0).
            main.CommandMoveAndScaleWithRange(new Vector2(5f, 10f), 0f, new Rect(-1f, -1f, 2f, 2f), new Rect(-5f, -5f, 10f, 10f), cameraObj.transform.position);
            Assert.Equal(5f, cameraObj.GetComponent<Camera>().orthographicSize);
            Assert.Equal(5f, cameraObj.transform.position.x);
            // At scale 1 the size eases to 10 and the limits become the first rect, x −1..1, so a
            // target of x 100 stops at 1.
            main.SetTargetScale(1f);
            main.SetTargetPos(new Vector3(100f, 0f, 0f));
            for (int i = 0; i < 60; i++) cameras.Tick(0.05f);
            Assert.Equal(10f, cameraObj.GetComponent<Camera>().orthographicSize, 3);
            Assert.Equal(1f, cameraObj.transform.position.x, 2);
        }
    }
}
