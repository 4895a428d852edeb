/*
 * Defines a protobuf-net message type whose fields carry account identifiers and tokens, role
 * stats and currencies, lineups, friends, mail, tasks, shop contents, infinite-mode progress and
 * ranking data. Each scalar field lives in a nullable backing field, so the type can tell an unset
 * field from one that holds its default value. The property reads that default when the field is
 * unset, ShouldSerializeX reports presence to the serializer, and ResetX returns the field to
 * unset. Repeated fields of messages or strings are lists created once in the constructor, while
 * int[] fields and nested message fields start as null. protobuf-net fills an instance when
 * reading and, when writing, consults the ShouldSerialize methods so that only present scalars are
 * emitted.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Logic
{
  /// <summary>
  /// The ProtoContract attribute lets protobuf-net map this class by the numbers in the ProtoMember
  /// attributes. Those numbers, not declaration order or property names, identify each field in the
  /// binary encoding. Changing a number or reusing one for another field breaks compatibility with
  /// any peer that still uses the old numbering.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class LoginDataGetRsp
  {
    /// <summary>
    /// Every scalar backing field is nullable, and null means "not present". A field is null after
    /// construction, when the incoming data lacks it, or after its Reset method runs. Only the
    /// matching ShouldSerialize method reads this state; the public property hides it behind a
    /// default value.
    /// </summary>
    private int? __pbn__Code;
    private string __pbn__roleId;
    private string __pbn__accessToken;
    private string __pbn__refreshToken;
    private string __pbn__roleName;
    private int? __pbn__roleLv;
    private int? __pbn__roleExp;
    private int? __pbn__roleAvatar;
    private int? __pbn__Gold;
    private int? __pbn__Diamond;
    private int? __pbn__Vitality;
    private int? __pbn__Sex;
    private int? __pbn__Badge;
    private int? __pbn__currentSignId;
    /// <summary>
    /// A bool? has three states here. Null means the flag is absent, while true and false are
    /// explicit values. The Sign property collapses null and false into false, so callers who need
    /// the difference must call ShouldSerializeSign.
    /// </summary>
    private bool? __pbn__Sign;
    private int? __pbn__loginDay;
    private bool? __pbn__shieldStatus;
    private int? __pbn__taskBoxId;
    private int? __pbn__winNum;
    private int? __pbn__challengeSectionType;
    private bool? __pbn__Visitor;
    private bool? __pbn__bindPhoneNumber;
    private int? __pbn__cumulativeRecharge;
    private bool? __pbn__freeDraw;
    private bool? __pbn__firstRechargeReward;
    private int? __pbn__turntableCount;
    private int? __pbn__completeTurntableCount;
    private int? __pbn__payTurntable;
    private int? __pbn__loginTime;
    private int? __pbn__buyVitalityCount;
    private int? __pbn__buyGoldCount;
    private int? __pbn__lastVitalityTime;
    private int? __pbn__Competitive;
    private int? __pbn__infiniteRankScore;
    private int? __pbn__infiniteMaxStratum;
    private int? __pbn__infiniteUnlockStratum;
    private int? __pbn__surplusAncientEnergy;
    private int? __pbn__infiniteChallengeTimes;
    private int? __pbn__infiniteGainEnergy;
    private int? __pbn__infiniteGainDebris;
    private bool? __pbn__firstWin;
    private int? __pbn__Rank;
    private int? __pbn__Ranking;
    private int? __pbn__winStreakNum;
    private int? __pbn__pvpStarCount;
    /// <summary>
    /// Creates every repeated message and string field as an empty list, so code reading a fresh or
    /// deserialized instance never meets a null list. When protobuf-net reads repeated elements it
    /// adds them to these existing lists. That is why the list properties can keep private setters.
    /// The int[] fields are not set here and stay null until assigned or read.
    /// </summary>
    public LoginDataGetRsp()
    {
      this.Soldiers = new List<Soldier>();
      this.pvpLineupLists = new List<LineupInfo>();
      this.itemInfoes = new List<ItemInfo>();
      this.infiniteLineupInfoLists = new List<LineupInfo>();
      this.generalLineupInfoLists = new List<LineupInfo>();
      this.friendLists = new List<RoleInfo>();
      this.friendApplyLists = new List<RoleInfo>();
      this.emailLists = new List<EmailData>();
      this.getLoginRewards = new List<LoginRewardStatus>();
      // This is the only list of plain strings. Like the others, it starts empty and is filled by
      // adding elements, not by replacing the list.
      this.dispatchingSoldiers = new List<string>();
      this.loginAnnouncements = new List<Announcement>();
      this.taskLists = new List<TaskInfo>();
      this.dispatchTaskLists = new List<DispatchTaskInfo>();
      this.infiniteSectionItems = new List<ItemInfo>();
      this.storeItemLists = new List<StoreItemsInfo>();
      this.challengeTimesLists = new List<ChallengeTimesInfo>();
      this.equipInfoLists = new List<EquipInfo>();
      this.shopPecks = new List<ShopPeck>();
      this.shopDiamonds = new List<ShopDiamond>();
      this.shopReplenishments = new List<ShopReplenishment>();
      this.predictionDataLists = new List<PredictionData>();
      this.teamLineupLists = new List<LineupInfo>();
    }

    /// <summary>
    /// Field 1 is given the proto name "code" while the C# property is Code. The name appears in
    /// schema and text forms only; the binary encoding carries just the number 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"code")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Code
    {
      // An unset Code reads as 0, so a caller cannot tell "no code sent" from "code 0" through
      // this getter alone. For example, on a new instance Code returns 0 and ShouldSerializeCode
      // returns false. After Code = 0 the getter still returns 0, but ShouldSerializeCode now
      // returns true and field 1 is written.
      get { return __pbn__Code ?? default(int); }
      set { __pbn__Code = value; }
    }
    /// <summary>
    /// protobuf-net looks for a public bool method named ShouldSerialize plus the property name and
    /// skips the member when it returns false. Presence here depends only on whether the backing
    /// field is null, never on the value. So an explicit 0 is still written.
    /// </summary>
    public bool ShouldSerializeCode()
    {
      return __pbn__Code != null;
    }
    /// <summary>
    /// Clears the backing field so the property falls back to its default and the field is left out
    /// of the next serialization. Assigning default(int) through the setter would not do this.
    /// </summary>
    public void ResetCode()
    {
      __pbn__Code = null;
    }

    /// <summary>
    /// Nested message fields have no nullable backing field or ShouldSerialize method, because a
    /// null reference already marks them absent. extraMessage stays null unless the input contains
    /// field 2 or code assigns it, so readers must check for null before using its members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public ExtraMessage extraMessage { get; set; }

    /// <summary>
    /// String fields use the same presence scheme as numbers. The DefaultValue("") attribute
    /// matches the empty string the getter returns when the field is unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue("")]
    public string roleId
    {
      // Returns "" instead of null when unset, so callers can use string members without a null
      // check. An empty result therefore does not prove field 3 was received;
      // ShouldSerializeroleId does.
      get { return __pbn__roleId ?? ""; }
      // Assigning null stores null and has the same effect as ResetroleId, making the field
      // absent. Assigning "" makes it present, so an empty field 3 is written.
      set { __pbn__roleId = value; }
    }
    public bool ShouldSerializeroleId()
    {
      return __pbn__roleId != null;
    }
    public void ResetroleId()
    {
      __pbn__roleId = null;
    }

    /// <summary>
    /// Same presence rule as roleId. A token that was never received and one received as an empty
    /// string both read as "". Only ShouldSerializeaccessToken tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue("")]
    public string accessToken
    {
      get { return __pbn__accessToken ?? ""; }
      set { __pbn__accessToken = value; }
    }
    public bool ShouldSerializeaccessToken()
    {
      return __pbn__accessToken != null;
    }
    public void ResetaccessToken()
    {
      __pbn__accessToken = null;
    }

    [global::ProtoBuf.ProtoMember(5)]
    [global::System.ComponentModel.DefaultValue("")]
    public string refreshToken
    {
      get { return __pbn__refreshToken ?? ""; }
      set { __pbn__refreshToken = value; }
    }
    public bool ShouldSerializerefreshToken()
    {
      return __pbn__refreshToken != null;
    }
    public void ResetrefreshToken()
    {
      __pbn__refreshToken = null;
    }

    [global::ProtoBuf.ProtoMember(6)]
    [global::System.ComponentModel.DefaultValue("")]
    public string roleName
    {
      get { return __pbn__roleName ?? ""; }
      set { __pbn__roleName = value; }
    }
    public bool ShouldSerializeroleName()
    {
      return __pbn__roleName != null;
    }
    public void ResetroleName()
    {
      __pbn__roleName = null;
    }

    /// <summary>
    /// Unlike Code, this int field carries no DefaultValue attribute. Its getter and presence
    /// methods behave the same way: unset reads as 0 and is left out when writing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7)]
    public int roleLv
    {
      get { return __pbn__roleLv ?? default(int); }
      set { __pbn__roleLv = value; }
    }
    public bool ShouldSerializeroleLv()
    {
      return __pbn__roleLv != null;
    }
    public void ResetroleLv()
    {
      __pbn__roleLv = null;
    }

    [global::ProtoBuf.ProtoMember(8)]
    public int roleExp
    {
      get { return __pbn__roleExp ?? default(int); }
      set { __pbn__roleExp = value; }
    }
    public bool ShouldSerializeroleExp()
    {
      return __pbn__roleExp != null;
    }
    public void ResetroleExp()
    {
      __pbn__roleExp = null;
    }

    [global::ProtoBuf.ProtoMember(9)]
    public int roleAvatar
    {
      get { return __pbn__roleAvatar ?? default(int); }
      set { __pbn__roleAvatar = value; }
    }
    public bool ShouldSerializeroleAvatar()
    {
      return __pbn__roleAvatar != null;
    }
    public void ResetroleAvatar()
    {
      __pbn__roleAvatar = null;
    }

    /// <summary>
    /// Field 10 is named "gold" on the wire. A worked trace: new instance, Gold is 0 and nothing is
    /// written. After Gold = 500, field 10 carries 500. After ResetGold, Gold reads 0 again and
    /// field 10 is dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name = @"gold")]
    public int Gold
    {
      get { return __pbn__Gold ?? default(int); }
      set { __pbn__Gold = value; }
    }
    public bool ShouldSerializeGold()
    {
      return __pbn__Gold != null;
    }
    public void ResetGold()
    {
      __pbn__Gold = null;
    }

    [global::ProtoBuf.ProtoMember(11, Name = @"diamond")]
    public int Diamond
    {
      get { return __pbn__Diamond ?? default(int); }
      set { __pbn__Diamond = value; }
    }
    public bool ShouldSerializeDiamond()
    {
      return __pbn__Diamond != null;
    }
    public void ResetDiamond()
    {
      __pbn__Diamond = null;
    }

    [global::ProtoBuf.ProtoMember(12, Name = @"vitality")]
    public int Vitality
    {
      get { return __pbn__Vitality ?? default(int); }
      set { __pbn__Vitality = value; }
    }
    public bool ShouldSerializeVitality()
    {
      return __pbn__Vitality != null;
    }
    public void ResetVitality()
    {
      __pbn__Vitality = null;
    }

    /// <summary>
    /// The private setter keeps callers from swapping in another list or null. To change the
    /// contents, clear the existing list and add to it. The proto name "soldier" is singular
    /// although the property holds many elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name = @"soldier")]
    public List<Soldier> Soldiers { get; private set; }

    /// <summary>
    /// A nested message that is null unless field 14 arrives or is assigned. Writing an instance
    /// with this left null omits field 14.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14)]
    public FightReconnectInfo fightReconnectInfo { get; set; }

    [global::ProtoBuf.ProtoMember(15, Name = @"pvpLineupList")]
    public List<LineupInfo> pvpLineupLists { get; private set; }

    [global::ProtoBuf.ProtoMember(16, Name = @"itemInfo")]
    public List<ItemInfo> itemInfoes { get; private set; }

    [global::ProtoBuf.ProtoMember(17, Name = @"infiniteLineupInfoList")]
    public List<LineupInfo> infiniteLineupInfoLists { get; private set; }

    [global::ProtoBuf.ProtoMember(18, Name = @"generalLineupInfoList")]
    public List<LineupInfo> generalLineupInfoLists { get; private set; }

    [global::ProtoBuf.ProtoMember(19, Name = @"friendList")]
    public List<RoleInfo> friendLists { get; private set; }

    /// <summary>
    /// Field 21 follows field 19 in declaration order. Since the wire uses the number, declaration
    /// order can be rearranged without effect, but the number itself must stay fixed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, Name = @"sex")]
    public int Sex
    {
      get { return __pbn__Sex ?? default(int); }
      set { __pbn__Sex = value; }
    }
    public bool ShouldSerializeSex()
    {
      return __pbn__Sex != null;
    }
    public void ResetSex()
    {
      __pbn__Sex = null;
    }

    [global::ProtoBuf.ProtoMember(22, Name = @"badge")]
    public int Badge
    {
      get { return __pbn__Badge ?? default(int); }
      set { __pbn__Badge = value; }
    }
    public bool ShouldSerializeBadge()
    {
      return __pbn__Badge != null;
    }
    public void ResetBadge()
    {
      __pbn__Badge = null;
    }

    [global::ProtoBuf.ProtoMember(23, Name = @"friendApplyList")]
    public List<RoleInfo> friendApplyLists { get; private set; }

    [global::ProtoBuf.ProtoMember(24, Name = @"emailList")]
    public List<EmailData> emailLists { get; private set; }

    [global::ProtoBuf.ProtoMember(25)]
    public int currentSignId
    {
      get { return __pbn__currentSignId ?? default(int); }
      set { __pbn__currentSignId = value; }
    }
    public bool ShouldSerializecurrentSignId()
    {
      return __pbn__currentSignId != null;
    }
    public void ResetcurrentSignId()
    {
      __pbn__currentSignId = null;
    }

    /// <summary>
    /// Field 26 is named "sign". A false result can mean either an explicit false or an absent
    /// field, as described for the bool backing fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, Name = @"sign")]
    public bool Sign
    {
      get { return __pbn__Sign ?? default(bool); }
      set { __pbn__Sign = value; }
    }
    public bool ShouldSerializeSign()
    {
      return __pbn__Sign != null;
    }
    public void ResetSign()
    {
      __pbn__Sign = null;
    }

    [global::ProtoBuf.ProtoMember(27)]
    public int loginDay
    {
      get { return __pbn__loginDay ?? default(int); }
      set { __pbn__loginDay = value; }
    }
    public bool ShouldSerializeloginDay()
    {
      return __pbn__loginDay != null;
    }
    public void ResetloginDay()
    {
      __pbn__loginDay = null;
    }

    [global::ProtoBuf.ProtoMember(28, Name = @"getLoginReward")]
    public List<LoginRewardStatus> getLoginRewards { get; private set; }

    /// <summary>
    /// An int[] with a public setter that is not created in the constructor. It is null until field
    /// 29 is read or code assigns an array, so readers must check for null, unlike the list fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, Name = @"getUpgradeReward")]
    public int[] getUpgradeRewards { get; set; }

    [global::ProtoBuf.ProtoMember(30, Name = @"getVitalityReward")]
    public int[] getVitalityRewards { get; set; }

    /// <summary>
    /// Field 31 keeps the property's own name because no Name is given in the attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31)]
    public List<string> dispatchingSoldiers { get; private set; }

    [global::ProtoBuf.ProtoMember(32)]
    public bool shieldStatus
    {
      get { return __pbn__shieldStatus ?? default(bool); }
      set { __pbn__shieldStatus = value; }
    }
    public bool ShouldSerializeshieldStatus()
    {
      return __pbn__shieldStatus != null;
    }
    public void ResetshieldStatus()
    {
      __pbn__shieldStatus = null;
    }

    [global::ProtoBuf.ProtoMember(33, Name = @"loginAnnouncement")]
    public List<Announcement> loginAnnouncements { get; private set; }

    [global::ProtoBuf.ProtoMember(34)]
    public int taskBoxId
    {
      get { return __pbn__taskBoxId ?? default(int); }
      set { __pbn__taskBoxId = value; }
    }
    public bool ShouldSerializetaskBoxId()
    {
      return __pbn__taskBoxId != null;
    }
    public void ResettaskBoxId()
    {
      __pbn__taskBoxId = null;
    }

    [global::ProtoBuf.ProtoMember(35, Name = @"taskList")]
    public List<TaskInfo> taskLists { get; private set; }

    [global::ProtoBuf.ProtoMember(36, Name = @"dispatchTaskList")]
    public List<DispatchTaskInfo> dispatchTaskLists { get; private set; }

    /// <summary>
    /// Like the other int[] fields, it can be null and can be replaced wholesale through its public
    /// setter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37, Name = @"cardUnlockList")]
    public int[] cardUnlockLists { get; set; }

    [global::ProtoBuf.ProtoMember(38, Name = @"relicsUnlockList")]
    public int[] relicsUnlockLists { get; set; }

    [global::ProtoBuf.ProtoMember(39)]
    public int winNum
    {
      get { return __pbn__winNum ?? default(int); }
      set { __pbn__winNum = value; }
    }
    public bool ShouldSerializewinNum()
    {
      return __pbn__winNum != null;
    }
    public void ResetwinNum()
    {
      __pbn__winNum = null;
    }

    /// <summary>
    /// A nested message that stays null when field 40 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40)]
    public SectionProgress sectionProgress { get; set; }

    /// <summary>
    /// A second List&lt;ItemInfo&gt;, kept separate from itemInfoes. Each list is its own instance
    /// from the constructor, so adding to one never changes the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41)]
    public List<ItemInfo> infiniteSectionItems { get; private set; }

    [global::ProtoBuf.ProtoMember(42)]
    public int challengeSectionType
    {
      get { return __pbn__challengeSectionType ?? default(int); }
      set { __pbn__challengeSectionType = value; }
    }
    public bool ShouldSerializechallengeSectionType()
    {
      return __pbn__challengeSectionType != null;
    }
    public void ResetchallengeSectionType()
    {
      __pbn__challengeSectionType = null;
    }

    [global::ProtoBuf.ProtoMember(43)]
    public OriginRelicsData originRelicsData { get; set; }

    [global::ProtoBuf.ProtoMember(44, Name = @"visitor")]
    public bool Visitor
    {
      get { return __pbn__Visitor ?? default(bool); }
      set { __pbn__Visitor = value; }
    }
    public bool ShouldSerializeVisitor()
    {
      return __pbn__Visitor != null;
    }
    public void ResetVisitor()
    {
      __pbn__Visitor = null;
    }

    [global::ProtoBuf.ProtoMember(45)]
    public bool bindPhoneNumber
    {
      get { return __pbn__bindPhoneNumber ?? default(bool); }
      set { __pbn__bindPhoneNumber = value; }
    }
    public bool ShouldSerializebindPhoneNumber()
    {
      return __pbn__bindPhoneNumber != null;
    }
    public void ResetbindPhoneNumber()
    {
      __pbn__bindPhoneNumber = null;
    }

    [global::ProtoBuf.ProtoMember(46)]
    public int cumulativeRecharge
    {
      get { return __pbn__cumulativeRecharge ?? default(int); }
      set { __pbn__cumulativeRecharge = value; }
    }
    public bool ShouldSerializecumulativeRecharge()
    {
      return __pbn__cumulativeRecharge != null;
    }
    public void ResetcumulativeRecharge()
    {
      __pbn__cumulativeRecharge = null;
    }

    /// <summary>
    /// Another nullable int[] with the same null-check rule as the other arrays.
    /// </summary>
    [global::ProtoBuf.ProtoMember(47, Name = @"cumulativeGetList")]
    public int[] cumulativeGetLists { get; set; }

    [global::ProtoBuf.ProtoMember(48)]
    public bool freeDraw
    {
      get { return __pbn__freeDraw ?? default(bool); }
      set { __pbn__freeDraw = value; }
    }
    public bool ShouldSerializefreeDraw()
    {
      return __pbn__freeDraw != null;
    }
    public void ResetfreeDraw()
    {
      __pbn__freeDraw = null;
    }

    [global::ProtoBuf.ProtoMember(49)]
    public bool firstRechargeReward
    {
      get { return __pbn__firstRechargeReward ?? default(bool); }
      set { __pbn__firstRechargeReward = value; }
    }
    public bool ShouldSerializefirstRechargeReward()
    {
      return __pbn__firstRechargeReward != null;
    }
    public void ResetfirstRechargeReward()
    {
      __pbn__firstRechargeReward = null;
    }

    /// <summary>
    /// Filled with StoreItemsInfo elements by adding to the list created in the constructor. An
    /// empty list after reading means field 50 had no elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, Name = @"storeItemList")]
    public List<StoreItemsInfo> storeItemLists { get; private set; }

    [global::ProtoBuf.ProtoMember(51, Name = @"challengeTimesList")]
    public List<ChallengeTimesInfo> challengeTimesLists { get; private set; }

    [global::ProtoBuf.ProtoMember(52, Name = @"equipInfoList")]
    public List<EquipInfo> equipInfoLists { get; private set; }

    [global::ProtoBuf.ProtoMember(53, Name = @"shopPeck")]
    public List<ShopPeck> shopPecks { get; private set; }

    /// <summary>
    /// Another nullable int[] with the same null-check rule as the other arrays.
    /// </summary>
    [global::ProtoBuf.ProtoMember(54, Name = @"noviceTipList")]
    public int[] noviceTipLists { get; set; }

    [global::ProtoBuf.ProtoMember(55, Name = @"shopDiamond")]
    public List<ShopDiamond> shopDiamonds { get; private set; }

    [global::ProtoBuf.ProtoMember(56, Name = @"shopReplenishment")]
    public List<ShopReplenishment> shopReplenishments { get; private set; }

    [global::ProtoBuf.ProtoMember(57)]
    public int turntableCount
    {
      get { return __pbn__turntableCount ?? default(int); }
      set { __pbn__turntableCount = value; }
    }
    public bool ShouldSerializeturntableCount()
    {
      return __pbn__turntableCount != null;
    }
    public void ResetturntableCount()
    {
      __pbn__turntableCount = null;
    }

    [global::ProtoBuf.ProtoMember(58)]
    public int completeTurntableCount
    {
      get { return __pbn__completeTurntableCount ?? default(int); }
      set { __pbn__completeTurntableCount = value; }
    }
    public bool ShouldSerializecompleteTurntableCount()
    {
      return __pbn__completeTurntableCount != null;
    }
    public void ResetcompleteTurntableCount()
    {
      __pbn__completeTurntableCount = null;
    }

    [global::ProtoBuf.ProtoMember(59)]
    public int payTurntable
    {
      get { return __pbn__payTurntable ?? default(int); }
      set { __pbn__payTurntable = value; }
    }
    public bool ShouldSerializepayTurntable()
    {
      return __pbn__payTurntable != null;
    }
    public void ResetpayTurntable()
    {
      __pbn__payTurntable = null;
    }

    [global::ProtoBuf.ProtoMember(60, Name = @"predictionDataList")]
    public List<PredictionData> predictionDataLists { get; private set; }

    /// <summary>
    /// Stored as a 32-bit int like the other scalars. An unset value reads as 0, indistinguishable
    /// from an explicit 0 without ShouldSerializeloginTime.
    /// </summary>
    [global::ProtoBuf.ProtoMember(61)]
    public int loginTime
    {
      get { return __pbn__loginTime ?? default(int); }
      set { __pbn__loginTime = value; }
    }
    public bool ShouldSerializeloginTime()
    {
      return __pbn__loginTime != null;
    }
    public void ResetloginTime()
    {
      __pbn__loginTime = null;
    }

    [global::ProtoBuf.ProtoMember(62)]
    public int buyVitalityCount
    {
      get { return __pbn__buyVitalityCount ?? default(int); }
      set { __pbn__buyVitalityCount = value; }
    }
    public bool ShouldSerializebuyVitalityCount()
    {
      return __pbn__buyVitalityCount != null;
    }
    public void ResetbuyVitalityCount()
    {
      __pbn__buyVitalityCount = null;
    }

    [global::ProtoBuf.ProtoMember(63)]
    public int buyGoldCount
    {
      get { return __pbn__buyGoldCount ?? default(int); }
      set { __pbn__buyGoldCount = value; }
    }
    public bool ShouldSerializebuyGoldCount()
    {
      return __pbn__buyGoldCount != null;
    }
    public void ResetbuyGoldCount()
    {
      __pbn__buyGoldCount = null;
    }

    [global::ProtoBuf.ProtoMember(64)]
    public int lastVitalityTime
    {
      get { return __pbn__lastVitalityTime ?? default(int); }
      set { __pbn__lastVitalityTime = value; }
    }
    public bool ShouldSerializelastVitalityTime()
    {
      return __pbn__lastVitalityTime != null;
    }
    public void ResetlastVitalityTime()
    {
      __pbn__lastVitalityTime = null;
    }

    [global::ProtoBuf.ProtoMember(65, Name = @"competitive")]
    public int Competitive
    {
      get { return __pbn__Competitive ?? default(int); }
      set { __pbn__Competitive = value; }
    }
    public bool ShouldSerializeCompetitive()
    {
      return __pbn__Competitive != null;
    }
    public void ResetCompetitive()
    {
      __pbn__Competitive = null;
    }

    [global::ProtoBuf.ProtoMember(66)]
    public int infiniteRankScore
    {
      get { return __pbn__infiniteRankScore ?? default(int); }
      set { __pbn__infiniteRankScore = value; }
    }
    public bool ShouldSerializeinfiniteRankScore()
    {
      return __pbn__infiniteRankScore != null;
    }
    public void ResetinfiniteRankScore()
    {
      __pbn__infiniteRankScore = null;
    }

    [global::ProtoBuf.ProtoMember(67)]
    public int infiniteMaxStratum
    {
      get { return __pbn__infiniteMaxStratum ?? default(int); }
      set { __pbn__infiniteMaxStratum = value; }
    }
    public bool ShouldSerializeinfiniteMaxStratum()
    {
      return __pbn__infiniteMaxStratum != null;
    }
    public void ResetinfiniteMaxStratum()
    {
      __pbn__infiniteMaxStratum = null;
    }

    [global::ProtoBuf.ProtoMember(68)]
    public int infiniteUnlockStratum
    {
      get { return __pbn__infiniteUnlockStratum ?? default(int); }
      set { __pbn__infiniteUnlockStratum = value; }
    }
    public bool ShouldSerializeinfiniteUnlockStratum()
    {
      return __pbn__infiniteUnlockStratum != null;
    }
    public void ResetinfiniteUnlockStratum()
    {
      __pbn__infiniteUnlockStratum = null;
    }

    [global::ProtoBuf.ProtoMember(69)]
    public int surplusAncientEnergy
    {
      get { return __pbn__surplusAncientEnergy ?? default(int); }
      set { __pbn__surplusAncientEnergy = value; }
    }
    public bool ShouldSerializesurplusAncientEnergy()
    {
      return __pbn__surplusAncientEnergy != null;
    }
    public void ResetsurplusAncientEnergy()
    {
      __pbn__surplusAncientEnergy = null;
    }

    [global::ProtoBuf.ProtoMember(70)]
    public int infiniteChallengeTimes
    {
      get { return __pbn__infiniteChallengeTimes ?? default(int); }
      set { __pbn__infiniteChallengeTimes = value; }
    }
    public bool ShouldSerializeinfiniteChallengeTimes()
    {
      return __pbn__infiniteChallengeTimes != null;
    }
    public void ResetinfiniteChallengeTimes()
    {
      __pbn__infiniteChallengeTimes = null;
    }

    [global::ProtoBuf.ProtoMember(71)]
    public int infiniteGainEnergy
    {
      get { return __pbn__infiniteGainEnergy ?? default(int); }
      set { __pbn__infiniteGainEnergy = value; }
    }
    public bool ShouldSerializeinfiniteGainEnergy()
    {
      return __pbn__infiniteGainEnergy != null;
    }
    public void ResetinfiniteGainEnergy()
    {
      __pbn__infiniteGainEnergy = null;
    }

    [global::ProtoBuf.ProtoMember(72)]
    public int infiniteGainDebris
    {
      get { return __pbn__infiniteGainDebris ?? default(int); }
      set { __pbn__infiniteGainDebris = value; }
    }
    public bool ShouldSerializeinfiniteGainDebris()
    {
      return __pbn__infiniteGainDebris != null;
    }
    public void ResetinfiniteGainDebris()
    {
      __pbn__infiniteGainDebris = null;
    }

    /// <summary>
    /// A nested message; null means field 73 was absent or never assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(73)]
    public GuideInfo guideInfo { get; set; }

    [global::ProtoBuf.ProtoMember(74)]
    public bool firstWin
    {
      get { return __pbn__firstWin ?? default(bool); }
      set { __pbn__firstWin = value; }
    }
    public bool ShouldSerializefirstWin()
    {
      return __pbn__firstWin != null;
    }
    public void ResetfirstWin()
    {
      __pbn__firstWin = null;
    }

    /// <summary>
    /// Rank (field 75) and Ranking (field 76) are separate fields with separate presence. Setting
    /// one never touches the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(75, Name = @"rank")]
    public int Rank
    {
      get { return __pbn__Rank ?? default(int); }
      set { __pbn__Rank = value; }
    }
    public bool ShouldSerializeRank()
    {
      return __pbn__Rank != null;
    }
    public void ResetRank()
    {
      __pbn__Rank = null;
    }

    [global::ProtoBuf.ProtoMember(76, Name = @"ranking")]
    public int Ranking
    {
      get { return __pbn__Ranking ?? default(int); }
      set { __pbn__Ranking = value; }
    }
    public bool ShouldSerializeRanking()
    {
      return __pbn__Ranking != null;
    }
    public void ResetRanking()
    {
      __pbn__Ranking = null;
    }

    [global::ProtoBuf.ProtoMember(77)]
    public int winStreakNum
    {
      get { return __pbn__winStreakNum ?? default(int); }
      set { __pbn__winStreakNum = value; }
    }
    public bool ShouldSerializewinStreakNum()
    {
      return __pbn__winStreakNum != null;
    }
    public void ResetwinStreakNum()
    {
      __pbn__winStreakNum = null;
    }

    /// <summary>
    /// This is the fourth List&lt;LineupInfo&gt;, alongside pvpLineupLists, infiniteLineupInfoLists
    /// and generalLineupInfoLists. Each one is a distinct list tied to its own field number, so
    /// lineups read from field 78 land only here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(78, Name = @"teamLineupList")]
    public List<LineupInfo> teamLineupLists { get; private set; }

    /// <summary>
    /// Field 79 is the highest number in this message. Any new member needs a number not already
    /// used here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(79)]
    public int pvpStarCount
    {
      get { return __pbn__pvpStarCount ?? default(int); }
      set { __pbn__pvpStarCount = value; }
    }
    public bool ShouldSerializepvpStarCount()
    {
      return __pbn__pvpStarCount != null;
    }
    /// <summary>
    /// Like every Reset method, this only nulls the backing field. The next serialization then
    /// omits field 79, and pvpStarCount reads 0.
    /// </summary>
    public void ResetpvpStarCount()
    {
      __pbn__pvpStarCount = null;
    }

  }

}
