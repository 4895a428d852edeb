/*
 * Defines a protobuf contract for the relic unlock reply: a result code and an ExtraMessage that
 * is null and unsent unless assigned.
 */
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class RelicsUnlockRsp {
        public RelicsUnlockRsp() { }
        
        /// <summary>
        /// The code is nullable so that an assigned 0 is still written.
        /// </summary>
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
        
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
    }
}
