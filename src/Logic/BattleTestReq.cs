/*
 * Contracts for battle tests. BattleTestReq sends a PVE run (a BattlePVEInfo, a frame list, a
 * total step count, a chapter and an activity). BattlePVPTestReq sends a PVP run (frames, player
 * data, a random number and a string key). Each request pairs with a response holding only a code
 * and an optional ExtraMessage. Scalars use nullable backing fields so unset values are left off
 * the wire, and the lists are built in the constructors and only filled, never replaced.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
namespace Logic
{
    //战斗服战斗测试
    [global::ProtoBuf.ProtoContract()]
    public class BattleTestReq
    {
        
        private int? __pbn__Cmd;
        private int? __pbn__totalStep;
        private int? __pbn__chapterId;
        private int? __pbn__activityId;

        public BattleTestReq()
        {
            // frameLists has no public setter, so this is the only place it gets a list. Dropping
            // this leaves it null both for callers using Add and for code iterating a decoded
            // request.
            frameLists = new List<PVEFrameData>();
        }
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
        public int totalStep
        {
            get { return __pbn__totalStep ?? default(int); }
            set { __pbn__totalStep = value; }
        }

        public bool ShouldSerializetotalStep()
        {
            return __pbn__totalStep != null;
        }

        public void ResettotalStep() => __pbn__totalStep = null;


        /// <summary>
        /// No presence flag here: pveInfo stays null unless assigned or received, and a null value
        /// is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public BattlePVEInfo pveInfo { get; set; }

        /// <summary>
        /// The schema name is frameList while the property is frameLists; only tag 4 matters on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"frameList")]
        public List<PVEFrameData> frameLists { get; private set; }
        
        [global::ProtoBuf.ProtoMember(5)]
        public int chapterId
        {
            get { return __pbn__chapterId ?? default(int); }
            set { __pbn__chapterId = value; }
        }

        public bool ShouldSerializechapterId()
        {
            return __pbn__chapterId != null;
        }

        public void ResetchapterId() => __pbn__chapterId = null;
        
        [global::ProtoBuf.ProtoMember(6)]
        public int activityId
        {
            get { return __pbn__activityId ?? default(int); }
            set { __pbn__activityId = value; }
        }

        public bool ShouldSerializeactivityId()
        {
            return __pbn__activityId != null;
        }

        public void ResetactivityId() => __pbn__activityId = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class BattleTestRsp
    {
        
        private int? __pbn__Code;

        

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
        public ExtraMessage extraMessage { get; set; }
    }

    /// <summary>
    /// Reuses PVEFrameData for PVP frames. Tag 3 is an int here but a nested message in
    /// BattleTestReq, so the two request layouts cannot be read as each other.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BattlePVPTestReq
    {
        
        
        private int? __pbn__Cmd;
        private int? __pbn__totalStep;
        private int? __pbn__randomNum;
        private string __pbn__uniqueKey;

        public BattlePVPTestReq()
        {
            // Both lists are created up front, so a request with no frames or players still
            // exposes empty lists.
            frameLists = new List<PVEFrameData>();
            battlePlayers = new List<BattlePlayerData>();
        }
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
        public int totalStep
        {
            get { return __pbn__totalStep ?? default(int); }
            set { __pbn__totalStep = value; }
        }

        public bool ShouldSerializetotalStep()
        {
            return __pbn__totalStep != null;
        }

        public void ResettotalStep() => __pbn__totalStep = null;


        [global::ProtoBuf.ProtoMember(3)]
        public int randomNum
        {
            get { return __pbn__randomNum ?? default(int); }
            set { __pbn__randomNum = value; }
        }

        public bool ShouldSerializerandomNum()
        {
            return __pbn__randomNum != null;
        }

        public void ResetrandomNum() => __pbn__randomNum = null;

        
        [global::ProtoBuf.ProtoMember(4, Name = @"frameList")]
        public List<PVEFrameData> frameLists { get; private set;}
        
        [global::ProtoBuf.ProtoMember(5)]
        public List<BattlePlayerData> battlePlayers { get; private set; }

        
        /// <summary>
        /// As with primaryFlag, an absent key reads as "". Setting it to "" still writes an empty
        /// string because presence is tested against null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueKey
        {
            get { return __pbn__uniqueKey ?? ""; }
            set { __pbn__uniqueKey = value; }
        }

        public bool ShouldSerializeuniqueKey()
        {
            return __pbn__uniqueKey != null;
        }

        public void ResetuniqueKey() => __pbn__uniqueKey = null;
    }

    [global::ProtoBuf.ProtoContract()]
    public class BattlePVPTestRsp
    {
        
        private int? __pbn__Code;

        

        /// <summary>
        /// Same layout as BattleTestRsp: tag 1 is the code and tag 2 is the ExtraMessage.
        /// </summary>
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
        public ExtraMessage extraMessage { get; set; }

    }
}
