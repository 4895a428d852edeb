/*
 * Defines protobuf-net message contracts for requests and responses about battle results, section
 * saves, slot item selection, relic assignment and activity section challenges. Each request class
 * carries Cmd at tag 1. Each response class carries Code at tag 1 and an ExtraMessage at tag 2,
 * and its call-specific fields follow. Scalar fields sit in nullable backing fields, so an unset
 * value is not written while its getter still reads 0 or false; the ShouldSerialize and Reset
 * methods report and clear that presence. Repeated fields are lists created in the constructors,
 * and nested message fields stay null until assigned.
 */
namespace Logic
{
    /// <summary>
    /// Marks the class for protobuf-net. Fields on the wire are identified by the ProtoMember
    /// numbers below, not by property names, so changing a number breaks compatibility with
    /// whatever reads or writes these messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class DramaEventCheckReq
    {
        public DramaEventCheckReq() {}
        
        /// <summary>
        /// Null means Cmd was never set or was cleared. The getter turns that into 0, so reading 0
        /// cannot tell an explicit zero from absence; ShouldSerializeCmd is the way to tell them
        /// apart.
        /// </summary>
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        /// <summary>
        /// protobuf-net calls a method named ShouldSerialize plus the property name to decide
        /// whether to write a field. Example: after Cmd = 0 the backing field holds 0, this returns
        /// true, and tag 1 is written with value 0. After ResetCmd it returns false and tag 1 is
        /// left out, though Cmd still reads 0.
        /// </summary>
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        /// <summary>
        /// No Name is given here, so protobuf-net uses the property name in its schema; only field
        /// number 2 travels on the wire.
        /// </summary>
        private int? __pbn__slotId;
        [global::ProtoBuf.ProtoMember(2)]
        public int slotId
        {
            get { return __pbn__slotId ?? default(int); }
            set { __pbn__slotId = value; }
        }
        /// <summary>
        /// The lower-case s matters: the method name must be ShouldSerialize followed by the exact
        /// property name, slotId, for protobuf-net to match it to the property.
        /// </summary>
        public bool ShouldSerializeslotId() { return __pbn__slotId != null; }
        public void ResetslotId() { __pbn__slotId = null; }
    }
	
    /// <summary>
    /// The response shape used by the simpler calls in this file: only Code at tag 1 and
    /// extraMessage at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class DramaEventCheckRsp
    {
        public DramaEventCheckRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }
        
