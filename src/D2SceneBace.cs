/*
 * Base scene type whose root, effect root and camera accessors return null unless a subclass
 * overrides them.
 */
using UnityEngine;

/* 
 * 存储2.5d场景信息
 */
public class D2SceneBace
{
    public D2SceneBace()
    {
    }

    public virtual GameObject sceneRoot { get { return null; } }

    public virtual GameObject effectRoot { get { return null; } }

    public virtual Camera sceneCamera { get { return null; } }
}
