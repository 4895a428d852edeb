namespace cs
{
    /// <summary>
    /// Growable byte buffer that bytes are appended to; data is the backing array, valid for its first
    /// dataCount bytes. Clear keeps the capacity.
    /// </summary>
    public class DynamicBuffer
    {
        byte[] m_data = new byte[1024];
        int m_nDataCount = 0;

        public byte[] data { get { return m_data; } }

        public int dataCount { get { return m_nDataCount; } }

        public void Clear()
        {
            m_nDataCount = 0;
        }

        public void AddData(byte[] a_src, int a_nOffset, int a_nCount)
        {
            if (m_nDataCount + a_nCount > m_data.Length)
            {
                System.Array.Resize(ref m_data, System.Math.Max(m_data.Length * 2, m_nDataCount + a_nCount));
            }
            System.Buffer.BlockCopy(a_src, a_nOffset, m_data, m_nDataCount, a_nCount);
            m_nDataCount += a_nCount;
        }
    }
}
