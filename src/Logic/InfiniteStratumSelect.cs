/*
 * Request and response for choosing a difficulty stratum. The request sends a command number and
 * selectStratum. The response returns a code, an infiniteScore, an int array relicsLists and a
 * list of CardItemInfo. Scalars follow the nullable-backing pattern, so unset values read as 0 and
 * are not written.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
namespace Logic
{
    //选择难度获取关卡数据
    [global::ProtoBuf.ProtoContract()]
    public class InfiniteStratumSelectReq
    {
        
        private int? __pbn__Cmd;
        private int? __pbn__selectStratum;

        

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


        [global::ProtoBuf.ProtoMember(2)]
        public int selectStratum
        {
            get { return __pbn__selectStratum ?? default(int); }
            set { __pbn__selectStratum = value; }
        }

        public bool ShouldSerializeselectStratum()
        {
            return __pbn__selectStratum != null;
        }

        public void ResetselectStratum() => __pbn__selectStratum = null;
    }

    [global::ProtoBuf.ProtoContract()]
    public class InfiniteStratumSelectRsp
    {
        
        private int? __pbn__Code;
        private int? __pbn__infiniteScore;

        public InfiniteStratumSelectRsp()
        {
            // Only cardLists is created up front. relicsLists is an array with a public setter and
            // no initializer, so it can be null.
            cardLists = new List<CardItemInfo>();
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


        [global::ProtoBuf.ProtoMember(2)]
        public int infiniteScore
        {
            get { return __pbn__infiniteScore ?? default(int); }
            set { __pbn__infiniteScore = value; }
        }

        public bool ShouldSerializeinfiniteScore()
        {
            return __pbn__infiniteScore != null;
        }

        public void ResetinfiniteScore() => __pbn__infiniteScore = null;

        
        /// <summary>
        /// Assign a whole array here. Check for null before reading it, since a new instance leaves
        /// it unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"relicsList")]
        public int[] relicsLists { get; set; }
        
        [global::ProtoBuf.ProtoMember(4, Name = @"cardList")]
        public List<CardItemInfo> cardLists { get; private set; }
    }
}
