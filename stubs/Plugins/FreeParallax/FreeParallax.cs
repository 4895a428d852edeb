// Stand-in for the FreeParallax plug-in: layers (elements) of objects that move by their speed ratio with the
// camera's horizontal movement and with Speed, each time Tick is called.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FreeParallaxElement
{
    public List<GameObject> GameObjects = new List<GameObject>();
    // 0 keeps the layer fixed in the world, 1 moves it with the camera.
    public float SpeedRatio;
}

public class FreeParallax : MonoBehaviour
{
    public Camera parallaxCamera;
    public float Speed;
    public List<FreeParallaxElement> Elements = new List<FreeParallaxElement>();

    bool m_bSetup;
    float m_fLastCameraX;

    public void SetupElements()
    {
        if (parallaxCamera == null) parallaxCamera = Camera.main;
        m_fLastCameraX = parallaxCamera != null ? parallaxCamera.transform.position.x : 0f;
        m_bSetup = true;
    }

    public void Tick(float seconds)
    {
        if (!m_bSetup || parallaxCamera == null) return;
        float cameraX = parallaxCamera.transform.position.x;
        float moved = cameraX - m_fLastCameraX;
        m_fLastCameraX = cameraX;
        foreach (FreeParallaxElement e in Elements)
        {
            float dx = moved * e.SpeedRatio + Speed * e.SpeedRatio * seconds;
            if (dx == 0f) continue;
            foreach (GameObject go in e.GameObjects)
            {
                if (go != null) go.transform.position += new Vector3(dx, 0f, 0f);
            }
        }
    }
}
