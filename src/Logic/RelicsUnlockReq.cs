/*
 * Defines a protobuf contract for a relic unlock request, carrying a command number and an item id
 * that are written only when assigned.
 */
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class RelicsUnlockReq {
        public RelicsUnlockReq() { }

        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;

        /// <summary>
        /// An assigned itemId = 0 is sent; left unset, itemId reads 0 but is omitted.
        /// </summary>
        private int? __pbn__itemId;
        [global::ProtoBuf.ProtoMember(2)]
        public int itemId
        {
            get { return __pbn__itemId ?? default(int); }
            set { __pbn__itemId = value; }
        }
        public bool ShouldSerializeitemId() => __pbn__itemId != null;
        public void ResetitemId() => __pbn__itemId = null;
    }
}
