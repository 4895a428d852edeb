namespace cs
{
    /// <summary>
    /// UI: a window opened on the UI root. Node: a part made inside another (list items, tab pages).
    /// </summary>
    public enum EGuiObjectType
    {
        UI,
        Node,
    }
}
