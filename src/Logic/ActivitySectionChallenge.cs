/*
 * Defines protobuf-net message contracts for an activity section challenge: a response carrying
 * ActivityChallengeInfo (battle type, scene, random seed, chapter, activity, a player and a
 * monster list), a result request carrying recorded frames and the outcome, and a result response
 * with code, gold, items, soldiers and challenge count. Each scalar is stored in a nullable
 * backing field so the type can tell "never set" apart from "set to the default". The public
 * getter hides that by returning 0, false or "". The ShouldSerialize method tells protobuf-net
 * whether to write the field, and the Reset method returns it to the unset state. Collections are
 * created in constructors and have private setters, so callers fill them rather than replace them.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
namespace Logic
{
    //活动副本挑战
    [global::ProtoBuf.ProtoContract()]
    public class ActivityChallengeInfo
    {
        
        /// <summary>
        /// Null means the field was never assigned or was reset. The public properties read through
        /// these fields with a fallback default.
        /// </summary>
        private int? __pbn__battleType;
        private int? __pbn__sceneID;
        private int? __pbn__randomSeed;
        private string __pbn__primaryFlag;
        private int? __pbn__chapterId;
        private int? __pbn__activityId;
        

        public ActivityChallengeInfo()
        {
            // Created here because the setter is private. Without this, Add on a new instance
            // would throw, and protobuf-net fills this same list when decoding.
            monsterInfoLists = new List<MonsterInfo>();
        }

        
        /// <summary>
        /// The ProtoMember number is the field tag on the wire and peers match fields by it.
        /// Changing or reusing a tag breaks compatibility with the other side, while renaming the
        /// property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public int battleType
        {
            get { return __pbn__battleType ?? default(int); }
            set { __pbn__battleType = value; }
        }

        /// <summary>
        /// protobuf-net calls ShouldSerialize plus the property name before writing, and false
        /// omits the field. Example: after battleType = 0 this returns true and 0 is written, while
        /// a fresh instance returns false and writes nothing, though both read back 0.
        /// </summary>
        public bool ShouldSerializebattleType()
        {
            return __pbn__battleType != null;
        }

        /// <summary>
        /// Clears presence so the next serialization omits the field; the getter then reports 0.
        /// </summary>
        public void ResetbattleType() => __pbn__battleType = null;

        
        [global::ProtoBuf.ProtoMember(2)]
        public int sceneID
        {
            get { return __pbn__sceneID ?? default(int); }
            set { __pbn__sceneID = value; }
        }

        public bool ShouldSerializesceneID()
        {
            return __pbn__sceneID != null;
        }

        public void ResetsceneID() => __pbn__sceneID = null;

        
        [global::ProtoBuf.ProtoMember(3)]
        public int randomSeed
        {
            get { return __pbn__randomSeed ?? default(int); }
            set { __pbn__randomSeed = value; }
        }

        public bool ShouldSerializerandomSeed()
        {
            return __pbn__randomSeed != null;
        }

        public void ResetrandomSeed() => __pbn__randomSeed = null;

        
        /// <summary>
        /// DefaultValue("") matches the getter fallback. ShouldSerializeprimaryFlag tests for null,
        /// not for emptiness, so assigning "" still puts an empty string on the wire, and assigning
        /// null is the same as ResetprimaryFlag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValue("")]
        public string primaryFlag
        {
            get { return __pbn__primaryFlag ?? ""; }
            set { __pbn__primaryFlag = value; }
        }

        public bool ShouldSerializeprimaryFlag()
        {
            return __pbn__primaryFlag != null;
        }

        public void ResetprimaryFlag() => __pbn__primaryFlag = null;

        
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

        

        /// <summary>
        /// Name only sets the schema field name; the wire uses tag 7. Player has no initializer, so
        /// it is null unless assigned or present in the received message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"player")]
        public PVEPlayerInfo Player { get; set; }
        
        /// <summary>
        /// The schema name monsterInfoList differs from the property name; only tag 8 matters on
        /// the wire. protobuf-net adds decoded items to this existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"monsterInfoList")]
        public List<MonsterInfo> monsterInfoLists { get; private set; }
    }

    [global::ProtoBuf.ProtoContract()]
    public class ActivitySectionChallengeRsp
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

        

        /// <summary>
        /// Reference-typed members have no presence field or ShouldSerialize method: null means
        /// absent, and a null reference is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }

        
        [global::ProtoBuf.ProtoMember(3)]
        public ActivityChallengeInfo pveInfo { get; set; }
    }

    [global::ProtoBuf.ProtoContract()]
    public class ActivitySectionChallengeResultReq
    {
        
        
        private int? __pbn__Cmd;
        private int? __pbn__activityId;
        private int? __pbn__totalStep;
        /// <summary>
        /// bool? lets an explicit false be told apart from "not sent", even though both read back
        /// as false through Winner.
        /// </summary>
        private bool? __pbn__Winner;

        public ActivitySectionChallengeResultReq()
        {
            // Allocated so frameLists is never null; senders append frames with frameLists.Add.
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
        
        [global::ProtoBuf.ProtoMember(3, Name = @"frameList")]
        public List<PVEFrameData> frameLists { get; private set;}

        
        [global::ProtoBuf.ProtoMember(4)]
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

        
        [global::ProtoBuf.ProtoMember(5, Name = @"winner")]
        public bool Winner
        {
            get { return __pbn__Winner ?? default(bool); }
            set { __pbn__Winner = value; }
        }

        /// <summary>
        /// Example: after Winner = false this returns true and false is written; after ResetWinner
        /// nothing is written, and a reader using this class still sees false.
        /// </summary>
        public bool ShouldSerializeWinner()
        {
            return __pbn__Winner != null;
        }

        public void ResetWinner() => __pbn__Winner = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class ActivitySectionChallengeResultRsp
    {
        
        private int? __pbn__Code;
        private int? __pbn__Gold;
        private bool? __pbn__Winner;
        private int? __pbn__challengeTimes;
        /// <summary>
        /// Both lists exist before any data arrives, so a result with no items or soldiers exposes
        /// empty lists, not null.
        /// </summary>
        public ActivitySectionChallengeResultRsp()
        {
            itemLists = new List<ItemInfo>();
            soldierLists = new List<Soldier>();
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
        public ExtraMessage extraMessage { get; set; }

        
        [global::ProtoBuf.ProtoMember(3, Name = @"gold")]
        public int Gold
        {
            get { return __pbn__Gold ?? default(int); }
            set { __pbn__Gold = value; }
        }

        public bool ShouldSerializeGold()
        {
            return __pbn__Gold != null;
        }

        public void ResetGold() => __pbn__Gold = null;

        
        [global::ProtoBuf.ProtoMember(4, Name = @"winner")]
        public bool Winner
        {
            get { return __pbn__Winner ?? default(bool); }
            set { __pbn__Winner = value; }
        }

        public bool ShouldSerializeWinner()
        {
            return __pbn__Winner != null;
        }

        public void ResetWinner() => __pbn__Winner = null;

        
        [global::ProtoBuf.ProtoMember(5, Name = @"itemList")]
        public List<ItemInfo> itemLists { get; private set; }
        
        [global::ProtoBuf.ProtoMember(6, Name = @"soldierList")]
        public List<Soldier> soldierLists { get; private set; }
        
        [global::ProtoBuf.ProtoMember(7)]
        public int challengeTimes
        {
            get { return __pbn__challengeTimes ?? default(int); }
            set { __pbn__challengeTimes = value; }
        }

        public bool ShouldSerializechallengeTimes()
        {
            return __pbn__challengeTimes != null;
        }

        public void ResetchallengeTimes() => __pbn__challengeTimes = null;

        /// <summary>
        /// Nested message that is null unless assigned or received; code reading it must allow for
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public RoleUpgradeData roleUpgradeData { get; set; }
    }
}
