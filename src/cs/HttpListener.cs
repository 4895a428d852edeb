using UnityEngine.Networking;
using LuaInterface;

namespace cs
{
    /// <summary>
    /// One pending HTTP request of CSHttpServer and its callbacks; pooled. Lua success callbacks get this
    /// object and read resData.
    /// </summary>
    public class HttpListener
    {
        public UnityWebRequest req;
        public System.Action<byte[]> onSuccess;
        public System.Action<string> onFailed;
        public LuaFunction OnLuaSuccess;
        public LuaFunction OnLuaFailed;
        [LuaByteBuffer]
        public byte[] resData;
    }
}
