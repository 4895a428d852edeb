namespace cs
{
    /// <summary>
    /// A module ticked once per frame with the elapsed seconds.
    /// </summary>
    public interface IUpdate
    {
        void Tick(float a_fElapsed);
    }
}
