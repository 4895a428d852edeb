/*
 * Plain pair of a command number and a message name, with no behavior.
 */
namespace cs
{
    public class CSMsgData
    {
        public int Cmd;
        public string msgName;
    }
}
