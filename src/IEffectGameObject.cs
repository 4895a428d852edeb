/*
 * Exposes an effect's GameObject so D2SEActor.SetEffectTrans can reposition it.
 */
using UnityEngine;

public interface IEffectGameObject
{
    GameObject gameObject { get; }
}
