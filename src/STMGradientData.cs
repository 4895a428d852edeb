/*
 * Asset that describes a color gradient with a scroll speed, a horizontal or vertical direction, a
 * spread and a smoothing flag. The spread defaults to 0.1.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Gradient Data", menuName = "Super Text Mesh/Gradient Data", order = 1)]
public class STMGradientData : ScriptableObject
{
    public enum GradientDirection
    {
        Horizontal,
        Vertical
    }
    public Gradient gradient;
    public float scrollSpeed;
    public GradientDirection direction;
    public float gradientSpread = 0.1f;
    public bool smoothGradient = true;
}
