/*
 * Asset that wraps a single material reference for the text system.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Material Data", menuName = "Super Text Mesh/Material Data", order = 1)]
public class STMMaterialData : ScriptableObject
{
    public Material material;
}
