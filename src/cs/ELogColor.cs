namespace cs
{
    /// <summary>
    /// Colours a log module can be registered with.
    /// </summary>
    public enum ELogColor
    {
        Aqua,
        Black,
        Blue,
        Brown,
        DarkBlue,
        Fuchsia,
        Green,
        Grey,
        LightBlue,
        Lime,
        Maroon,
        Navy,
        Olive,
        Orange,
        Purple,
        Red,
        Silver,
        Teal,
        White,
        Yellow,
    }
}
