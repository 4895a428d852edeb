/*
 * Declares the request and reply message types that protobuf-net serializes for dispatch tasks,
 * item draws, mail and equipment actions; the classes hold data only and have no logic beyond
 * accessors. Each request puts its Cmd number at tag 1, and each reply puts its Code at tag 1 and
 * an extraMessage at tag 2, so every reply shares the same leading layout. Scalar and string
 * members keep their value in a nullable backing field, and a matching ShouldSerialize method lets
 * the serializer skip members that were never assigned. Repeated members are lists created in the
 * constructor and exposed with a private setter, so callers fill them in place.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace Logic {
#region Messages
//拆包返回
[global::ProtoBuf.ProtoContract()]
public class TaskDispatchRsp {
  /// <summary>
  /// The parameterless constructor lets the serializer create an empty instance before assigning
  /// the members it reads; a new instance has every backing field null, so each ShouldSerialize
  /// check returns false until a setter runs.
  /// </summary>
  public TaskDispatchRsp() {}

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    // The getter hides the null state: new TaskDispatchRsp().Code reads 0 with
    // ShouldSerializeCode() false, while after Code = 0 it still reads 0 but ShouldSerializeCode()
    // is true, so callers that must tell an absent code from an explicit zero have to check
    // ShouldSerializeCode.
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  /// <summary>
  /// The serializer finds this method by name, ShouldSerialize followed by the exact member name,
  /// so renaming Code without renaming this method detaches the presence check from the property.
  /// </summary>
  public bool ShouldSerializeCode() => __pbn__Code != null;
  /// <summary>
  /// Reset returns Code to the unset state, after which it reads 0 and ShouldSerializeCode returns
  /// false, so the field is left out of the next serialization.
  /// </summary>
  public void ResetCode() => __pbn__Code = null;
  /// <summary>
  /// The nullable field is the only storage for Code; null means never assigned or reset, and any
  /// assigned value, including 0, counts as present.
  /// </summary>
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }
}

//任务取消包
[global::ProtoBuf.ProtoContract()]
public class DispatchTaskCancelReq {
  public DispatchTaskCancelReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    // Requests mirror the reply pattern with Cmd at tag 1; an unassigned Cmd reads as 0 but is not
    // marked present, so the receiver sees the field as absent rather than as an explicit 0.
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
  
  //任务ID
  [global::ProtoBuf.ProtoMember(2)]
  [global::System.ComponentModel.DefaultValue("")]
  public string taskId {
    // Assigning null goes straight into the backing field and makes taskId unset again, the same
    // as ResettaskId, while assigning an empty string marks it present for ShouldSerializetaskId
    // even though both cases read back as an empty string.
    get {return __pbn__taskId ?? "";}
    set {__pbn__taskId = value;}
  }
  /// <summary>
  /// The lowercase t follows the property name taskId exactly, as the name-based lookup requires;
  /// changing the property's casing means changing this method and ResettaskId too.
  /// </summary>
  public bool ShouldSerializetaskId() => __pbn__taskId != null;
  public void ResettaskId() => __pbn__taskId = null;
  private string __pbn__taskId;
}

//取消返回包
[global::ProtoBuf.ProtoContract()]
public class DispatchTaskCancelRsp {
  public DispatchTaskCancelRsp() {}

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }
}

//任务收取奖励请求包
[global::ProtoBuf.ProtoContract()]
public class DispatchRewardGetReq {
  public DispatchRewardGetReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
  
  //任务ID
  [global::ProtoBuf.ProtoMember(2)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string taskId {
    // Same string handling as in DispatchTaskCancelReq, and the two requests share the identical
    // tag layout, Cmd at 1 and taskId at 2, so identical values give identical bytes for both
    // types and only the Cmd value sets them apart.
    get {return __pbn__taskId ?? "";}
    set {__pbn__taskId = value;}
  }
  public bool ShouldSerializetaskId() => __pbn__taskId != null;
  public void ResettaskId() => __pbn__taskId = null;
  private string __pbn__taskId;
}

//任务收取奖励返回包
[global::ProtoBuf.ProtoContract()]
public class DispatchRewardGetRsp {
  public DispatchRewardGetRsp() {}

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }

  /// <summary>
  /// Tag 3 holds a single DispatchTaskInfo; when no task is assigned the property is null and
  /// nothing is written for tag 3.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3)]
  public DispatchTaskInfo newDispatchTask { get; set; }
}

//任务信息列表请求包
[global::ProtoBuf.ProtoContract()]
public class DispatchTaskListGetReq {
  public DispatchTaskListGetReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
}

//任务信息列表返回包
[global::ProtoBuf.ProtoContract()]
public class DispatchTaskListGetRsp {
  public DispatchTaskListGetRsp() {
    // The list is created here and the setter is private, so dispatchTaskLists is never null on an
    // instance built through this constructor; senders call Add on it and the serializer fills the
    // same instance while reading.
    this.dispatchTaskLists = new global::System.Collections.Generic.List<DispatchTaskInfo>();
  }

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }

  /// <summary>
  /// Only tag 3 identifies this repeated field in the binary encoding; the Name text differs from
  /// the property name by the trailing s, and neither name changes the bytes, whereas changing the
  /// tag number breaks agreement with any peer still using tag 3.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"dispatchTaskList")]
  public global::System.Collections.Generic.List<DispatchTaskInfo> dispatchTaskLists { get; private set; }
}

//物品抽选请求包
[global::ProtoBuf.ProtoContract()]
public class GoodsDrawReq {
  public GoodsDrawReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;

  //抽选类型
  [global::ProtoBuf.ProtoMember(2)]
  public int drawType {
    get {return __pbn__drawType ?? default(int);}
    set {__pbn__drawType = value;}
  }
  public bool ShouldSerializedrawType() => __pbn__drawType != null;
  public void ResetdrawType() => __pbn__drawType = null;
  private int? __pbn__drawType;

  //抽选次数
  [global::ProtoBuf.ProtoMember(3)]
  public int drawTimes {
    // An unset drawTimes reads as 0, the same as an explicit 0, so code that validates the draw
    // count should look at ShouldSerializedrawTimes to tell a missing count from a zero one.
    get {return __pbn__drawTimes ?? default(int);}
    set {__pbn__drawTimes = value;}
  }
  public bool ShouldSerializedrawTimes() => __pbn__drawTimes != null;
  public void ResetdrawTimes() => __pbn__drawTimes = null;
  private int? __pbn__drawTimes;

  //抽卡类型 1 探索 2 日常
  [global::ProtoBuf.ProtoMember(4)]
  public int selectType {
    get {return __pbn__selectType ?? default(int);}
    set {__pbn__selectType = value;}
  }
  public bool ShouldSerializeselectType() => __pbn__selectType != null;
  public void ResetselectType() => __pbn__selectType = null;
  private int? __pbn__selectType;
}

//物品抽选返回包
[global::ProtoBuf.ProtoContract()]
public class GoodsDrawRsp {
  public GoodsDrawRsp() {
    // Initialised like the task list so goodsLists starts empty rather than null; a reply with no
    // goods writes nothing for tag 3 and a reader gets this empty list back.
    this.goodsLists = new global::System.Collections.Generic.List<GoodsData>();
  }

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }

  [global::ProtoBuf.ProtoMember(3, Name=@"goodsList")]
  public global::System.Collections.Generic.List<GoodsData> goodsLists { get; private set; }
}

//每日免费抽选请求包
[global::ProtoBuf.ProtoContract()]
public class PredictionDrawReq {
  public PredictionDrawReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
}

//每日免费抽选返回包
[global::ProtoBuf.ProtoContract()]
public class PredictionDrawRsp {
  public PredictionDrawRsp() {
    // PredictionDrawRsp repeats the GoodsDrawRsp layout tag for tag, Code at 1, extraMessage at 2
    // and a GoodsData list at 3, so code handling the goods list can treat both replies the same
    // way.
    this.goodsLists = new global::System.Collections.Generic.List<GoodsData>();
  }

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }

  [global::ProtoBuf.ProtoMember(3, Name=@"goodsList")]
  public global::System.Collections.Generic.List<GoodsData> goodsLists { get; private set; }
}
//---------------------------------------- Email ---------------------------

//邮件信息
[global::ProtoBuf.ProtoContract()]
public class EmailRewardGetReq {
  public EmailRewardGetReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
  
  //邮件ID
  [global::ProtoBuf.ProtoMember(2)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string primaryId {
    // Like the other strings, primaryId falls back to an empty string when unset, so an empty
    // value here cannot be told apart from a missing one without ShouldSerializeprimaryId.
    get {return __pbn__primaryId ?? "";}
    set {__pbn__primaryId = value;}
  }
  public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
  public void ResetprimaryId() => __pbn__primaryId = null;
  private string __pbn__primaryId;

  //选择传回 1 领取所有 2 单领
  [global::ProtoBuf.ProtoMember(3)]
  public int selectType {
    get {return __pbn__selectType ?? default(int);}
    set {__pbn__selectType = value;}
  }
  public bool ShouldSerializeselectType() => __pbn__selectType != null;
  public void ResetselectType() => __pbn__selectType = null;
  private int? __pbn__selectType;
}

//邮件信息状态
[global::ProtoBuf.ProtoContract()]
public class EmailRewardGetRsp {
  public EmailRewardGetRsp() {
    // Both lists are created up front so primaryLists and equipLists are usable at once; they are
    // independent repeated fields at tags 3 and 4, and nothing here keeps their lengths or orders
    // in step.
    this.primaryLists = new global::System.Collections.Generic.List<string>();
    this.equipLists = new global::System.Collections.Generic.List<EquipInfo>();
  }

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }

  /// <summary>
  /// A repeated string field: each entry is written as its own tag 3 value in list order, and an
  /// empty list writes no tag 3 at all.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"primaryList")]
  public global::System.Collections.Generic.List<string> primaryLists { get; private set; }

  [global::ProtoBuf.ProtoMember(4, Name=@"equipList")]
  public global::System.Collections.Generic.List<EquipInfo> equipLists { get; private set; }
}

//邮件删除
[global::ProtoBuf.ProtoContract()]
public class EmailDeleteReq {
  public EmailDeleteReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
  
  //邮件ID
  [global::ProtoBuf.ProtoMember(2)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string primaryId {
    get {return __pbn__primaryId ?? "";}
    set {__pbn__primaryId = value;}
  }
  public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
  public void ResetprimaryId() => __pbn__primaryId = null;
  private string __pbn__primaryId;

  //选择模式 1 单发，2 全发
  [global::ProtoBuf.ProtoMember(3)]
  public int selectType {
    // The request carries both an id and a selectType, and each is optional on the wire; setting
    // only selectType leaves primaryId reading as an empty string and unmarked as present.
    get {return __pbn__selectType ?? default(int);}
    set {__pbn__selectType = value;}
  }
  public bool ShouldSerializeselectType() => __pbn__selectType != null;
  public void ResetselectType() => __pbn__selectType = null;
  private int? __pbn__selectType;
}

//邮件删除状态
[global::ProtoBuf.ProtoContract()]
public class EmailDeleteRsp {
  public EmailDeleteRsp() {}

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }
}

//邮件阅读
[global::ProtoBuf.ProtoContract()]
public class EmailReadReq {
  public EmailReadReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
  
  //邮件ID
  [global::ProtoBuf.ProtoMember(2)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string primaryId {
    get {return __pbn__primaryId ?? "";}
    set {__pbn__primaryId = value;}
  }
  public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
  public void ResetprimaryId() => __pbn__primaryId = null;
  private string __pbn__primaryId;
}

//邮件阅读状态
[global::ProtoBuf.ProtoContract()]
public class EmailReadRsp {
  public EmailReadRsp() {}

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }
}

//邮件信息列表查询
[global::ProtoBuf.ProtoContract()]
public class EmailListGetReq {
  public EmailListGetReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;
}

//邮件信息列表返回
[global::ProtoBuf.ProtoContract()]
public class EmailListGetRsp {
  public EmailListGetRsp() {
    // emailLists starts empty, and because the setter is private, callers clear or add to it
    // instead of assigning a new list.
    this.emailLists = new global::System.Collections.Generic.List<EmailData>();
  }

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }

  [global::ProtoBuf.ProtoMember(3, Name=@"emailList")]
  public global::System.Collections.Generic.List<EmailData> emailLists { get; private set; }
}
//---------------------------------- 装备 --------------------------------

//装备/卸载装备请求
[global::ProtoBuf.ProtoContract()]
public class EquipWearReq {
  public EquipWearReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;

  //选项
  [global::ProtoBuf.ProtoMember(2)]
  public int selectType {
    get {return __pbn__selectType ?? default(int);}
    set {__pbn__selectType = value;}
  }
  public bool ShouldSerializeselectType() => __pbn__selectType != null;
  public void ResetselectType() => __pbn__selectType = null;
  private int? __pbn__selectType;
  
  //装备人
  [global::ProtoBuf.ProtoMember(3, Name=@"equiptor")]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string Equiptor {
    // The Name for tag 3 is lowercase equiptor while the property is Equiptor; as with the other
    // members only the number 3 matters in the encoding, and an unset value reads as an empty
    // string.
    get {return __pbn__Equiptor ?? "";}
    set {__pbn__Equiptor = value;}
  }
  public bool ShouldSerializeEquiptor() => __pbn__Equiptor != null;
  public void ResetEquiptor() => __pbn__Equiptor = null;
  private string __pbn__Equiptor;
  
  //装备ID
  [global::ProtoBuf.ProtoMember(4)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string primaryId {
    get {return __pbn__primaryId ?? "";}
    set {__pbn__primaryId = value;}
  }
  public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
  public void ResetprimaryId() => __pbn__primaryId = null;
  private string __pbn__primaryId;
}

//装备/卸载装备返回包
[global::ProtoBuf.ProtoContract()]
public class EquipWearRsp {
  public EquipWearRsp() {}

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }
}

//装备强化
[global::ProtoBuf.ProtoContract()]
public class EquipIntensifyReq {
  public EquipIntensifyReq() {
    // Both repeated members are created here, so an enhancement request can carry items and
    // several equipment ids at once without null checks.
    this.itemLists = new global::System.Collections.Generic.List<ItemInfo>();
    this.primaryIdLists = new global::System.Collections.Generic.List<string>();
  }

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;

  //选项
  [global::ProtoBuf.ProtoMember(2)]
  public int selectType {
    get {return __pbn__selectType ?? default(int);}
    set {__pbn__selectType = value;}
  }
  public bool ShouldSerializeselectType() => __pbn__selectType != null;
  public void ResetselectType() => __pbn__selectType = null;
  private int? __pbn__selectType;

  /// <summary>
  /// Tag 3 repeats ItemInfo entries, each written as a nested message in list order.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"itemList")]
  public global::System.Collections.Generic.List<ItemInfo> itemLists { get; private set; }

  //强化装备
  [global::ProtoBuf.ProtoMember(4)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string primaryId {
    get {return __pbn__primaryId ?? "";}
    set {__pbn__primaryId = value;}
  }
  public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
  public void ResetprimaryId() => __pbn__primaryId = null;
  private string __pbn__primaryId;

  /// <summary>
  /// primaryIdLists at tag 5 sits beside the single primaryId at tag 4; the two are separate
  /// fields, so filling one leaves the other untouched and a sender may fill either, both or
  /// neither.
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, Name=@"primaryIdList")]
  public global::System.Collections.Generic.List<string> primaryIdLists { get; private set; }
}

//装备强化返回包
[global::ProtoBuf.ProtoContract()]
public class EquipIntensifyRsp {
  public EquipIntensifyRsp() {}

  //返回码
  [global::ProtoBuf.ProtoMember(1, Name=@"code")]
  public int Code {
    get {return __pbn__Code ?? default(int);}
    set {__pbn__Code = value;}
  }
  public bool ShouldSerializeCode() => __pbn__Code != null;
  public void ResetCode() => __pbn__Code = null;
  private int? __pbn__Code;
  
  //扩展
  [global::ProtoBuf.ProtoMember(2)]
  public ExtraMessage extraMessage { get; set; }

  //强化结果 0 成功 1 失败
  [global::ProtoBuf.ProtoMember(3, Name=@"result")]
  public int Result {
    // Result follows the Code pattern: an unset Result also reads 0, the same as an explicit 0, so
    // ShouldSerializeResult is the only way to tell the two apart.
    get {return __pbn__Result ?? default(int);}
    set {__pbn__Result = value;}
  }
  public bool ShouldSerializeResult() => __pbn__Result != null;
  public void ResetResult() => __pbn__Result = null;
  private int? __pbn__Result;

  [global::ProtoBuf.ProtoMember(4)]
  public int equipId {
    // equipId is an int at tag 4, unlike the string primaryId the requests use to name equipment;
    // an unset value reads 0.
    get {return __pbn__equipId ?? default(int);}
    set {__pbn__equipId = value;}
  }
  public bool ShouldSerializeequipId() => __pbn__equipId != null;
  public void ResetequipId() => __pbn__equipId = null;
  private int? __pbn__equipId;

  [global::ProtoBuf.ProtoMember(5)]
  public int equipLv {
    get {return __pbn__equipLv ?? default(int);}
    set {__pbn__equipLv = value;}
  }
  public bool ShouldSerializeequipLv() => __pbn__equipLv != null;
  public void ResetequipLv() => __pbn__equipLv = null;
  private int? __pbn__equipLv;

  //经验
  [global::ProtoBuf.ProtoMember(6, Name=@"exp")]
  public int Exp {
    // Exp and Gold at tags 6 and 7 follow the same nullable pattern; both are int, so their values
    // are limited to the Int32 range.
    get {return __pbn__Exp ?? default(int);}
    set {__pbn__Exp = value;}
  }
  public bool ShouldSerializeExp() => __pbn__Exp != null;
  public void ResetExp() => __pbn__Exp = null;
  private int? __pbn__Exp;
  
  //金币
  [global::ProtoBuf.ProtoMember(7, Name=@"gold")]
  public int Gold {
    get {return __pbn__Gold ?? default(int);}
    set {__pbn__Gold = value;}
  }
  public bool ShouldSerializeGold() => __pbn__Gold != null;
  public void ResetGold() => __pbn__Gold = null;
  private int? __pbn__Gold;
}

/// <summary>
/// EquipEnchantReq puts primaryId at tag 3, one lower than EquipWearReq and EquipIntensifyReq,
/// which carry it at tag 4, so code copying fields between these requests must go by property names
/// rather than assume matching tags.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class EquipEnchantReq {
  public EquipEnchantReq() {}

  //命令号
  [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
  public int Cmd {
    get {return __pbn__Cmd ?? default(int);}
    set {__pbn__Cmd = value;}
  }
  public bool ShouldSerializeCmd() => __pbn__Cmd != null;
  public void ResetCmd() => __pbn__Cmd = null;
  private int? __pbn__Cmd;

  //选项
  [global::ProtoBuf.ProtoMember(2)]
  public int selectType {
    get {return __pbn__selectType ?? default(int);}
    set {__pbn__selectType = value;}
  }
  public bool ShouldSerializeselectType() => __pbn__selectType != null;
  public void ResetselectType() => __pbn__selectType = null;
  private int? __pbn__selectType;

  //装备ID
  [global::ProtoBuf.ProtoMember(3)]
  [global::System.ComponentModel.DefaultValueAttribute("")]
  public string primaryId {
    get {return __pbn__primaryId ?? "";}
    set {__pbn__primaryId = value;}
  }
  public bool ShouldSerializeprimaryId() => __pbn__primaryId != null;
  public void ResetprimaryId() => __pbn__primaryId = null;
  private string __pbn__primaryId;

  //锁定或者解锁的属性下标从1开始
  [global::ProtoBuf.ProtoMember(4, Name=@"index")]
  public int Index {
    // An unset Index reads as 0, below the 1-based numbering the field comment gives, so a 0 here
    // means the index was never set or was set to 0 on purpose; ShouldSerializeIndex tells the two
    // apart.
    get {return __pbn__Index ?? default(int);}
    set {__pbn__Index = value;}
  }
  public bool ShouldSerializeIndex() => __pbn__Index != null;
  public void ResetIndex() => __pbn__Index = null;
  private int? __pbn__Index;
}

#endregion
}
#endregion
