/*
 * Base effect type holding only the integer guid that GetEffectByGUID uses to look effects up.
 */
using cs;
using UnityEngine;

public class EffectBase
{
    public int guid;
}
