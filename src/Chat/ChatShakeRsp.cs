/*
 * Defines a protobuf contract for the handshake reply, holding one result code that reads 0 when
 * unset and is written only after it is assigned.
 */
using ProtoBuf;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class ChatShakeRsp
    {
        public ChatShakeRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }
}
