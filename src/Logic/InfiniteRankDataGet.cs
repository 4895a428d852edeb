/*
 * Contracts for fetching the endless-mode ranking. The request is only a command number. The
 * response returns a code, a rankIndex and a list of InfiniteRankInfo rows, each holding name,
 * index, avatar, score and stratum. All scalars use nullable backing fields, so absent values read
 * as 0 or "" yet stay off the wire, and the rank list is built in the constructor and filled by
 * deserialization.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
namespace Logic
{
    //无尽排行数据
    [global::ProtoBuf.ProtoContract()]
    public class InfiniteRankDataReq
    {
        
        /// <summary>
        /// This is the message's only field, so with Cmd unset the request serializes to an empty
        /// payload.
        /// </summary>
        private int? __pbn__Cmd;

        

        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }

        public bool ShouldSerializeCmd()
        {
            return __pbn__Cmd != null;
        }

        public void ResetCmd() => __pbn__Cmd = null;

    }

    /// <summary>
    /// One ranking row. Each of its five fields has its own tag and presence flag, so a row may
    /// omit any of them and still decode.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class InfiniteRankInfo
    {
        
        private string __pbn__Name;
        private int? __pbn__Index;
        private int? __pbn__Avatar;
        private int? __pbn__Score;
        private int? __pbn__Stratum;

        

        [global::ProtoBuf.ProtoMember(1, Name = @"name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            // An absent name reads as "". Setting Name to "" still writes an empty string, because
            // presence is tested against null.
            get { return __pbn__Name ?? ""; }
            set { __pbn__Name = value; }
        }

        public bool ShouldSerializeName()
        {
            return __pbn__Name != null;
        }

        public void ResetName() => __pbn__Name = null;

        
        [global::ProtoBuf.ProtoMember(2, Name = @"index")]
        public int Index
        {
            get { return __pbn__Index ?? default(int); }
            set { __pbn__Index = value; }
        }

        public bool ShouldSerializeIndex()
        {
            return __pbn__Index != null;
        }

        public void ResetIndex() => __pbn__Index = null;

        
        [global::ProtoBuf.ProtoMember(3, Name = @"avatar")]
        public int Avatar
        {
            get { return __pbn__Avatar ?? default(int); }
            set { __pbn__Avatar = value; }
        }

        public bool ShouldSerializeAvatar()
        {
            return __pbn__Avatar != null;
        }

        public void ResetAvatar() => __pbn__Avatar = null;

        
        [global::ProtoBuf.ProtoMember(4, Name = @"score")]
        public int Score
        {
            get { return __pbn__Score ?? default(int); }
            set { __pbn__Score = value; }
        }

        public bool ShouldSerializeScore()
        {
            return __pbn__Score != null;
        }

        public void ResetScore() => __pbn__Score = null;

        
        [global::ProtoBuf.ProtoMember(5, Name = @"stratum")]
        public int Stratum
        {
            get { return __pbn__Stratum ?? default(int); }
            set { __pbn__Stratum = value; }
        }

        public bool ShouldSerializeStratum()
        {
            return __pbn__Stratum != null;
        }

        public void ResetStratum() => __pbn__Stratum = null;
    }

    [global::ProtoBuf.ProtoContract()]
    public class InfiniteRankDataRsp
    {
        
        private int? __pbn__Code;
        private int? __pbn__rankIndex;

        public InfiniteRankDataRsp()
        {
            // Created here so an empty ranking comes back as an empty list rather than null.
            rankLists = new List<InfiniteRankInfo>();
        }


        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }

        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }

        public void ResetCode() => __pbn__Code = null;

        
        /// <summary>
        /// rankIndex is separate from each row's Index. Both read 0 when absent, so 0 cannot be
        /// told apart from "not sent" without ShouldSerializerankIndex.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int rankIndex
        {
            get { return __pbn__rankIndex ?? default(int); }
            set { __pbn__rankIndex = value; }
        }

        public bool ShouldSerializerankIndex()
        {
            return __pbn__rankIndex != null;
        }

        public void ResetrankIndex() => __pbn__rankIndex = null;

        /// <summary>
        /// Private setter: populate through rankLists.Add. Decoded rows are added to this same
        /// instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"rankList")]
        public List<InfiniteRankInfo> rankLists { get; private set; }
    }
}
