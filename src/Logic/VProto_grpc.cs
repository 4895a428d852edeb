/*
 * Declares protobuf-net message contracts in two namespaces: equipment, lock and friend payloads
 * in Logic, and matchmaking, load, start, end and progress payloads in Fight. Each scalar or
 * string member keeps a nullable backing field, so the object records whether a value was ever
 * assigned, not only what the value is. When writing, protobuf-net calls the matching
 * ShouldSerialize method and encodes a tagged field only when it returns true. Reset methods clear
 * that presence. The classes share no state; they only reference each other or outside contract
 * types as nested members and list elements.
 */
#pragma warning disable CS0169
#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable IDE1006

namespace Logic
{
    /// <summary>
    /// Response contract mixing two presence styles: Code, Gold and Diamond use nullable backing
    /// fields with ShouldSerialize/Reset pairs, while extraMessage and attrInfo are plain auto
    /// properties where null means absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class EquipEnchantRsp
    {
        public EquipEnchantRsp() {}
        
        /// <summary>
        /// Null means never assigned or cleared by ResetCode; any assigned value, including 0,
        /// counts as present.
        /// </summary>
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            // Falls back to 0 when unset, so reading Code cannot tell a missing field from an
            // explicit 0; call ShouldSerializeCode to tell them apart.
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        /// <summary>
        /// protobuf-net checks this before writing field 1. A fresh instance writes nothing for
        /// Code, but after Code = 0 it writes tag 1 with value 0.
        /// </summary>
        public bool ShouldSerializeCode() => __pbn__Code != null;
        /// <summary>
        /// Restores the unset state, so the next serialization omits field 1 and the getter reads 0
        /// again.
        /// </summary>
        public void ResetCode() => __pbn__Code = null;
            
            /// <summary>
            /// Has no ShouldSerialize pair; protobuf-net writes nothing for a null reference
            /// member, so leaving this unset omits tag 2.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            public ExtraMessage extraMessage { get; set; }
            
            /// <summary>
            /// Same null-means-absent rule as extraMessage, on tag 3; the getter returns null, not
            /// an empty instance.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3)]
            public AttributeInfo attrInfo { get; set; }
        
        /// <summary>
        /// Same presence pattern as Code, on tag 4; Gold = 0 is written, while an untouched Gold is
        /// not.
        /// </summary>
        private int? __pbn__Gold;
        [global::ProtoBuf.ProtoMember(4, Name=@"gold", IsRequired = false)]
        public int Gold
        {
            get { return __pbn__Gold ?? default(int); }
            set { __pbn__Gold = value; }
        }
        public bool ShouldSerializeGold() => __pbn__Gold != null;
        public void ResetGold() => __pbn__Gold = null;
        
        /// <summary>
        /// Presence-tracked like Gold, on tag 5; the getter yields 0 for both "absent" and
        /// "explicitly zero".
        /// </summary>
        private int? __pbn__Diamond;
        [global::ProtoBuf.ProtoMember(5, Name=@"diamond", IsRequired = false)]
        public int Diamond
        {
            get { return __pbn__Diamond ?? default(int); }
            set { __pbn__Diamond = value; }
        }
        public bool ShouldSerializeDiamond() => __pbn__Diamond != null;
        public void ResetDiamond() => __pbn__Diamond = null;
    }

    /// <summary>
    /// Request carrying one optional int on tag 1 and a repeated string field on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class EquipDecomposeReq
    {
        /// <summary>
        /// Creating the list here makes primaryIdLists non-null from the start, so callers can Add
        /// without a null check; an empty list encodes no tag-2 entries.
        /// </summary>
        public EquipDecomposeReq()
        {
            this.primaryIdLists = new global::System.Collections.Generic.List<string>();
        }
        
        /// <summary>
        /// Presence-tracked int on tag 1: unset writes nothing and reads as 0.
        /// </summary>
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
            /// <summary>
            /// The Name "primaryIdList" differs from the property name; the binary encoding
            /// identifies the field only by tag 2, so the name matters only where protobuf-net uses
            /// member names. Each string in the list becomes its own tag-2 entry.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"primaryIdList")]
            public global::System.Collections.Generic.List<string> primaryIdLists { get; private set; }

    }
    
