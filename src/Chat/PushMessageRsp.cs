/*
 * Defines a protobuf contract for a pushed chat message. It combines a code, an integer message
 * type, the content, a role info and a red-dot tip from the Logic namespace.
 */
using ProtoBuf;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class PushMessageRsp
    {
        public PushMessageRsp() {}
        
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
        /// An unset messageType reads 0, the same as an assigned 0; check
        /// ShouldSerializemessageType to tell them apart.
        /// </summary>
        private int? __pbn__messageType;
        [global::ProtoBuf.ProtoMember(2)]
        public int messageType
        {
            get { return __pbn__messageType ?? default(int); }
            set { __pbn__messageType = value; }
        }
        public bool ShouldSerializemessageType() => __pbn__messageType != null;
        public void ResetmessageType() => __pbn__messageType = null;
        
        [global::ProtoBuf.ProtoMember(3, Name=@"content")]
        public Content Content { get; set; }
        
        [global::ProtoBuf.ProtoMember(4)]
        public ChatRoleInfo roleInfo { get; set; }
        
        /// <summary>
        /// This member refers to Logic.RedDotTip, so this chat contract depends on that type's
        /// schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public Logic.RedDotTip redDotTip { get; set; }
    }
}
