namespace cs
{
    /// <summary>
    /// One sent event: its id and a parameter whose kind eParamType tells.
    /// </summary>
    public class Event
    {
        public enum EParamType
        {
            None,
            Int,
            String,
            Var,
        }

        public int id;
        public EParamType eParamType = EParamType.None;
        public int intParam;
        public string stringParam;
        public object varParam1;
        public object varParam2;
        public object varParam3;
        public object varParam4;
    }
}
