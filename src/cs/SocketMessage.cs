namespace cs
{
    /// <summary>
    /// One received frame: its command id and a copy of its body. Pooled, so handlers must not keep it.
    /// </summary>
    public class SocketMessage
    {
        public int cmd { get; set; }

        public DynamicBuffer data { get; } = new DynamicBuffer();
    }
}
