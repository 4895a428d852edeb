/*
 * Asset that stores one integer count, which its constructor takes as the delay argument.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Delay Data", menuName = "Super Text Mesh/Delay Data", order = 1)]
public class STMDelayData : ScriptableObject
{
    public int count;

    public STMDelayData(int delay)
    {
        this.count = delay;
    }
}
