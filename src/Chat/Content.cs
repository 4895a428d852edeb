/*
 * Defines a protobuf contract for one chat message body: text plus an occurrence time stored as a
 * 64-bit integer, with each field written only when assigned.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class Content
    {
        public Content() {}
        
        private string __pbn__Message;
        [global::ProtoBuf.ProtoMember(1, Name=@"message")]
        [DefaultValue("")]
        public string Message
        {
            get { return __pbn__Message ?? ""; }
            set { __pbn__Message = value; }
        }
        public bool ShouldSerializeMessage() => __pbn__Message != null;
        public void ResetMessage() => __pbn__Message = null;
        
        /// <summary>
        /// The type is long rather than int, so values beyond the 32-bit range are kept. When unset
        /// it reads 0 and is omitted.
        /// </summary>
        private long? __pbn__occurTime;
        [global::ProtoBuf.ProtoMember(2)]
        public long occurTime
        {
            get { return __pbn__occurTime ?? default(long); }
            set { __pbn__occurTime = value; }
        }
        public bool ShouldSerializeoccurTime() => __pbn__occurTime != null;
        public void ResetoccurTime() => __pbn__occurTime = null;
    }
}
