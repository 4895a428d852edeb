/*
 * Asset that holds an array of audio clips and a foldout flag used when it is shown in the editor.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Audio Clip Data", menuName = "Super Text Mesh/Audio Clip Data", order = 1)]
public class STMAudioClipData : ScriptableObject
{
    public AudioClip[] clips;
    public bool showFoldout = true;
}
