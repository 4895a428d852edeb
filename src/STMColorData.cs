/*
 * Asset that holds one color, white by default. The second constructor lets code build one with a
 * given color.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Color Data", menuName = "Super Text Mesh/Color Data", order = 1)]
public class STMColorData : ScriptableObject
{
    public Color color = Color.white;

    public STMColorData() : base()
    {
        this.color = Color.white;
    }
    public STMColorData(Color color) : base()
    {
        this.color = color;
    }
}
