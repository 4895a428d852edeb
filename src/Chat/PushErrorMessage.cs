/*
 * Defines a protobuf contract carrying only an error code. The code reads 0 if unset, and
 * ShouldSerializeCode separates that case from an assigned 0.
 */
using ProtoBuf;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class PushErrorMessage
    {
        public PushErrorMessage() {}
        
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
