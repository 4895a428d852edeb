/*
 * Defines a protobuf contract for the reply to a sent chat message. It holds one result code,
 * written only once assigned, even when the assigned value is 0.
 */
using ProtoBuf;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class SendChatMessageRsp
    {
        public SendChatMessageRsp() {}
        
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
