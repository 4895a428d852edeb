/*
 * Defines a protobuf contract for a pushed bottle message: a result code, the bottle's content and
 * owner, plus a second pair of role info and content.
 */
using ProtoBuf;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class PushBottleMessageRsp
    {
        public PushBottleMessageRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
        
        /// <summary>
        /// Message-typed members have no nullable backing field; a member left null stays off the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public Content bottleContent { get; set; }
        
        [global::ProtoBuf.ProtoMember(3)]
        public ChatRoleInfo bottleOwner { get; set; }
        
        [global::ProtoBuf.ProtoMember(4)]
        public ChatRoleInfo roleInfo { get; set; }
        
        [global::ProtoBuf.ProtoMember(5, Name=@"content")]
        public Content Content { get; set; }
    }
}
