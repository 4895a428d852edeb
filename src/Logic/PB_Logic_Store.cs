#pragma warning disable 1591, 0612, 3021, 8981

namespace Logic
{

  [global::ProtoBuf.ProtoContract()]
  public class StoreGoodsGetReq
  {
    /// <summary>
    /// On a new instance the Cmd getter returns 0, because the backing field is null. Assigning 0
    /// still stores a value, so ShouldSerializeCmd becomes true and tag 1 is written with 0. To
    /// find out whether a peer sent the field, check ShouldSerializeCmd, not the getter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize followed by the member name before it writes a member,
    /// and skips the member when this returns false.
    /// </summary>
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    /// <summary>
    /// ResetCmd puts the field back in the absent state, so it is left out on the next write.
    /// Assigning 0 does not do this.
    /// </summary>
    public void ResetCmd() => __pbn__Cmd = null;
    /// <summary>
    /// Null means absent on the wire. Any stored value, 0 included, means present.
    /// </summary>
    private int? __pbn__Cmd;

    /// <summary>
    /// This member has no Name override, so protobuf-net uses the property name refreshType. Only
    /// tag 2 travels on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int refreshType
    {
      get { return __pbn__refreshType.GetValueOrDefault(); }
      set { __pbn__refreshType = value; }
    }
    public bool ShouldSerializerefreshType() => __pbn__refreshType != null;
    public void ResetrefreshType() => __pbn__refreshType = null;
    private int? __pbn__refreshType;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int storeType
    {
      get { return __pbn__storeType.GetValueOrDefault(); }
      set { __pbn__storeType = value; }
    }
    public bool ShouldSerializestoreType() => __pbn__storeType != null;
    public void ResetstoreType() => __pbn__storeType = null;
    private int? __pbn__storeType;
  }

  [global::ProtoBuf.ProtoContract()]
  public class StoreGoodsGetRsp
  {
    /// <summary>
    /// goodsLists has a private setter, so this constructor is the only place the list is created.
    /// Deserialization appends each tag 4 entry to this existing list, so it is never null on an
    /// instance built here.
    /// </summary>
    public StoreGoodsGetRsp()
    {
      this.goodsLists = new global::System.Collections.Generic.List<GoodsInfo>();
    }

    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }

    /// <summary>
    /// Diamond reads as 0 both when absent and when sent as 0. ShouldSerializeDiamond separates the
    /// two cases.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"diamond", IsRequired = false)]
    public int Diamond
    {
      get { return __pbn__Diamond.GetValueOrDefault(); }
      set { __pbn__Diamond = value; }
    }
    public bool ShouldSerializeDiamond() => __pbn__Diamond != null;
    public void ResetDiamond() => __pbn__Diamond = null;
    private int? __pbn__Diamond;

