/*
 * Holds a prefab path for an entity, nothing else.
 */
using UnityEngine;
using cs;
using UnityTime;

public class D2EntityData
{
    public string prefabPath;
}
