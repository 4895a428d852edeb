/*
 * Defines a protobuf contract for the soldier unlock reply: a result code, an optional
 * ExtraMessage and the soldier id as a string.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class SoldierUnlockRsp
    {
        public SoldierUnlockRsp() {}
        
        /// <summary>
        /// Code stays nullable so that a zero result is written only when it is assigned.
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
        
        /// <summary>
        /// soldierId reads "" when unset. ShouldSerializesoldierId tells that apart from an
        /// explicitly assigned empty string, which is still written.
        /// </summary>
        private string __pbn__soldierId;
        [global::ProtoBuf.ProtoMember(3)]
        [DefaultValue("")]
        public string soldierId
        {
            get { return __pbn__soldierId ?? ""; }
            set { __pbn__soldierId = value; }
        }
        public bool ShouldSerializesoldierId() => __pbn__soldierId != null;
        public void ResetsoldierId() => __pbn__soldierId = null;
    }
}