    /// <summary>
    /// The Name override gives goodsList as the schema name, while the C# property is goodsLists.
    /// Each element is written as its own tag 4 record. An empty list writes nothing for this
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"goodsList")]
    public global::System.Collections.Generic.List<GoodsInfo> goodsLists { get; private set; }

    /// <summary>
    /// leftTime follows the same presence rule as the other nullable ints. An unset value reads as
    /// 0 and is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    public int leftTime
    {
      get { return __pbn__leftTime.GetValueOrDefault(); }
      set { __pbn__leftTime = value; }
    }
    public bool ShouldSerializeleftTime() => __pbn__leftTime != null;
    public void ResetleftTime() => __pbn__leftTime = null;
    private int? __pbn__leftTime;
  }

  [global::ProtoBuf.ProtoContract()]
  public class StoreItemBuyReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;

    /// <summary>
    /// In this request primaryId is an int. In StoreItemBuyRsp the field with the same name is a
    /// string at tag 5, so moving a value between the two needs a conversion.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int primaryId
    {
      get { return __pbn__primaryId.GetValueOrDefault(); }
      set { __pbn__primaryId = value; }
    }
    public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
    public void ResetprimaryId() => __pbn__primaryId = null;
    private int? __pbn__primaryId;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int storeType
    {
      get { return __pbn__storeType.GetValueOrDefault(); }
      set { __pbn__storeType = value; }
    }
    public bool ShouldSerializestoreType() => __pbn__storeType != null;
    public void ResetstoreType() => __pbn__storeType = null;
    private int? __pbn__storeType;
  }

  [global::ProtoBuf.ProtoContract()]
  public class StoreItemBuyRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int consumeType
    {
      get { return __pbn__consumeType.GetValueOrDefault(); }
      set { __pbn__consumeType = value; }
    }
    public bool ShouldSerializeconsumeType() => __pbn__consumeType != null;
    public void ResetconsumeType() => __pbn__consumeType = null;
    private int? __pbn__consumeType;

    /// <summary>
    /// leftValue is stored and sent on its own, apart from consumeType. Nothing in this class links
    /// the two values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public int leftValue
    {
      get { return __pbn__leftValue.GetValueOrDefault(); }
      set { __pbn__leftValue = value; }
    }
    public bool ShouldSerializeleftValue() => __pbn__leftValue != null;
    public void ResetleftValue() => __pbn__leftValue = null;
    private int? __pbn__leftValue;

    /// <summary>
    /// DefaultValue("") matches what the getter returns for null. Presence still depends on null
    /// alone, so assigning "" sends an empty string, while never assigning sends nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string primaryId
    {
      // The getter replaces null with "", so callers never receive null from primaryId even when
      // the field was absent.
      get { return __pbn__primaryId ?? ""; }
      set { __pbn__primaryId = value; }
    }
    public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
    public void ResetprimaryId() => __pbn__primaryId = null;
    private string __pbn__primaryId;

    /// <summary>
    /// Unlike the List members, this int array is not created in a constructor and has a public
    /// setter. It stays null on a new instance until it is assigned or a message carrying tag 6 is
    /// read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"slotTypeList")]
    public int[] slotTypeLists { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class SoldierUpgradeReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;

    /// <summary>
    /// soldierId is a string with the same null-means-absent rule as primaryId above. For example,
    /// an unset id reads as "" and ShouldSerializesoldierId returns false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string soldierId
    {
      get { return __pbn__soldierId ?? ""; }
      set { __pbn__soldierId = value; }
    }
    public bool ShouldSerializesoldierId() => __pbn__soldierId != null;
    public void ResetsoldierId() => __pbn__soldierId = null;
    private string __pbn__soldierId;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int itemId
    {
      get { return __pbn__itemId.GetValueOrDefault(); }
      set { __pbn__itemId = value; }
    }
    public bool ShouldSerializeitemId() => __pbn__itemId != null;
    public void ResetitemId() => __pbn__itemId = null;
    private int? __pbn__itemId;

    /// <summary>
    /// Count is set apart from itemId, and this type does not check the pair against each other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name="count", IsRequired = false)]
    public int Count
    {
      get { return __pbn__Count.GetValueOrDefault(); }
      set { __pbn__Count = value; }
    }
    public bool ShouldSerializeCount() => __pbn__Count != null;
    public void ResetCount() => __pbn__Count = null;
    private int? __pbn__Count;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SoldierUpgradeRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }

    /// <summary>
    /// The Soldier member is a nested message with no ShouldSerialize method. It is written only
    /// when it is not null, and a null value is simply left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"soldier", IsRequired = false)]
    public Soldier Soldier { get; set; }

    /// <summary>
    /// itemInfo is a single nested ItemInfo here, while SoldierAscendStarRsp carries a list of
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public ItemInfo itemInfo { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class SoldierAscendStarReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string soldierId
    {
      get { return __pbn__soldierId ?? ""; }
      set { __pbn__soldierId = value; }
    }
    public bool ShouldSerializesoldierId() => __pbn__soldierId != null;
    public void ResetsoldierId() => __pbn__soldierId = null;
    private string __pbn__soldierId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SoldierAscendStarRsp
  {
    /// <summary>
    /// As in StoreGoodsGetRsp, the list is created up front because its setter is private, and
    /// deserialized tag 4 entries are added to it.
    /// </summary>
    public SoldierAscendStarRsp()
    {
      this.itemInfoes = new global::System.Collections.Generic.List<ItemInfo>();
    }

    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }

    /// <summary>
    /// Gold reads as 0 when absent. Use ShouldSerializeGold to find out whether it was actually
    /// sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"gold", IsRequired = false)]
    public int Gold
    {
      get { return __pbn__Gold.GetValueOrDefault(); }
      set { __pbn__Gold = value; }
    }
    public bool ShouldSerializeGold() => __pbn__Gold != null;
    public void ResetGold() => __pbn__Gold = null;
    private int? __pbn__Gold;

    /// <summary>
    /// The schema name is the singular itemInfo, but the field is repeated, so each ItemInfo is its
    /// own tag 4 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"itemInfo")]
    public global::System.Collections.Generic.List<ItemInfo> itemInfoes { get; private set; }
  }

  /// <summary>
  /// This request carries only Cmd, so an instance with Cmd unset writes an empty message.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class TaskListGetReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TaskListGetRsp
  {
    public TaskListGetRsp()
    {
      // taskLists is created here for the same reason as the other list members: deserialization
      // fills it in place.
      this.taskLists = new global::System.Collections.Generic.List<TaskInfo>();
    }

    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }

    [global::ProtoBuf.ProtoMember(3, Name=@"taskList")]
    public global::System.Collections.Generic.List<TaskInfo> taskLists { get; private set; }

    /// <summary>
    /// In this response boxId sits at tag 4, after the list. In TaskTreasureBoxGetRsp it sits at
    /// tag 3, so tag numbers are not shared across messages even when names match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public int boxId
    {
      get { return __pbn__boxId.GetValueOrDefault(); }
      set { __pbn__boxId = value; }
    }
    public bool ShouldSerializeboxId() => __pbn__boxId != null;
    public void ResetboxId() => __pbn__boxId = null;
    private int? __pbn__boxId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TaskRewardGetReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;

    /// <summary>
    /// taskId is an int. When it is unset the getter gives 0 and the field is left out of the
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int taskId
    {
      get { return __pbn__taskId.GetValueOrDefault(); }
      set { __pbn__taskId = value; }
    }
    public bool ShouldSerializetaskId() => __pbn__taskId != null;
    public void ResettaskId() => __pbn__taskId = null;
    private int? __pbn__taskId;
  }

  /// <summary>
  /// Besides Code and extraMessage, this response has no fields of its own.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class TaskRewardGetRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class TaskTreasureBoxGetReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;

    /// <summary>
    /// boxId in the request and boxId in TaskTreasureBoxGetRsp are separate fields on separate
    /// messages. This class does not copy one into the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int boxId
    {
      get { return __pbn__boxId.GetValueOrDefault(); }
      set { __pbn__boxId = value; }
    }
    public bool ShouldSerializeboxId() => __pbn__boxId != null;
    public void ResetboxId() => __pbn__boxId = null;
    private int? __pbn__boxId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TaskTreasureBoxGetRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int boxId
    {
      get { return __pbn__boxId.GetValueOrDefault(); }
      set { __pbn__boxId = value; }
    }
    public bool ShouldSerializeboxId() => __pbn__boxId != null;
    public void ResetboxId() => __pbn__boxId = null;
    private int? __pbn__boxId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class AchievementRewardGetReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;

    /// <summary>
    /// achievementId defaults to 0 when absent, like the other int ids in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int achievementId
    {
      get { return __pbn__achievementId.GetValueOrDefault(); }
      set { __pbn__achievementId = value; }
    }
    public bool ShouldSerializeachievementId() => __pbn__achievementId != null;
    public void ResetachievementId() => __pbn__achievementId = null;
    private int? __pbn__achievementId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class AchievementRewardGetRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class AchievementListGetReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="cmd", IsRequired = false)]
    public int Cmd
    {
      get { return __pbn__Cmd.GetValueOrDefault(); }
      set { __pbn__Cmd = value; }
    }
    public bool ShouldSerializeCmd() => __pbn__Cmd != null;
    public void ResetCmd() => __pbn__Cmd = null;
    private int? __pbn__Cmd;
  }

  [global::ProtoBuf.ProtoContract()]
  public class AchievementListGetRsp
  {
    public AchievementListGetRsp()
    {
      // The achievement list holds TaskInfo elements, the same element type as
      // TaskListGetRsp.taskLists, and is created here so deserialization can append to it.
      this.achievementLists = new global::System.Collections.Generic.List<TaskInfo>();
    }

    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public ExtraMessage extraMessage { get; set; }

    /// <summary>
    /// The schema name achievementList maps to tag 3. The property name adds an s, as the other
    /// list members do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"achievementList")]
    public global::System.Collections.Generic.List<TaskInfo> achievementLists { get; private set; }
  }

}

#pragma warning restore 1591, 0612, 3021, 8981
