/*
 * Defines a protobuf contract for an item make request: a command number, an item id and a count,
 * each written only after assignment.
 */
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class ItemMakeReq
    {
        public ItemMakeReq() {}
        
        /// <summary>
        /// An unset Cmd reads 0 but is omitted, so set it explicitly when the field must appear on
        /// the wire.
        /// </summary>
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
        
        private int? __pbn__itemId;
        [global::ProtoBuf.ProtoMember(2)]
        public int itemId
        {
            get { return __pbn__itemId ?? default(int); }
            set { __pbn__itemId = value; }
        }
        public bool ShouldSerializeitemId() => __pbn__itemId != null;
        public void ResetitemId() => __pbn__itemId = null;
        
        /// <summary>
        /// Count is tag 3, named "count". Only the number matters on the wire, so renaming the
        /// property is harmless but changing 3 is not.
        /// </summary>
        private int? __pbn__Count;
        [global::ProtoBuf.ProtoMember(3, Name=@"count")]
        public int Count
        {
            get { return __pbn__Count ?? default(int); }
            set { __pbn__Count = value; }
        }
        public bool ShouldSerializeCount() => __pbn__Count != null;
        public void ResetCount() => __pbn__Count = null;
        
        
    }
}
