/*
 * Defines bit flags for translate, rotation and scale whose combinations are ORs, e.g. PosScale =
 * 1|4 = 5, plus a parallax reposition callback signature.
 */
using UnityEngine;



public enum EffectAttachType
{
    Translate = 0x1,
    Rotation = 0x2,
    Scale = 0x4,

    PosRot = Translate | Rotation,
    PosScale = Translate | Scale,
    RotScale = Rotation | Scale,
    Transform = Translate | Rotation | Scale,
}

public delegate void FreeParallaxElementRepositionLogicFunction(FreeParallax p, FreeParallaxElement element, float amount, GameObject obj, Renderer r);
