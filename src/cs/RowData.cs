using System;

namespace cs
{
    /// <summary>
    /// One table row for Lua (cs_RowDataWrap): an id and typed columns, plain and array-valued.
    /// </summary>
    [Serializable]
    public class RowData
    {
        public int nID;
        public int[] arrIntValues;
        public float[] arrFloatValues;
        public string[] arrStringValues;
        public IntArray[] arrIntArrayValues;
        public FloatArray[] arrFloatArrayValues;
        public StringArray[] arrStringArrayValues;
    }

    /// <summary>
    /// An array-valued cell of a RowData column; nothing in C# or the wraps reads inside it.
    /// </summary>
    [Serializable]
    public class IntArray
    {
    }

    [Serializable]
    public class FloatArray
    {
    }

    [Serializable]
    public class StringArray
    {
    }
}
