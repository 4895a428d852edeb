/*
 * Holds one received websocket message for listeners: its command number and its decoded bytes.
 */
using LuaInterface;

namespace cs
{
    /// <summary>
    /// 网络回复信息类
    /// </summary>
    public class CSNetAck
    {
        [LuaByteBuffer]
        public byte[] data;
        public string str_Data;
        public int Cmd;

        public CSNetAck(int cmd)
        {
            Cmd = cmd;
        }
    }
}
