/*
 * Defines a protobuf contract for the compound reply: a result code plus an ExtraMessage, which
 * stays null and unsent unless assigned.
 */
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class ItemCompoundRsp
    {
        public ItemCompoundRsp() {}
        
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
        /// The Logic replies in this set all place extraMessage at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
    }
}
