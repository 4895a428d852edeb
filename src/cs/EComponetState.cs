namespace cs
{
    /// <summary>
    /// Drag state of a hand card (CardDrag.State): idle, lifted for play, dragged down for a swap,
    /// sliding after release, returning home.
    /// </summary>
    public enum EComponetState
    {
        NONE,
        DOWN,
        CHANGE,
        SLIDE,
        RETURN
    }
}