    /// <summary>
    /// Response with a presence-tracked Code, an optional extraMessage, a repeated item list and a
    /// presence-tracked Gold.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class EquipDecomposeRsp
    {
        /// <summary>
        /// Initializes itemLists so it is non-null after construction; the private setter keeps
        /// outside code from swapping the list, so contents change through Add, Remove or Clear.
        /// </summary>
        public EquipDecomposeRsp()
        {
            this.itemLists = new global::System.Collections.Generic.List<ItemInfo>();
        }
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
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
            /// Declared before Gold but numbered 4 while Gold is 3. Fields are matched by tag
            /// number, not declaration order, so moving declarations is harmless but changing these
            /// numbers breaks agreement with the other side of the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"itemList")]
            public global::System.Collections.Generic.List<ItemInfo> itemLists { get; private set; }
        
        /// <summary>
        /// Presence-tracked like Code; tag 3 here differs from Gold's tag 4 in EquipEnchantRsp,
        /// because each message numbers its fields independently.
        /// </summary>
        private int? __pbn__Gold;
        [global::ProtoBuf.ProtoMember(3, Name=@"gold", IsRequired = false)]
        public int Gold
        {
            get { return __pbn__Gold ?? default(int); }
            set { __pbn__Gold = value; }
        }
        public bool ShouldSerializeGold() => __pbn__Gold != null;
        public void ResetGold() => __pbn__Gold = null;
    }
    
    /// <summary>
    /// Request with an optional int, an optional bool and an optional string, each with its own
    /// presence flag.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class EquipLockReq
    {
        public EquipLockReq() {}
        
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
        
        /// <summary>
        /// A nullable bool lets an explicit false be sent. For example, isLock = false makes
        /// ShouldSerializeisLock return true and writes tag 2 as false, while an untouched instance
        /// writes no tag 2 and the getter still reads false.
        /// </summary>
        private bool? __pbn__isLock;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool isLock
        {
            get { return __pbn__isLock ?? default(bool); }
            set { __pbn__isLock = value; }
        }
        public bool ShouldSerializeisLock() => __pbn__isLock != null;
        public void ResetisLock() => __pbn__isLock = null;
        
        /// <summary>
        /// Null marks the string as unset and the getter substitutes "". Assigning "" explicitly
        /// makes ShouldSerializeprimaryId true, so an empty string is written on tag 3.
        /// </summary>
        private string __pbn__primaryId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string primaryId
        {
            get { return __pbn__primaryId ?? ""; }
            set { __pbn__primaryId = value; }
        }
        /// <summary>
        /// Assigning null through the setter has the same effect as ResetprimaryId: both leave the
        /// field unwritten.
        /// </summary>
        public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
        public void ResetprimaryId() => __pbn__primaryId = null;
    }
    
    /// <summary>
    /// Response holding only a presence-tracked Code and an optional extraMessage on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class EquipLockRsp
    {
        public EquipLockRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
            
            [global::ProtoBuf.ProtoMember(2)]
            public ExtraMessage extraMessage { get; set; }
    }
    
}

namespace Fight    
{
    /// <summary>
    /// Contract with no members; it encodes to an empty payload, so only the message type tells the
    /// receiver anything.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FightHeartBeatReq
    {
        public FightHeartBeatReq() {}
    }

