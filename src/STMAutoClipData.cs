/*
 * Asset that wraps a single audio clip and can be created from the editor's asset menu.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Sound Clip Data", menuName = "Super Text Mesh/Sound Clip Data", order = 1)]
public class STMAutoClipData : ScriptableObject
{
    public AudioClip clip;
}
