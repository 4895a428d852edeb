/*
 * Defines a protobuf contract for a relic upgrade request with the same two fields and tags as
 * RelicsUnlockReq: a command number and an item id.
 */
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class RelicsUpgradeReq {
        public RelicsUpgradeReq() { }

        /// <summary>
        /// Tags and types match RelicsUnlockReq, so bytes written from either class decode into the
        /// other.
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
    }
}