    /// <summary>
    /// Request with two optional strings on tags 1 and 2; each is written only when assigned, and
    /// reads back as "" when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class LockStepShakeReq
    {
        public LockStepShakeReq() {}
        
        private string __pbn__Token;
        [global::ProtoBuf.ProtoMember(1, Name=@"token", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Token
        {
            get { return __pbn__Token ?? ""; }
            set { __pbn__Token = value; }
        }
        public bool ShouldSerializeToken() => __pbn__Token != null;
        public void ResetToken() => __pbn__Token = null;
        
        /// <summary>
        /// Independent of Token: setting one string and not the other writes only the one that was
        /// assigned.
        /// </summary>
        private string __pbn__Version;
        [global::ProtoBuf.ProtoMember(2, Name=@"version", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Version
        {
            get { return __pbn__Version ?? ""; }
            set { __pbn__Version = value; }
        }
        public bool ShouldSerializeVersion() => __pbn__Version != null;
        public void ResetVersion() => __pbn__Version = null;
    }

    /// <summary>
    /// Carries only a presence-tracked Code on tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class LockStepShakeRsp
    {
        public LockStepShakeRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }

    /// <summary>
    /// Request with four optional members on tags 1 to 4, mixing ints and strings; none is
    /// validated or ranged here.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FightMatchReq
    {
        public FightMatchReq() {}
        
        private int? __pbn__fightType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int fightType
        {
            get { return __pbn__fightType ?? default(int); }
            set { __pbn__fightType = value; }
        }
        public bool ShouldSerializefightType() => __pbn__fightType != null;
        public void ResetfightType() => __pbn__fightType = null;
        
        /// <summary>
        /// uniqueKey sits on tag 2 here but on tag 1 in ClientLoadCompleteReq, FightEndReq and
        /// SendMatchProgressReq, so the same property name does not imply the same tag across
        /// messages.
        /// </summary>
        private string __pbn__uniqueKey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueKey
        {
            get { return __pbn__uniqueKey ?? ""; }
            set { __pbn__uniqueKey = value; }
        }
        public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
        public void ResetuniqueKey() => __pbn__uniqueKey = null;
        
        private string __pbn__activityId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string activityId
        {
            get { return __pbn__activityId ?? ""; }
            set { __pbn__activityId = value; }
        }
        public bool ShouldSerializeactivityId() => __pbn__activityId != null;
        public void ResetactivityId() => __pbn__activityId = null;
        
        /// <summary>
        /// Presence-tracked int on tag 4; an unset chapterId reads as 0, the same as an explicit 0.
        /// </summary>
        private int? __pbn__chapterId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int chapterId
        {
            get { return __pbn__chapterId ?? default(int); }
            set { __pbn__chapterId = value; }
        }
        public bool ShouldSerializechapterId() => __pbn__chapterId != null;
        public void ResetchapterId() => __pbn__chapterId = null;
    }

    /// <summary>
    /// Carries only a presence-tracked Code on tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FightMatchRsp
    {
        public FightMatchRsp() {}
        
        private int? __pbn__Code;
        /// <summary>
        /// DefaultValue records 0 as the member default, which matches what the getter returns when
        /// the backing field is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }

    /// <summary>
    /// Response pairing a Code with two repeated fields whose element types are referenced from the
    /// Logic namespace, plus an int on tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BroadFightMatchInfoRsp
    {
        /// <summary>
        /// Both lists are created up front so neither is null after construction; with private
        /// setters, contents change through the list rather than by replacement.
        /// </summary>
        public BroadFightMatchInfoRsp()
        {
            this.battlePlayers = new global::System.Collections.Generic.List<global::Logic.BattlePlayerData>();
            this.monsterInfoLists = new global::System.Collections.Generic.List<global::Logic.MonsterInfo>();
        }
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
            /// <summary>
            /// Tag 2 with no explicit Name; each element is written as its own tag-2 entry, and an
            /// empty list writes none.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            public global::System.Collections.Generic.List<global::Logic.BattlePlayerData> battlePlayers { get; private set; }
        
        /// <summary>
        /// Presence-tracked int on tag 3, between the two repeated fields; when unset it reads 0
        /// and is not written.
        /// </summary>
        private int? __pbn__randomNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int randomNum
        {
            get { return __pbn__randomNum ?? default(int); }
            set { __pbn__randomNum = value; }
        }
        public bool ShouldSerializerandomNum() => __pbn__randomNum != null;
        public void ResetrandomNum() => __pbn__randomNum = null;
            /// <summary>
            /// Name "monsterInfoList" differs from the property name; the binary form matches on
            /// tag 4 only.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"monsterInfoList")]
            public global::System.Collections.Generic.List<global::Logic.MonsterInfo> monsterInfoLists { get; private set; }

    }

    /// <summary>
    /// Holds the same two members as FightMatchReq's first two, but with tags swapped: uniqueKey is
    /// 1 and fightType is 2. Copying values between these messages must go through the properties,
    /// not raw tag numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ClientLoadCompleteReq
    {
        public ClientLoadCompleteReq() {}
        
        private string __pbn__uniqueKey;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueKey
        {
            get { return __pbn__uniqueKey ?? ""; }
            set { __pbn__uniqueKey = value; }
        }
        public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
        public void ResetuniqueKey() => __pbn__uniqueKey = null;
        
        /// <summary>
        /// Presence-tracked int on tag 2; unset reads as 0.
        /// </summary>
        private int? __pbn__fightType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int fightType
        {
            get { return __pbn__fightType ?? default(int); }
            set { __pbn__fightType = value; }
        }
        public bool ShouldSerializefightType() => __pbn__fightType != null;
        public void ResetfightType() => __pbn__fightType = null;
    }

    /// <summary>
    /// Carries only a presence-tracked Code on tag 1, with DefaultValue 0 matching the getter's
    /// fallback.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ClientLoadCompleteRsp
    {
        public ClientLoadCompleteRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }
    
    /// <summary>
    /// Carries only a presence-tracked Code on tag 1; unlike several sibling responses it has no
    /// DefaultValue attribute, but its getter also falls back to 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FightStartRsp
    {
        public FightStartRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }
    
    /// <summary>
    /// Same member layout and tag numbers as ClientLoadCompleteReq: uniqueKey on tag 1 and
    /// fightType on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FightEndReq
    {
        public FightEndReq() {}
        
        private string __pbn__uniqueKey;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueKey
        {
            get { return __pbn__uniqueKey ?? ""; }
            set { __pbn__uniqueKey = value; }
        }
        public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
        public void ResetuniqueKey() => __pbn__uniqueKey = null;
        
        private int? __pbn__fightType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int fightType
        {
            get { return __pbn__fightType ?? default(int); }
            set { __pbn__fightType = value; }
        }
        public bool ShouldSerializefightType() => __pbn__fightType != null;
        public void ResetfightType() => __pbn__fightType = null;
    }

    /// <summary>
    /// Carries only a presence-tracked Code on tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FightEndRsp
    {
        public FightEndRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }

    /// <summary>
    /// Request whose Result field is a string on tag 3, not a number; it reads "" when unset and is
    /// written only if assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class InsidePvpResultGetReq
    {
        public InsidePvpResultGetReq() {}
        
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
        
        private string __pbn__uniqueKey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueKey
        {
            get { return __pbn__uniqueKey ?? ""; }
            set { __pbn__uniqueKey = value; }
        }
        public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
        public void ResetuniqueKey() => __pbn__uniqueKey = null;
        
        private string __pbn__Result;
        [global::ProtoBuf.ProtoMember(3, Name=@"result", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Result
        {
            get { return __pbn__Result ?? ""; }
            set { __pbn__Result = value; }
        }
        public bool ShouldSerializeResult() => __pbn__Result != null;
        public void ResetResult() => __pbn__Result = null;
    }

    /// <summary>
    /// Carries only a presence-tracked Code on tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class InsidePvpResultGetRsp
    {
        public InsidePvpResultGetRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }

    /// <summary>
    /// Request pairing a string key on tag 1 with an int Progress on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SendMatchProgressReq
    {
        public SendMatchProgressReq() {}
        
        private string __pbn__uniqueKey;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueKey
        {
            get { return __pbn__uniqueKey ?? ""; }
            set { __pbn__uniqueKey = value; }
        }
        public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
        public void ResetuniqueKey() => __pbn__uniqueKey = null;
        
        /// <summary>
        /// No range is enforced: any int, including negatives, is stored and written once assigned.
        /// </summary>
        private int? __pbn__Progress;
        [global::ProtoBuf.ProtoMember(2, Name=@"progress", IsRequired = false)]
        public int Progress
        {
            get { return __pbn__Progress ?? default(int); }
            set { __pbn__Progress = value; }
        }
        public bool ShouldSerializeProgress() => __pbn__Progress != null;
        public void ResetProgress() => __pbn__Progress = null;
    }

    /// <summary>
    /// Carries only a presence-tracked Code on tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SendMatchProgressRsp
    {
        public SendMatchProgressRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
    }

    /// <summary>
    /// Same shape as SendMatchProgressReq but keyed by roleId instead of uniqueKey; both fields are
    /// optional and omitted when unset.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BroadMatchProgressRsp
    {
        public BroadMatchProgressRsp() {}
        
        private string __pbn__roleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roleId
        {
            get { return __pbn__roleId ?? ""; }
            set { __pbn__roleId = value; }
        }
        public bool ShouldSerializeroleId() => __pbn__roleId != null;
        public void ResetroleId() => __pbn__roleId = null;
        
        private int? __pbn__Progress;
        [global::ProtoBuf.ProtoMember(2, Name=@"progress", IsRequired = false)]
        public int Progress
        {
            get { return __pbn__Progress ?? default(int); }
            set { __pbn__Progress = value; }
        }
        public bool ShouldSerializeProgress() => __pbn__Progress != null;
        public void ResetProgress() => __pbn__Progress = null;
    }

}
namespace Logic
{
    /// <summary>
    /// Request with an optional int on tag 1 and an optional string keyword on tag 2; an explicitly
    /// empty keyword is still written.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FriendSearchReq
    {
        public FriendSearchReq() {}
        
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
        
        private string __pbn__Keyword;
        [global::ProtoBuf.ProtoMember(2, Name=@"keyword", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Keyword
        {
            get { return __pbn__Keyword ?? ""; }
            set { __pbn__Keyword = value; }
        }
        public bool ShouldSerializeKeyword() => __pbn__Keyword != null;
        public void ResetKeyword() => __pbn__Keyword = null;
    }
    
    /// <summary>
    /// Response with Code, an optional extraMessage and a repeated list of role entries on tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FriendSearchRsp
    {
        /// <summary>
        /// friendLists is created here, so an empty result is an empty list rather than null.
        /// </summary>
        public FriendSearchRsp()
        {
            this.friendLists = new global::System.Collections.Generic.List<RoleInfo>();
        }
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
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
            /// Name "friendList" differs from the property name; the binary form uses tag 3 and one
            /// entry per element.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"friendList")]
            public global::System.Collections.Generic.List<RoleInfo> friendLists { get; private set; }

    }
    
    /// <summary>
    /// Request with an optional int on tag 1 and an optional string Content on tag 2; Content has
    /// no length check here.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class DriftBottleSendReq
    {
        public DriftBottleSendReq() {}
        
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
        
        private string __pbn__Content;
        [global::ProtoBuf.ProtoMember(2, Name=@"content", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Content
        {
            get { return __pbn__Content ?? ""; }
            set { __pbn__Content = value; }
        }
        public bool ShouldSerializeContent() => __pbn__Content != null;
        public void ResetContent() => __pbn__Content = null;
    }
    
    /// <summary>
    /// Response holding a presence-tracked Code and an optional extraMessage on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class DriftBottleSendRsp
    {
        public DriftBottleSendRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
            
            [global::ProtoBuf.ProtoMember(2)]
            public ExtraMessage extraMessage { get; set; }
    }
    
    /// <summary>
    /// Nested payload pairing an int on tag 1 with a string on tag 2; both are presence-tracked and
    /// read as 0 or "" when unset.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ChatContent
    {
        public ChatContent() {}
        
        private int? __pbn__arriveTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int arriveTime
        {
            get { return __pbn__arriveTime ?? default(int); }
            set { __pbn__arriveTime = value; }
        }
        public bool ShouldSerializearriveTime() => __pbn__arriveTime != null;
        public void ResetarriveTime() => __pbn__arriveTime = null;
        
        private string __pbn__Message;
        [global::ProtoBuf.ProtoMember(2, Name=@"message", IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Message
        {
            get { return __pbn__Message ?? ""; }
            set { __pbn__Message = value; }
        }
        public bool ShouldSerializeMessage() => __pbn__Message != null;
        public void ResetMessage() => __pbn__Message = null;
    }
    
    /// <summary>
    /// Three optional strings on tags 1 to 3 plus a nested ChatContent on tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class DriftBottleInfo
    {
        public DriftBottleInfo() {}
        
        private string __pbn__roleName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roleName
        {
            get { return __pbn__roleName ?? ""; }
            set { __pbn__roleName = value; }
        }
        public bool ShouldSerializeroleName() => __pbn__roleName != null;
        public void ResetroleName() => __pbn__roleName = null;
        
        private string __pbn__roleAvatar;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roleAvatar
        {
            get { return __pbn__roleAvatar ?? ""; }
            set { __pbn__roleAvatar = value; }
        }
        public bool ShouldSerializeroleAvatar() => __pbn__roleAvatar != null;
        public void ResetroleAvatar() => __pbn__roleAvatar = null;
        
        private string __pbn__bottleId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bottleId
        {
            get { return __pbn__bottleId ?? ""; }
            set { __pbn__bottleId = value; }
        }
        public bool ShouldSerializebottleId() => __pbn__bottleId != null;
        public void ResetbottleId() => __pbn__bottleId = null;
        
        /// <summary>
        /// Unlike the scalars, this member has no ShouldSerialize or Reset pair and no fallback:
        /// the getter returns null when nothing was assigned, and protobuf-net omits tag 4 for
        /// null, so readers must null-check before using it.
        /// </summary>
        private ChatContent __pbn__chatContent;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public ChatContent chatContent
        {
            get { return __pbn__chatContent; }
            set { __pbn__chatContent = value; }
        }
    }
    
    /// <summary>
    /// Request with an optional int on tag 1 and an optional string role id on tag 2; an unset id
    /// reads as "" and is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FriendDeleteReq
    {
        public FriendDeleteReq() {}
        
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd", IsRequired = false)]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
        
        private string __pbn__friendRoleId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        [global::System.ComponentModel.DefaultValue("")]
        public string friendRoleId
        {
            get { return __pbn__friendRoleId ?? ""; }
            set { __pbn__friendRoleId = value; }
        }
        public bool ShouldSerializefriendRoleId() => __pbn__friendRoleId != null;
        public void ResetfriendRoleId() => __pbn__friendRoleId = null;
    }
    
    /// <summary>
    /// Response holding a presence-tracked Code on tag 1 and an optional extraMessage on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FriendDeleteRsp
    {
        public FriendDeleteRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;
            
            [global::ProtoBuf.ProtoMember(2)]
            public ExtraMessage extraMessage { get; set; }
    }
}

#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS0612
#pragma warning restore IDE1006
