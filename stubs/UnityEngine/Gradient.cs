// Stand-in for UnityEngine.Gradient: colour keys evaluated by linear blending (alpha from the colours).
using System;

namespace UnityEngine
{
    [Serializable]
    public class Gradient
    {
        [SerializeField] public GradientColorKey[] colorKeys = new GradientColorKey[0];

        public Color Evaluate(float time)
        {
            if (colorKeys.Length == 0) return Color.white;
            for (int i = 1; i < colorKeys.Length; i++)
            {
                if (time <= colorKeys[i].time)
                {
                    GradientColorKey a = colorKeys[i - 1], b = colorKeys[i];
                    return Color.Lerp(a.color, b.color, Mathf.InverseLerp(a.time, b.time, time));
                }
            }
            return colorKeys[colorKeys.Length - 1].color;
        }
    }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }
}
