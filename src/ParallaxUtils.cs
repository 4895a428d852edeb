using UnityEngine;



/// <summary>
/// Bit flags meant to be combined with | and tested with &amp;; for example, Transform is 7 = 1 | 2
/// | 4.
/// </summary>
public enum EAttachType
{
    Pos = 0x1,
    Rot = 0x2,
    Scale = 0x4,

    PosRot = Pos | Rot,
    PosScale = Pos | Scale,
    RotScale = Rot | Scale,
    Transform = Pos | Rot | Scale,
}

public delegate void FreeParallaxElementRepositionLogicFunction(FreeParallax p, FreeParallaxElement element, float amount, GameObject obj, Renderer r);
