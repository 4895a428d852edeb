/*
 * Defines a protobuf contract for a settlement popup reply. It holds a result code, an
 * ExtraMessage, a rank, a fight count, a win ratio, cumulative stars, a next-season rank and a
 * reward item list. Scalar fields use nullable backing values, so each reads 0 when unset and is
 * written only after assignment. The reward list is created in the constructor and cannot be
 * reassigned from outside.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Logic{
    [global::ProtoBuf.ProtoContract()]
    public class SettlementPopupInfoGetRsp
    {
        /// <summary>
        /// Creating Rewards here lets readers iterate it without a null check. A reply with no
        /// rewards simply leaves the list empty.
        /// </summary>
        public SettlementPopupInfoGetRsp() {this.Rewards = new List<Logic.ItemInfo>();}
        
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
        
        private int? __pbn__Rank;
        [global::ProtoBuf.ProtoMember(3, Name=@"rank")]
        public int Rank
        {
            get { return __pbn__Rank ?? default(int); }
            set { __pbn__Rank = value; }
        }
        public bool ShouldSerializeRank() => __pbn__Rank != null;
        public void ResetRank() => __pbn__Rank = null;
        
        private int? __pbn__fightNum;
        [global::ProtoBuf.ProtoMember(4)]
        public int fightNum
        {
            get { return __pbn__fightNum ?? default(int); }
            set { __pbn__fightNum = value; }
        }
        public bool ShouldSerializefightNum() => __pbn__fightNum != null;
        public void ResetfightNum() => __pbn__fightNum = null;
        
        /// <summary>
        /// winRatio is an int, so it holds whole numbers only, and this class applies no scaling.
        /// </summary>
        private int? __pbn__winRatio;
        [global::ProtoBuf.ProtoMember(5)]
        public int winRatio
        {
            get { return __pbn__winRatio ?? default(int); }
            set { __pbn__winRatio = value; }
        }
        public bool ShouldSerializewinRatio() => __pbn__winRatio != null;
        public void ResetwinRatio() => __pbn__winRatio = null;
        
        private int? __pbn__cumulativeStar;
        [global::ProtoBuf.ProtoMember(6)]
        public int cumulativeStar
        {
            get { return __pbn__cumulativeStar ?? default(int); }
            set { __pbn__cumulativeStar = value; }
        }
        public bool ShouldSerializecumulativeStar() => __pbn__cumulativeStar != null;
        public void ResetcumulativeStar() => __pbn__cumulativeStar = null;
        
        /// <summary>
        /// A rank of 0 is ambiguous, because Rank and nextSeasonRank both read 0 when unset. Use
        /// their ShouldSerialize methods to tell an assigned 0 from a missing one.
        /// </summary>
        private int? __pbn__nextSeasonRank;
        [global::ProtoBuf.ProtoMember(7)]
        public int nextSeasonRank
        {
            get { return __pbn__nextSeasonRank ?? default(int); }
            set { __pbn__nextSeasonRank = value; }
        }
        public bool ShouldSerializenextSeasonRank() => __pbn__nextSeasonRank != null;
        public void ResetnextSeasonRank() => __pbn__nextSeasonRank = null;
        
        /// <summary>
        /// Tag 8 is named "reward" while the property is Rewards; only the tag reaches the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"reward")]
        public List<ItemInfo> Rewards { get; private set; }
        
        
    }
}
