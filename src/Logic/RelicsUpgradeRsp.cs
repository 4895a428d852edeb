/*
 * Defines a protobuf contract for the relic upgrade reply: a result code written only when
 * assigned, plus an ExtraMessage at tag 2.
 */
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class RelicsUpgradeRsp {
        public RelicsUpgradeRsp() { }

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
        /// extraMessage is null unless set, and while null it is omitted from the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
    }
}
