/*
 * Wraps protobuf-net to turn messages into bytes and back. Serialize returns null for a null
 * message, and Deserialize returns default(T) for a null array. The object overload serializes by
 * the message's runtime type through NonGeneric.
 */
using System.IO;
using UnityEngine;

namespace cs
{
    public class CSPacket
    {
        //序列化
        public static byte[] Serialize<T>(T msg)
        {
            byte[] data = null;
            if (msg != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    ProtoBuf.Serializer.Serialize(ms, msg);
                    data = ms.ToArray();
                }
            }
            return data;
        }

        public static byte[] Serialize(object msg)
        {
            byte[] data = null;
            if (msg != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    ProtoBuf.Serializer.NonGeneric.Serialize(ms, msg);
                    data = ms.ToArray();
                }
            }
            return data;
        }

        //反序列化
        public static T Deserialize<T>(byte[] message, int a_nStart, int a_nLength)
        {
            T t = default(T);
            if (message != null)
            {
                // Only the slice is parsed, e.g. start 2 and length 5 read bytes 2 to 6; the array
                // must reach start plus length or the stream constructor throws.
                using (MemoryStream stream = new MemoryStream(message, a_nStart, a_nLength))
                {
                    t = ProtoBuf.Serializer.Deserialize<T>(stream);
                }
            }
            return t;
        }
    }
}
