namespace cs
{
    /// <summary>
    /// Engine-level event ids. GameWorld.RegisterGameEvent defines each under its name; the game's
    /// own ids (ED2EventID) follow from 5.
    /// </summary>
    public enum EEventID
    {
        Invalid = 0,
        WaitServerGuiOpen = 1,
        WaitServerGuiClose = 2,
    }
}
