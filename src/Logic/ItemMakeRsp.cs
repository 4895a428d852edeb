/*
 * Defines a protobuf contract for the make reply: a result code, an ExtraMessage, the resulting
 * item list and a vitality value.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class ItemMakeRsp
    {
        /// <summary>
        /// The list is created up front and its setter is private. So itemLists is never null after
        /// construction, and entries are added to it rather than the list being replaced.
        /// </summary>
        public ItemMakeRsp() {this.itemLists = new List<Logic.ItemInfo>();}
        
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
        
        [global::ProtoBuf.ProtoMember(3, Name=@"itemList")]
        public List<ItemInfo> itemLists { get; private set; }
        
        /// <summary>
        /// Vitality reads 0 when unset; ShouldSerializeVitality shows whether a 0 was actually
        /// assigned.
        /// </summary>
        private int? __pbn__Vitality;
        [global::ProtoBuf.ProtoMember(4, Name=@"vitality")]
        public int Vitality
        {
            get { return __pbn__Vitality ?? default(int); }
            set { __pbn__Vitality = value; }
        }
        public bool ShouldSerializeVitality() => __pbn__Vitality != null;
        public void ResetVitality() => __pbn__Vitality = null;
        
        
    }
}