        /// <summary>
        /// A nested message reference with no presence flag of its own. It stays null unless
        /// assigned or received, and protobuf-net writes nothing for a null reference, so readers
        /// must null-check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
    }
	
    [global::ProtoBuf.ProtoContract()]
    public class BattleResultReq
    {
        public BattleResultReq()
        {
            // The lists are created here and their setters are private, so callers fill them with
            // Add instead of assigning new lists. Deserializing or merging into an existing object
            // appends received items to these same instances.
            cardInfoLists = new global::System.Collections.Generic.List<CardItemInfo>();
            frameLists = new global::System.Collections.Generic.List<PVEFrameData>();
            soldierLists = new global::System.Collections.Generic.List<Soldier>();
        }

        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        private int? __pbn__slotId;
        [global::ProtoBuf.ProtoMember(2)]
        public int slotId
        {
            get { return __pbn__slotId ?? default(int); }
            set { __pbn__slotId = value; }
        }
        public bool ShouldSerializeslotId() { return __pbn__slotId != null; }
        public void ResetslotId() { __pbn__slotId = null; }
        
        /// <summary>
        /// bool? gives Winner three states: unset, false and true. Only the last two are written;
        /// an explicit false goes out as tag 3 with varint value 0, and an unset one is omitted.
        /// </summary>
        private bool? __pbn__Winner;
        [global::ProtoBuf.ProtoMember(3, Name=@"winner")]
        public bool Winner
        {
            get { return __pbn__Winner ?? default(bool); }
            set { __pbn__Winner = value; }
        }
        public bool ShouldSerializeWinner() { return __pbn__Winner != null; }
        public void ResetWinner() { __pbn__Winner = null; }

        /// <summary>
        /// The schema name is cardInfoList while the property is cardInfoLists. Only number 4 is
        /// written, so the property can be renamed without affecting peers, but the number must
        /// stay.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"cardInfoList")]
        public global::System.Collections.Generic.List<CardItemInfo> cardInfoLists { get; private set; }

        /// <summary>
        /// Each PVEFrameData element is written as its own tag-5 record in list order, and readers
        /// add them back in the same order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"frameList")]
        public global::System.Collections.Generic.List<PVEFrameData> frameLists { get; private set; }
        
        /// <summary>
        /// Uses the same nullable pattern as Cmd. An explicit totalStep of 0 is sent; an unset one
        /// is not, yet both read as 0.
        /// </summary>
        private int? __pbn__totalStep;
        [global::ProtoBuf.ProtoMember(6)]
        public int totalStep
        {
            get { return __pbn__totalStep ?? default(int); }
            set { __pbn__totalStep = value; }
        }
        public bool ShouldSerializetotalStep() { return __pbn__totalStep != null; }
        public void ResettotalStep() { __pbn__totalStep = null; }

        /// <summary>
        /// Tag 7 comes after totalStep at 6. Numbers need not follow declaration order, but each
        /// number may be used only once within a class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"soldierList")]
        public global::System.Collections.Generic.List<Soldier> soldierLists { get; private set; }
    }

    /// <summary>
    /// A nested payload with no Cmd or Code. BattleResultRsp holds two of them, at tags 11 and 14,
    /// and both are null unless set.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class RewardInfo
    {
        public RewardInfo()
        {
            // Both lists start empty rather than null, so a RewardInfo received without any tag 1
            // or tag 2 entries still has two empty lists to iterate.
            itemLists = new global::System.Collections.Generic.List<ItemInfo>();
            equipLists = new global::System.Collections.Generic.List<EquipInfo>();
        }

        [global::ProtoBuf.ProtoMember(1, Name=@"itemList")]
        public global::System.Collections.Generic.List<ItemInfo> itemLists { get; private set; }

        [global::ProtoBuf.ProtoMember(2, Name=@"equipList")]
        public global::System.Collections.Generic.List<EquipInfo> equipLists { get; private set; }
    }
    
    /// <summary>
    /// Beyond Code and extraMessage, this response carries the integer fields Exp, Gold, Diamond,
    /// Chapter, getType, lastSection and selectSection, nested messages, and item, card and soldier
    /// lists. Winner is echoed at tag 15.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BattleResultRsp
    {
        public BattleResultRsp()
        {
            // Only the three repeated fields are created here; redDotTip, slotReward,
            // sectionClearReward, storeItemsInfo and roleUpgradeData remain null on a new object.
            relicsLists = new global::System.Collections.Generic.List<ItemInfo>();
            cardLists = new global::System.Collections.Generic.List<CardItemInfo>();
            soldierLists = new global::System.Collections.Generic.List<Soldier>();
        }

        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }
        
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
        
        /// <summary>
        /// Presence survives a round trip. A received explicit 0 sets the backing field to 0, so
        /// ShouldSerializeExp returns true, while a missing tag leaves it null and returns false.
        /// Both cases read Exp as 0.
        /// </summary>
        private int? __pbn__Exp;
        [global::ProtoBuf.ProtoMember(3, Name=@"exp")]
        public int Exp
        {
            get { return __pbn__Exp ?? default(int); }
            set { __pbn__Exp = value; }
        }
        public bool ShouldSerializeExp() { return __pbn__Exp != null; }
        public void ResetExp() { __pbn__Exp = null; }
        
        private int? __pbn__Gold;
        [global::ProtoBuf.ProtoMember(4, Name=@"gold")]
        public int Gold
        {
            get { return __pbn__Gold ?? default(int); }
            set { __pbn__Gold = value; }
        }
        public bool ShouldSerializeGold() { return __pbn__Gold != null; }
        public void ResetGold() { __pbn__Gold = null; }
        
        private int? __pbn__Diamond;
        [global::ProtoBuf.ProtoMember(5, Name=@"diamond")]
        public int Diamond
        {
            get { return __pbn__Diamond ?? default(int); }
            set { __pbn__Diamond = value; }
        }
        public bool ShouldSerializeDiamond() { return __pbn__Diamond != null; }
        public void ResetDiamond() { __pbn__Diamond = null; }
        
        private int? __pbn__Chapter;
        [global::ProtoBuf.ProtoMember(6, Name=@"chapter")]
        public int Chapter
        {
            get { return __pbn__Chapter ?? default(int); }
            set { __pbn__Chapter = value; }
        }
        public bool ShouldSerializeChapter() { return __pbn__Chapter != null; }
        public void ResetChapter() { __pbn__Chapter = null; }
        
        /// <summary>
        /// Despite the get prefix this is an ordinary data property, with its own
        /// ShouldSerializegetType and ResetgetType pair.
        /// </summary>
        private int? __pbn__getType;
        [global::ProtoBuf.ProtoMember(7)]
        public int getType
        {
            get { return __pbn__getType ?? default(int); }
            set { __pbn__getType = value; }
        }
        public bool ShouldSerializegetType() { return __pbn__getType != null; }
        public void ResetgetType() { __pbn__getType = null; }
        
        private int? __pbn__lastSection;
        [global::ProtoBuf.ProtoMember(8)]
        public int lastSection
        {
            get { return __pbn__lastSection ?? default(int); }
            set { __pbn__lastSection = value; }
        }
        public bool ShouldSerializelastSection() { return __pbn__lastSection != null; }
        public void ResetlastSection() { __pbn__lastSection = null; }
        
        /// <summary>
        /// A nested message, null unless assigned or present in the received data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        public RedDotTip redDotTip { get; set; }
        
        private int? __pbn__selectSection;
        [global::ProtoBuf.ProtoMember(10)]
        public int selectSection
        {
            get { return __pbn__selectSection ?? default(int); }
            set { __pbn__selectSection = value; }
        }
        public bool ShouldSerializeselectSection() { return __pbn__selectSection != null; }
        public void ResetselectSection() { __pbn__selectSection = null; }
        
        /// <summary>
        /// Here slotReward is a single RewardInfo. InfiniteSectionBattleResultRsp gives the name
        /// slotReward to a list of ItemInfo at tag 6, but tags are scoped to each class, so the two
        /// never interact.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        public RewardInfo slotReward { get; set; }

        /// <summary>
        /// The schema name relicsList is reused at tag 7 in InfiniteSectionBattleResultRsp, but the
        /// number here is 12; each class has its own numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"relicsList")]
        public global::System.Collections.Generic.List<ItemInfo> relicsLists { get; private set; }

        [global::ProtoBuf.ProtoMember(13, Name=@"cardList")]
        public global::System.Collections.Generic.List<CardItemInfo> cardLists { get; private set; }
        
        [global::ProtoBuf.ProtoMember(14)]
        public RewardInfo sectionClearReward { get; set; }
        
        /// <summary>
        /// In this response Winner is at tag 15, while BattleResultReq puts it at 3. A reader must
        /// use the matching class for the bytes it received.
        /// </summary>
        private bool? __pbn__Winner;
        [global::ProtoBuf.ProtoMember(15, Name=@"winner")]
        public bool Winner
        {
            get { return __pbn__Winner ?? default(bool); }
            set { __pbn__Winner = value; }
        }
        public bool ShouldSerializeWinner() { return __pbn__Winner != null; }
        public void ResetWinner() { __pbn__Winner = null; }

        [global::ProtoBuf.ProtoMember(16, Name=@"soldierList")]
        public global::System.Collections.Generic.List<Soldier> soldierLists { get; private set; }
        
        /// <summary>
        /// Tags 17 and 18 are the highest used in this class. A new field must take a number not
        /// already listed here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17)]
        public StoreItemsInfo storeItemsInfo { get; set; }
        
        [global::ProtoBuf.ProtoMember(18)]
        public RoleUpgradeData roleUpgradeData { get; set; }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class SectionDataSaveReq
    {
        public SectionDataSaveReq()
        {
            // Only lineupInfoLists is created here. itemIdLists is an array with a public setter
            // and is not initialized.
            lineupInfoLists = new global::System.Collections.Generic.List<LineupInfo>();
        }

        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        /// <summary>
        /// Section, Chapter and sectionType use the nullable pattern, so unset values are omitted
        /// and read as 0.
        /// </summary>
        private int? __pbn__Section;
        [global::ProtoBuf.ProtoMember(2, Name=@"section")]
        public int Section
        {
            get { return __pbn__Section ?? default(int); }
            set { __pbn__Section = value; }
        }
        public bool ShouldSerializeSection() { return __pbn__Section != null; }
        public void ResetSection() { __pbn__Section = null; }
        
        private int? __pbn__Chapter;
        [global::ProtoBuf.ProtoMember(3, Name=@"chapter")]
        public int Chapter
        {
            get { return __pbn__Chapter ?? default(int); }
            set { __pbn__Chapter = value; }
        }
        public bool ShouldSerializeChapter() { return __pbn__Chapter != null; }
        public void ResetChapter() { __pbn__Chapter = null; }

        /// <summary>
        /// Unlike the List fields, this array is not created in the constructor and has a public
        /// setter. It is null on a new object, and after deserializing data that has no tag 4
        /// entries, so read it with a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"itemIdList")]
        public int[] itemIdLists { get; set; }

        /// <summary>
        /// The schema name is lineupInfoList with a lower-case l, unlike the LineupInfoList name at
        /// tag 5 in ActivitySectionChallengeReq. Names are not sent, so only the number matters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"lineupInfoList")]
        public global::System.Collections.Generic.List<LineupInfo> lineupInfoLists { get; private set; }
        
        private int? __pbn__sectionType;
        [global::ProtoBuf.ProtoMember(6)]
        public int sectionType
        {
            get { return __pbn__sectionType ?? default(int); }
            set { __pbn__sectionType = value; }
        }
        public bool ShouldSerializesectionType() { return __pbn__sectionType != null; }
        public void ResetsectionType() { __pbn__sectionType = null; }
    }
    
    [global::ProtoBuf.ProtoContract()]
    public class SectionDataSaveRsp
    {
        /// <summary>
        /// Carries only Code and extraMessage; nothing from the request's section data comes back.
        /// </summary>
        public SectionDataSaveRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }
        
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
    }

    [global::ProtoBuf.ProtoContract()]
    public class SlotItemSelectReq
    {
        public SlotItemSelectReq() {}
        
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        /// <summary>
        /// Tag 2 holds primaryId and tag 3 holds slotType. Both read as 0 when absent, so a real id
        /// of 0 is only distinguishable through ShouldSerializeprimaryId.
        /// </summary>
        private int? __pbn__primaryId;
        [global::ProtoBuf.ProtoMember(2)]
        public int primaryId
        {
            get { return __pbn__primaryId ?? default(int); }
            set { __pbn__primaryId = value; }
        }
        public bool ShouldSerializeprimaryId() { return __pbn__primaryId != null; }
        public void ResetprimaryId() { __pbn__primaryId = null; }
        
        private int? __pbn__slotType;
        [global::ProtoBuf.ProtoMember(3)]
        public int slotType
        {
            get { return __pbn__slotType ?? default(int); }
            set { __pbn__slotType = value; }
        }
        public bool ShouldSerializeslotType() { return __pbn__slotType != null; }
        public void ResetslotType() { __pbn__slotType = null; }
    }
	
    [global::ProtoBuf.ProtoContract()]
    public class SlotItemSelectRsp
    {
        /// <summary>
        /// Same two-field shape as DramaEventCheckRsp and SectionDataSaveRsp, at the same tag
        /// numbers.
        /// </summary>
        public SlotItemSelectRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }
        
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
    }
    
    /// <summary>
    /// Has the same fields as BattleResultReq, but Winner is at tag 2 and slotId at tag 3, the
    /// reverse of that class. Bytes written from one class and read into the other would put each
    /// value on the wrong property.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class InfiniteSectionBattleResultReq
    {
        public InfiniteSectionBattleResultReq()
        {
            // Same initialization as in BattleResultReq: the three repeated fields start empty and
            // can be filled with Add.
            cardInfoLists = new global::System.Collections.Generic.List<CardItemInfo>();
            frameLists = new global::System.Collections.Generic.List<PVEFrameData>();
            soldierLists = new global::System.Collections.Generic.List<Soldier>();
        }

        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        private bool? __pbn__Winner;
        [global::ProtoBuf.ProtoMember(2, Name=@"winner")]
        public bool Winner
        {
            get { return __pbn__Winner ?? default(bool); }
            set { __pbn__Winner = value; }
        }
        public bool ShouldSerializeWinner() { return __pbn__Winner != null; }
        public void ResetWinner() { __pbn__Winner = null; }
        
        private int? __pbn__slotId;
        [global::ProtoBuf.ProtoMember(3)]
        public int slotId
        {
            get { return __pbn__slotId ?? default(int); }
            set { __pbn__slotId = value; }
        }
        public bool ShouldSerializeslotId() { return __pbn__slotId != null; }
        public void ResetslotId() { __pbn__slotId = null; }

        [global::ProtoBuf.ProtoMember(4, Name=@"cardInfoList")]
        public global::System.Collections.Generic.List<CardItemInfo> cardInfoLists { get; private set; }

        [global::ProtoBuf.ProtoMember(5, Name=@"frameList")]
        public global::System.Collections.Generic.List<PVEFrameData> frameLists { get; private set; }
        
        private int? __pbn__totalStep;
        [global::ProtoBuf.ProtoMember(6)]
        public int totalStep
        {
            get { return __pbn__totalStep ?? default(int); }
            set { __pbn__totalStep = value; }
        }
        public bool ShouldSerializetotalStep() { return __pbn__totalStep != null; }
        public void ResettotalStep() { __pbn__totalStep = null; }

        [global::ProtoBuf.ProtoMember(7, Name=@"soldierList")]
        public global::System.Collections.Generic.List<Soldier> soldierLists { get; private set; }
    }

    [global::ProtoBuf.ProtoContract()]
    public class InfiniteSectionBattleResultRsp
    {
        public InfiniteSectionBattleResultRsp()
        {
            // Six lists are created here. extraMessage and infiniteData are nested messages left
            // null.
            slotRewards = new global::System.Collections.Generic.List<ItemInfo>();
            relicsLists = new global::System.Collections.Generic.List<ItemInfo>();
            cardLists = new global::System.Collections.Generic.List<CardItemInfo>();
            // The property shares its name with its element type, Events. Inside the type argument
            // the name resolves to the type, and on the left of the assignment it resolves to the
            // property.
            Events = new global::System.Collections.Generic.List<Events>();
            slotLinkLists = new global::System.Collections.Generic.List<SlotLinkData>();
            soldierLists = new global::System.Collections.Generic.List<Soldier>();
        }

        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }
        
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
        
        private int? __pbn__getType;
        [global::ProtoBuf.ProtoMember(3)]
        public int getType
        {
            get { return __pbn__getType ?? default(int); }
            set { __pbn__getType = value; }
        }
        public bool ShouldSerializegetType() { return __pbn__getType != null; }
        public void ResetgetType() { __pbn__getType = null; }
        
        /// <summary>
        /// stratumIndex and selectSection are optional integers. Absent values read as 0, which is
        /// also a valid explicit value.
        /// </summary>
        private int? __pbn__stratumIndex;
        [global::ProtoBuf.ProtoMember(4)]
        public int stratumIndex
        {
            get { return __pbn__stratumIndex ?? default(int); }
            set { __pbn__stratumIndex = value; }
        }
        public bool ShouldSerializestratumIndex() { return __pbn__stratumIndex != null; }
        public void ResetstratumIndex() { __pbn__stratumIndex = null; }
        
        private int? __pbn__selectSection;
        [global::ProtoBuf.ProtoMember(5)]
        public int selectSection
        {
            get { return __pbn__selectSection ?? default(int); }
            set { __pbn__selectSection = value; }
        }
        public bool ShouldSerializeselectSection() { return __pbn__selectSection != null; }
        public void ResetselectSection() { __pbn__selectSection = null; }

        /// <summary>
        /// A list of ItemInfo under the schema name slotReward, not the RewardInfo message that
        /// BattleResultRsp uses for the same name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"slotReward")]
        public global::System.Collections.Generic.List<ItemInfo> slotRewards { get; private set; }

        [global::ProtoBuf.ProtoMember(7, Name=@"relicsList")]
        public global::System.Collections.Generic.List<ItemInfo> relicsLists { get; private set; }

        [global::ProtoBuf.ProtoMember(8, Name=@"cardList")]
        public global::System.Collections.Generic.List<CardItemInfo> cardLists { get; private set; }
        
        private bool? __pbn__Winner;
        [global::ProtoBuf.ProtoMember(9, Name=@"winner")]
        public bool Winner
        {
            get { return __pbn__Winner ?? default(bool); }
            set { __pbn__Winner = value; }
        }
        public bool ShouldSerializeWinner() { return __pbn__Winner != null; }
        public void ResetWinner() { __pbn__Winner = null; }

        /// <summary>
        /// Each Events element is written as a separate tag-10 record in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"events")]
        public global::System.Collections.Generic.List<Events> Events { get; private set; }

        /// <summary>
        /// Each SlotLinkData element becomes a separate tag-11 record, and readers add them back in
        /// order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"slotLinkList")]
        public global::System.Collections.Generic.List<SlotLinkData> slotLinkLists { get; private set; }
        
        /// <summary>
        /// A nested message at tag 12, null unless assigned or received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)]
        public InfiniteData infiniteData { get; set; }

        [global::ProtoBuf.ProtoMember(13, Name=@"soldierList")]
        public global::System.Collections.Generic.List<Soldier> soldierLists { get; private set; }
        
        /// <summary>
        /// gainEnergy at 14 and gainDebris at 15 are the highest tags in this class. Each is
        /// omitted when unset and reads as 0.
        /// </summary>
        private int? __pbn__gainEnergy;
        [global::ProtoBuf.ProtoMember(14)]
        public int gainEnergy
        {
            get { return __pbn__gainEnergy ?? default(int); }
            set { __pbn__gainEnergy = value; }
        }
        public bool ShouldSerializegainEnergy() { return __pbn__gainEnergy != null; }
        public void ResetgainEnergy() { __pbn__gainEnergy = null; }
        
        private int? __pbn__gainDebris;
        [global::ProtoBuf.ProtoMember(15)]
        public int gainDebris
        {
            get { return __pbn__gainDebris ?? default(int); }
            set { __pbn__gainDebris = value; }
        }
        public bool ShouldSerializegainDebris() { return __pbn__gainDebris != null; }
        public void ResetgainDebris() { __pbn__gainDebris = null; }
    }

    [global::ProtoBuf.ProtoContract()]
    public class AssignRelicsUpdateReq
    {
        /// <summary>
        /// Has no list fields, so the constructor is empty; both scalars start unset.
        /// </summary>
        public AssignRelicsUpdateReq() {}
        
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        /// <summary>
        /// Tag 2 in the request. The matching response also carries a relicsId, but at tag 3.
        /// </summary>
        private int? __pbn__relicsId;
        [global::ProtoBuf.ProtoMember(2)]
        public int relicsId
        {
            get { return __pbn__relicsId ?? default(int); }
            set { __pbn__relicsId = value; }
        }
        public bool ShouldSerializerelicsId() { return __pbn__relicsId != null; }
        public void ResetrelicsId() { __pbn__relicsId = null; }
    }
	
    [global::ProtoBuf.ProtoContract()]
    public class AssignRelicsUpdateRsp
    {
        public AssignRelicsUpdateRsp() {}
        
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name=@"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }
        
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }
        
        /// <summary>
        /// In the response, relicsId sits at tag 3 after extraMessage, while the request places it
        /// at tag 2. A reader must use the class that matches the message.
        /// </summary>
        private int? __pbn__relicsId;
        [global::ProtoBuf.ProtoMember(3)]
        public int relicsId
        {
            get { return __pbn__relicsId ?? default(int); }
            set { __pbn__relicsId = value; }
        }
        public bool ShouldSerializerelicsId() { return __pbn__relicsId != null; }
        public void ResetrelicsId() { __pbn__relicsId = null; }
    }

    [global::ProtoBuf.ProtoContract()]
    public class ActivitySectionChallengeReq
    {
        public ActivitySectionChallengeReq()
        {
            // Only the LineupInfo list is created. relicsLists is an int array left null until
            // assigned.
            LineupInfoLists = new global::System.Collections.Generic.List<LineupInfo>();
        }

        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }
        
        /// <summary>
        /// chapterId and activityId are optional. When unset they are not written and read back as
        /// 0.
        /// </summary>
        private int? __pbn__chapterId;
        [global::ProtoBuf.ProtoMember(2)]
        public int chapterId
        {
            get { return __pbn__chapterId ?? default(int); }
            set { __pbn__chapterId = value; }
        }
        public bool ShouldSerializechapterId() { return __pbn__chapterId != null; }
        public void ResetchapterId() { __pbn__chapterId = null; }

        /// <summary>
        /// Same handling as itemIdLists in SectionDataSaveReq: a settable array that is null unless
        /// assigned or received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"relicsList")]
        public int[] relicsLists { get; set; }
        
        private int? __pbn__activityId;
        [global::ProtoBuf.ProtoMember(4)]
        public int activityId
        {
            get { return __pbn__activityId ?? default(int); }
            set { __pbn__activityId = value; }
        }
        public bool ShouldSerializeactivityId() { return __pbn__activityId != null; }
        public void ResetactivityId() { __pbn__activityId = null; }

        /// <summary>
        /// The schema name starts with a capital L, unlike lineupInfoList in SectionDataSaveReq.
        /// Only number 5 is written, so the spelling does not affect the encoded bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"LineupInfoList")]
        public global::System.Collections.Generic.List<LineupInfo> LineupInfoLists { get; private set; }
    }
}
