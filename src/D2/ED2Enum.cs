/*
 * Declares an effect-finished callback and two enums whose trailing Count evaluates to 9 and 2.
 */
namespace D2
{
    public delegate void OnEffectFinished();
}

public enum ED2EventID
{
    Invalid = 5,
    PreloadProgressChanged = 6,
    PreloadDone = 7,
    FrameSyncLostFramesReceived = 8,

    Count,
}

public enum EFrameCommandType
{
    Invalid,
    FireSKill = 1,

    Count,
}
