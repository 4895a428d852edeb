/*
 * Declares protobuf-net message contracts for request and response pairs covering section events,
 * battle events, section retreat, drama event options and lineup saving. Each request carries Cmd
 * as field 1. Each response carries Code as field 1 and an ExtraMessage as field 2, followed by
 * its own payload. Scalar fields keep a nullable backing field, so an unset value reads as 0 or an
 * empty string but is left off the wire, and ShouldSerializeX and ResetX let protobuf-net and
 * callers test or clear that presence. Responses nest further contracts: BattleEventRsp carries
 * BattlePVEInfo, which holds PVEPlayerInfo, whose actors each hold an equipment list.
 */
namespace Logic
{
    /// <summary>
    /// Marks the class for protobuf-net, so only members tagged with ProtoMemberAttribute are read
    /// or written, keyed by their field numbers. Renaming a property keeps the wire format, but
    /// changing a number breaks compatibility with data already encoded.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SectionEventGetReq
    {
        /// <summary>
        /// Null means the field was never set or was cleared by ResetCmd. This is how presence is
        /// tracked, because the public int alone cannot tell 0 apart from absent.
        /// </summary>
        private int? __pbn__Cmd;

        /// <summary>
        /// Field number 1 is what goes on the wire; Name only supplies the schema name "cmd" and
        /// does not change the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cmd")]
        public int Cmd
        {
            // An unset field reads as 0, so a caller that needs to know whether the sender
            // supplied the value must ask ShouldSerializeCmd instead.
            get { return __pbn__Cmd ?? default(int); }
            // Any assignment, including 0, marks the field present, so it will be serialized.
            set { __pbn__Cmd = value; }
        }

        /// <summary>
        /// protobuf-net finds this method by naming convention and calls it before writing field 1;
        /// returning false omits the field. For example, a new request given Cmd = 0 writes the
        /// field, while a fresh request with no assignment writes nothing for it.
        /// </summary>
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        /// <summary>
        /// Returns the field to absent, so the getter yields 0 again and the next serialization
        /// skips it.
        /// </summary>
        public void ResetCmd() => __pbn__Cmd = null;

        private int? __pbn__Section;

        /// <summary>
        /// Section is field 2 and Chapter is field 3. Both read 0 when unset, so a request that
        /// never assigns them sends neither.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"section")]
        public int Section
        {
            get { return __pbn__Section ?? default(int); }
            set { __pbn__Section = value; }
        }

        public bool ShouldSerializeSection() => __pbn__Section != null;
        public void ResetSection() => __pbn__Section = null;

        private int? __pbn__Chapter;

        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"chapter")]
        public int Chapter
        {
            get { return __pbn__Chapter ?? default(int); }
            set { __pbn__Chapter = value; }
        }

        public bool ShouldSerializeChapter() => __pbn__Chapter != null;
        public void ResetChapter() => __pbn__Chapter = null;

        private int? __pbn__sectionType;

        /// <summary>
        /// With no Name given, the property name sectionType serves as the field's name; the wire
        /// still uses only the number 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public int sectionType
        {
            get { return __pbn__sectionType ?? default(int); }
            set { __pbn__sectionType = value; }
        }

        /// <summary>
        /// The lower-case s in the method name matches the property name exactly, which is what
        /// protobuf-net's naming convention looks for.
        /// </summary>
        public bool ShouldSerializesectionType() => __pbn__sectionType != null;
        public void ResetsectionType() => __pbn__sectionType = null;

    }


    /// <summary>
    /// Response shape is Code, then two nested messages that stay null unless they are assigned or
    /// arrive in the incoming data.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SectionEventGetRsp
    {
        private int? __pbn__Code;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }

        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;

        /// <summary>
        /// Message-typed members have no nullable backing field or ShouldSerialize method; a null
        /// reference is simply not written, and on reading it stays null when field 2 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ExtraMessage extraMessage { get; set; }

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public SectionProgress sectionProgress { get; set; }

    }

    /// <summary>
    /// Request with only a command and a slot number, both optional ints that read 0 when unset.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class BattleEventReq
    {
        private int? __pbn__Cmd;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }

        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;

        private int? __pbn__slotId;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public int slotId
        {
            get { return __pbn__slotId ?? default(int); }
            set { __pbn__slotId = value; }
        }

        public bool ShouldSerializeslotId() => __pbn__slotId != null;
        public void ResetslotId() => __pbn__slotId = null;
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class PVEActorInfo
    {
        /// <summary>
        /// Creates equipLists up front, so reading code never sees null and deserialization has a
        /// list to hold field-13 entries. The private setter keeps callers from replacing it; they
        /// add to it instead.
        /// </summary>
        public PVEActorInfo() => this.equipLists = new global::System.Collections.Generic.List<EquipInfo>();
        private int? __pbn__Camp;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"camp")]
        public int Camp
        {
            get { return __pbn__Camp ?? default(int); }
            set { __pbn__Camp = value; }
        }

        public bool ShouldSerializeCamp() => __pbn__Camp != null;
        public void ResetCamp() => __pbn__Camp = null;

        private int? __pbn__Seat;

        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"seat")]
        public int Seat
        {
            get { return __pbn__Seat ?? default(int); }
            set { __pbn__Seat = value; }
        }

        public bool ShouldSerializeSeat() => __pbn__Seat != null;
        public void ResetSeat() => __pbn__Seat = null;

        private int? __pbn__Dir;

        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"dir")]
        public int Dir
        {
            get { return __pbn__Dir ?? default(int); }
            set { __pbn__Dir = value; }
        }

        public bool ShouldSerializeDir() => __pbn__Dir != null;
        public void ResetDir() => __pbn__Dir = null;

        private int? __pbn__entityType;

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public int entityType
        {
            get { return __pbn__entityType ?? default(int); }
            set { __pbn__entityType = value; }
        }

        public bool ShouldSerializeentityType() => __pbn__entityType != null;
        public void ResetentityType() => __pbn__entityType = null;

        private int? __pbn__tableID;

        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public int tableID
        {
            get { return __pbn__tableID ?? default(int); }
            set { __pbn__tableID = value; }
        }

        public bool ShouldSerializetableID() => __pbn__tableID != null;
        public void ResettableID() => __pbn__tableID = null;

        private int? __pbn__Level;

        [global::ProtoBuf.ProtoMemberAttribute(6, Name = @"level")]
        public int Level
        {
            get { return __pbn__Level ?? default(int); }
            set { __pbn__Level = value; }
        }

        public bool ShouldSerializeLevel() => __pbn__Level != null;
        public void ResetLevel() => __pbn__Level = null;

        private int? __pbn__hpPercent;

        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public int hpPercent
        {
            get { return __pbn__hpPercent ?? default(int); }
            set { __pbn__hpPercent = value; }
        }

        public bool ShouldSerializehpPercent() => __pbn__hpPercent != null;
        public void ResethpPercent() => __pbn__hpPercent = null;

        private int? __pbn__hpPercentFloat;

        [global::ProtoBuf.ProtoMemberAttribute(8)]
        public int hpPercentFloat
        {
            get { return __pbn__hpPercentFloat ?? default(int); }
            set { __pbn__hpPercentFloat = value; }
        }

        public bool ShouldSerializehpPercentFloat() => __pbn__hpPercentFloat != null;
        public void ResethpPercentFloat() => __pbn__hpPercentFloat = null;

        /// <summary>
        /// posX, posY and posZ are separate fields 9 to 11, each present or absent on its own, so a
        /// position can arrive with only some coordinates set while the missing ones read as 0.
        /// </summary>
        private int? __pbn__posX;

        [global::ProtoBuf.ProtoMemberAttribute(9)]
        public int posX
        {
            get { return __pbn__posX ?? default(int); }
            set { __pbn__posX = value; }
        }

        public bool ShouldSerializeposX() => __pbn__posX != null;
        public void ResetposX() => __pbn__posX = null;

        private int? __pbn__posY;

        [global::ProtoBuf.ProtoMemberAttribute(10)]
        public int posY
        {
            get { return __pbn__posY ?? default(int); }
            set { __pbn__posY = value; }
        }

        public bool ShouldSerializeposY() => __pbn__posY != null;
        public void ResetposY() => __pbn__posY = null;

        private int? __pbn__posZ;

        [global::ProtoBuf.ProtoMemberAttribute(11)]
        public int posZ
        {
            get { return __pbn__posZ ?? default(int); }
            set { __pbn__posZ = value; }
        }

        public bool ShouldSerializeposZ() => __pbn__posZ != null;
        public void ResetposZ() => __pbn__posZ = null;

        private int? __pbn__Power;

        [global::ProtoBuf.ProtoMemberAttribute(12, Name = @"power")]
        public int Power
        {
            get { return __pbn__Power ?? default(int); }
            set { __pbn__Power = value; }
        }

        public bool ShouldSerializePower() => __pbn__Power != null;
        public void ResetPower() => __pbn__Power = null;

        /// <summary>
        /// Repeated field 13: each EquipInfo in the list becomes one entry, written in list order.
        /// The C# name equipLists differs from the schema name equipList; only the number 13
        /// matters on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, Name = @"equipList")]
        public global::System.Collections.Generic.List<EquipInfo> equipLists { get; private set; }

    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class PVEPlayerInfo
    {
        /// <summary>
        /// Both lists are created here, so Actors and cardPools are empty rather than null even
        /// when the message carries no entries.
        /// </summary>
        public PVEPlayerInfo()
        {
            this.Actors = new global::System.Collections.Generic.List<PVEActorInfo>();
            this.cardPools = new global::System.Collections.Generic.List<CardItemInfo>();
        }

        /// <summary>
        /// Repeated field 1: each PVEActorInfo is written as its own nested entry.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"actors")]
        public global::System.Collections.Generic.List<PVEActorInfo> Actors { get; private set; }

        /// <summary>
        /// Arrays are not created in the constructor, so remainPropLists stays null until it is
        /// assigned or entries arrive; check for null before indexing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"remainPropList")]
        public int[] remainPropLists { get; set; }

        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"cardPool")]
        public global::System.Collections.Generic.List<CardItemInfo> cardPools { get; private set; }
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class BattlePVEInfo
    {
        /// <summary>
        /// Pre-creates monsterInfoLists, so it reads as empty rather than null when no monsters are
        /// sent.
        /// </summary>
        public BattlePVEInfo() => this.monsterInfoLists = new global::System.Collections.Generic.List<MonsterInfo>();
        private int? __pbn__battleType;

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public int battleType
        {
            get { return __pbn__battleType ?? default(int); }
            set { __pbn__battleType = value; }
        }

        public bool ShouldSerializebattleType() => __pbn__battleType != null;
        public void ResetbattleType() => __pbn__battleType = null;

        private int? __pbn__sceneID;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public int sceneID
        {
            get { return __pbn__sceneID ?? default(int); }
            set { __pbn__sceneID = value; }
        }

        public bool ShouldSerializesceneID() => __pbn__sceneID != null;
        public void ResetsceneID() => __pbn__sceneID = null;

        /// <summary>
        /// An unset seed reads as 0, and only ShouldSerializerandomSeed tells it apart from a seed
        /// that was explicitly set to 0.
        /// </summary>
        private int? __pbn__randomSeed;

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public int randomSeed
        {
            get { return __pbn__randomSeed ?? default(int); }
            set { __pbn__randomSeed = value; }
        }

        public bool ShouldSerializerandomSeed() => __pbn__randomSeed != null;
        public void ResetrandomSeed() => __pbn__randomSeed = null;

        private string __pbn__primaryFlag;

        /// <summary>
        /// Field 4 is the only string field among these contracts, and it follows the same presence
        /// pattern as the ints.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        [global::System.ComponentModel.DefaultValue("")]
        public string primaryFlag
        {
            // An unset value reads as an empty string, matching the DefaultValue attribute.
            // Because ShouldSerializeprimaryFlag checks for null, an explicitly assigned "" is
            // still written while an unassigned one is not, and assigning null has the same effect
            // as ResetprimaryFlag.
            get { return __pbn__primaryFlag ?? string.Empty; }
            set { __pbn__primaryFlag = value; }
        }

        public bool ShouldSerializeprimaryFlag() => __pbn__primaryFlag != null;
        public void ResetprimaryFlag() => __pbn__primaryFlag = null;


        /// <summary>
        /// Nested player message; it is null unless assigned or received.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"player")]
        public PVEPlayerInfo Player { get; set; }

        [global::ProtoBuf.ProtoMemberAttribute(6, Name = @"monsterInfoList")]
        public global::System.Collections.Generic.List<MonsterInfo> monsterInfoLists { get; private set; }

    }

    /// <summary>
    /// Adds Skip and the nested pveInfo after the shared Code and extraMessage pair.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class BattleEventRsp
    {
        private int? __pbn__Code;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }

        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ExtraMessage extraMessage { get; set; }

        /// <summary>
        /// Like Code, Skip is an optional int, so a response that never sets it reads 0.
        /// </summary>
        private int? __pbn__Skip;

        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"skip")]
        public int Skip
        {
            get { return __pbn__Skip ?? default(int); }
            set { __pbn__Skip = value; }
        }

        public bool ShouldSerializeSkip() => __pbn__Skip != null;
        public void ResetSkip() => __pbn__Skip = null;

        /// <summary>
        /// pveInfo may be null, so code reading Player or monsterInfoLists through it must check it
        /// first.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public BattlePVEInfo pveInfo { get; set; }

    }

    /// <summary>
    /// sectionType is field 2 here but field 4 in SectionEventGetReq. Numbers are scoped to each
    /// message, so the same name can carry different tags.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SectionRetreatReq
    {
        private int? __pbn__Cmd;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }

        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;

        private int? __pbn__sectionType;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public int sectionType
        {
            get { return __pbn__sectionType ?? default(int); }
            set { __pbn__sectionType = value; }
        }

        public bool ShouldSerializesectionType() => __pbn__sectionType != null;
        public void ResetsectionType() => __pbn__sectionType = null;

    }

    /// <summary>
    /// Flat message of counters and totals, where every int field is independently optional. Fields
    /// 1 to 11 are all taken, so a new field needs an unused number of 12 or above.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class InfiniteData
    {
        /// <summary>
        /// Pre-creates itemLists, so it is empty rather than null when field 5 is absent.
        /// </summary>
        public InfiniteData() => this.itemLists = new global::System.Collections.Generic.List<ItemInfo>();
        private int? __pbn__bossCount;

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public int bossCount
        {
            get { return __pbn__bossCount ?? default(int); }
            set { __pbn__bossCount = value; }
        }

        public bool ShouldSerializebossCount() => __pbn__bossCount != null;
        public void ResetbossCount() => __pbn__bossCount = null;

        private int? __pbn__eliteCount;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public int eliteCount
        {
            get { return __pbn__eliteCount ?? default(int); }
            set { __pbn__eliteCount = value; }
        }

        public bool ShouldSerializeeliteCount() => __pbn__eliteCount != null;
        public void ReseteliteCount() => __pbn__eliteCount = null;

        private int? __pbn__eventCount;

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public int eventCount
        {
            get { return __pbn__eventCount ?? default(int); }
            set { __pbn__eventCount = value; }
        }

        public bool ShouldSerializeeventCount() => __pbn__eventCount != null;
        public void ReseteventCount() => __pbn__eventCount = null;

        private int? __pbn__totalScore;

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public int totalScore
        {
            get { return __pbn__totalScore ?? default(int); }
            set { __pbn__totalScore = value; }
        }

        public bool ShouldSerializetotalScore() => __pbn__totalScore != null;
        public void ResettotalScore() => __pbn__totalScore = null;

        /// <summary>
        /// Repeated field 5 placed among the counters; C# name itemLists, schema name itemList.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"itemList")]
        public global::System.Collections.Generic.List<ItemInfo> itemLists { get; private set; }

        private int? __pbn__monsterCount;

        [global::ProtoBuf.ProtoMemberAttribute(6)]
        public int monsterCount
        {
            get { return __pbn__monsterCount ?? default(int); }
            set { __pbn__monsterCount = value; }
        }

        public bool ShouldSerializemonsterCount() => __pbn__monsterCount != null;
        public void ResetmonsterCount() => __pbn__monsterCount = null;

        private int? __pbn__templesCount;

        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public int templesCount
        {
            get { return __pbn__templesCount ?? default(int); }
            set { __pbn__templesCount = value; }
        }

        public bool ShouldSerializetemplesCount() => __pbn__templesCount != null;
        public void ResettemplesCount() => __pbn__templesCount = null;

        private int? __pbn__treasureCount;

        [global::ProtoBuf.ProtoMemberAttribute(8)]
        public int treasureCount
        {
            get { return __pbn__treasureCount ?? default(int); }
            set { __pbn__treasureCount = value; }
        }

        public bool ShouldSerializetreasureCount() => __pbn__treasureCount != null;
        public void ResettreasureCount() => __pbn__treasureCount = null;

        private int? __pbn__campfireCount;

        [global::ProtoBuf.ProtoMemberAttribute(9)]
        public int campfireCount
        {
            get { return __pbn__campfireCount ?? default(int); }
            set { __pbn__campfireCount = value; }
        }

        public bool ShouldSerializecampfireCount() => __pbn__campfireCount != null;
        public void ResetcampfireCount() => __pbn__campfireCount = null;

        private int? __pbn__unlockStratum;

        [global::ProtoBuf.ProtoMemberAttribute(10)]
        public int unlockStratum
        {
            get { return __pbn__unlockStratum ?? default(int); }
            set { __pbn__unlockStratum = value; }
        }

        public bool ShouldSerializeunlockStratum() => __pbn__unlockStratum != null;
        public void ResetunlockStratum() => __pbn__unlockStratum = null;

        private int? __pbn__surplusEnergy;

        [global::ProtoBuf.ProtoMemberAttribute(11)]
        public int surplusEnergy
        {
            get { return __pbn__surplusEnergy ?? default(int); }
            set { __pbn__surplusEnergy = value; }
        }

        public bool ShouldSerializesurplusEnergy() => __pbn__surplusEnergy != null;
        public void ResetsurplusEnergy() => __pbn__surplusEnergy = null;

    }

    /// <summary>
    /// Besides Code and extraMessage, it carries two optional nested results, infiniteData and
    /// roleUpgradeData, and either may be null.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SectionRetreatRsp
    {
        private int? __pbn__Code;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }

        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ExtraMessage extraMessage { get; set; }

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public InfiniteData infiniteData { get; set; }

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public RoleUpgradeData roleUpgradeData { get; set; }

    }

    /// <summary>
    /// Names an option by eventId and selectId, plus slotId; all three read 0 when unset.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class DramaEventOptionReq
    {
        private int? __pbn__Cmd;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }

        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;

        private int? __pbn__eventId;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public int eventId
        {
            get { return __pbn__eventId ?? default(int); }
            set { __pbn__eventId = value; }
        }

        public bool ShouldSerializeeventId() => __pbn__eventId != null;
        public void ReseteventId() => __pbn__eventId = null;

        private int? __pbn__selectId;

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public int selectId
        {
            get { return __pbn__selectId ?? default(int); }
            set { __pbn__selectId = value; }
        }

        public bool ShouldSerializeselectId() => __pbn__selectId != null;
        public void ResetselectId() => __pbn__selectId = null;

        private int? __pbn__slotId;

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public int slotId
        {
            get { return __pbn__slotId ?? default(int); }
            set { __pbn__slotId = value; }
        }

        public bool ShouldSerializeslotId() => __pbn__slotId != null;
        public void ResetslotId() => __pbn__slotId = null;

    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class DramaEventOptionRsp
    {
        /// <summary>
        /// cardLists and soldierInfoes are created here but relicsLists, an array, is not. After
        /// deserializing, the two lists are empty when absent, while relicsLists is null.
        /// </summary>
        public DramaEventOptionRsp()
        {
            this.cardLists = new global::System.Collections.Generic.List<CardItemInfo>();
            this.soldierInfoes = new global::System.Collections.Generic.List<Soldier>();
        }
        private int? __pbn__Code;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }

        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ExtraMessage extraMessage { get; set; }

        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"relicsList")]
        public int[] relicsLists { get; set; }

        /// <summary>
        /// slotStatus sits at tag 4, between the relic array and the card list.
        /// </summary>
        private int? __pbn__slotStatus;

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public int slotStatus
        {
            get { return __pbn__slotStatus ?? default(int); }
            set { __pbn__slotStatus = value; }
        }

        public bool ShouldSerializeslotStatus() => __pbn__slotStatus != null;
        public void ResetslotStatus() => __pbn__slotStatus = null;

        [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"cardList")]
        public global::System.Collections.Generic.List<CardItemInfo> cardLists { get; private set; }

        /// <summary>
        /// C# name soldierInfoes, schema name soldierInfo, tag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, Name = @"soldierInfo")]
        public global::System.Collections.Generic.List<Soldier> soldierInfoes { get; private set; }

    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class LineupSaveReq
    {
        /// <summary>
        /// Lineups is created here with a private setter, so callers fill a request by adding
        /// entries to it.
        /// </summary>
        public LineupSaveReq() => this.Lineups = new global::System.Collections.Generic.List<LineupInfo>();
        private int? __pbn__Cmd;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }

        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;

        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"lineup")]
        public global::System.Collections.Generic.List<LineupInfo> Lineups { get; private set; }

        /// <summary>
        /// relicsLists uses tag 3 here, as in DramaEventOptionRsp; tags only need to be unique
        /// within one message.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"relicsList")]
        public int[] relicsLists { get; set; }

        private int? __pbn__lineupType;

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public int lineupType
        {
            get { return __pbn__lineupType ?? default(int); }
            set { __pbn__lineupType = value; }
        }

        public bool ShouldSerializelineupType() => __pbn__lineupType != null;
        public void ResetlineupType() => __pbn__lineupType = null;

    }

    /// <summary>
    /// Carries only the shared Code and extraMessage, with no payload of its own.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class LineupSaveRsp
    {
        private int? __pbn__Code;

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }

        public bool ShouldSerializeCode() => __pbn__Code != null;
        public void ResetCode() => __pbn__Code = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ExtraMessage extraMessage { get; set; }

    }
}
