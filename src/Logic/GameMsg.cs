/*
 * Defines the wire contracts for request and response messages, each a plain class whose
 * properties map to numbered protobuf fields that protobuf-net reads and writes. Every request
 * class puts an int Cmd at field 1, and every response class puts an int Code at field 1; all
 * responses except GuideValueUpdateRsp add an ExtraMessage at field 2. Scalar values live in
 * nullable backing fields so that presence is tracked: protobuf-net calls each ShouldSerialize
 * method to decide whether to write a field, and the matching Reset method returns it to absent.
 * Nested messages are written only when non-null, and repeated fields only when they hold items.
 */
namespace Logic
{
	/// <summary>
	/// Largest response here. After the shared code and extra message it carries scalar values at
	/// fields 3 to 6, a repeated item list at 7 and four optional nested shop messages at 8 to 11.
	/// Field numbers form the wire contract with the peer. Renaming a property leaves decoding
	/// unchanged, but renumbering a field or reusing a number breaks it.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class OrderResultGetRsp
	{
		/// <summary>
		/// Null means Code was never set or was reset. The getter still reports 0 in that case, so
		/// only ShouldSerializeCode can tell an absent code from an explicit 0.
		/// </summary>
		private int? __pbn__Code;
		/// <summary>
		/// No DataFormat is given, so protobuf-net uses its int default, a plain varint. With field
		/// number 1 the key byte is (1 &lt;&lt; 3) | 0 = 8, so an explicit Code of 0 goes out as
		/// the two bytes 8, 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			// Any assignment, including 0, marks the field as present and makes it serialize.
			set { __pbn__Code = value; }
		}
		/// <summary>
		/// protobuf-net finds this method by its name and skips the member when it returns false.
		/// An instance that never set Code therefore writes nothing for field 1.
		/// </summary>
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		/// <summary>
		/// Returns Code to the absent state. Afterwards the getter yields 0 and the field is left
		/// off the wire.
		/// </summary>
		public void ResetCode() { __pbn__Code = null; }
		/// <summary>
		/// A reference-typed member with no ShouldSerialize pair. Presence is simply non-null, and
		/// a null value is not written at all.
		/// </summary>
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		private int? __pbn__productId;
		/// <summary>
		/// TwosComplement selects plain varint encoding. Small non-negative values take one or two
		/// bytes, while a negative value is sign-extended to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int productId
		{
			get { return __pbn__productId ?? default(int); }
			set { __pbn__productId = value; }
		}
		/// <summary>
		/// Same presence rule as Code: true only after productId has been assigned and not reset
		/// since.
		/// </summary>
		public bool ShouldSerializeproductId() { return __pbn__productId != null; }
		public void ResetproductId() { __pbn__productId = null; }
		private int? __pbn__Status;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Status
		{
			get { return __pbn__Status ?? default(int); }
			set { __pbn__Status = value; }
		}
		public bool ShouldSerializeStatus() { return __pbn__Status != null; }
		public void ResetStatus() { __pbn__Status = null; }
		/// <summary>
		/// Stored as a signed 32-bit int, so the value is limited to 2147483647. The getter shows 0
		/// both when the field was sent as 0 and when it was absent.
		/// </summary>
		private int? __pbn__cumulativeRecharge;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cumulativeRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cumulativeRecharge
		{
			get { return __pbn__cumulativeRecharge ?? default(int); }
			set { __pbn__cumulativeRecharge = value; }
		}
		public bool ShouldSerializecumulativeRecharge() { return __pbn__cumulativeRecharge != null; }
		public void ResetcumulativeRecharge() { __pbn__cumulativeRecharge = null; }
		/// <summary>
		/// Presence of payTurntable is tracked separately from its value, as with the other
		/// scalars. Check ShouldSerializepayTurntable when a missing field and 0 must be told
		/// apart.
		/// </summary>
		private int? __pbn__payTurntable;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"payTurntable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int payTurntable
		{
			get { return __pbn__payTurntable ?? default(int); }
			set { __pbn__payTurntable = value; }
		}
		public bool ShouldSerializepayTurntable() { return __pbn__payTurntable != null; }
		public void ResetpayTurntable() { __pbn__payTurntable = null; }
		/// <summary>
		/// Created once and never replaced, because the property has no setter. protobuf-net fills
		/// it during deserialization by adding to this same instance, so merging data into an
		/// object that already holds items appends to them. Callers change the contents through the
		/// getter rather than by assignment.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemInfo> _itemLists = new global::System.Collections.Generic.List<ItemInfo>();
		/// <summary>
		/// The wire name is itemList while the property is itemLists; only field number 7 matters
		/// on the wire. Each ItemInfo is written as its own length-delimited entry with key (7
		/// &lt;&lt; 3) | 2 = 58, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemInfo> itemLists
		{
			get { return _itemLists; }
		}
  
		/// <summary>
		/// The shop members at fields 8 to 11 are independent optional messages. Any combination of
		/// them may be null, so readers must check each one before use.
		/// </summary>
		private DiamondShop __pbn__diamondShop = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"diamondShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DiamondShop diamondShop
		{
			get { return __pbn__diamondShop; }
			set { __pbn__diamondShop = value; }
		}
		private GiftPeckShop __pbn__giftPeckShop = null;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"giftPeckShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GiftPeckShop giftPeckShop
		{
			get { return __pbn__giftPeckShop; }
			set { __pbn__giftPeckShop = value; }
		}
		private ReplenishmentShop __pbn__replenishmentShop = null;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"replenishmentShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ReplenishmentShop replenishmentShop
		{
			get { return __pbn__replenishmentShop; }
			set { __pbn__replenishmentShop = value; }
		}
		private PredictionShop __pbn__predictionShop = null;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"predictionShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PredictionShop predictionShop
		{
			get { return __pbn__predictionShop; }
			set { __pbn__predictionShop = value; }
		}
	}

	/// <summary>
	/// Request that pairs the command number with a requested avatar value. An unset newRoleAvatar
	/// is left out of the message rather than sent as 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RoleAvatarChangeReq
	{
		/// <summary>
		/// Field 1 carries the command number. Because it is nullable, a request whose Cmd was
		/// never assigned is sent without it, and a receiver using this class reads 0.
		/// </summary>
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
		private int? __pbn__newRoleAvatar;
		/// <summary>
		/// Field 2 is a varint like the other scalars. Assigning 0 still marks it present and
		/// writes it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newRoleAvatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int newRoleAvatar
		{
			get { return __pbn__newRoleAvatar ?? default(int); }
			set { __pbn__newRoleAvatar = value; }
		}
		public bool ShouldSerializenewRoleAvatar() { return __pbn__newRoleAvatar != null; }
		public void ResetnewRoleAvatar() { __pbn__newRoleAvatar = null; }
	}

	/// <summary>
	/// Reply made only of the shared result code and optional extra message, with no payload of its
	/// own.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RoleAvatarChangeRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
	}

	/// <summary>
	/// Request that pairs the command number with a role identifier sent as a string at field 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RoleInfoGetReq
	{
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
		/// Null marks roleId as absent. The getter turns that into an empty string, so callers
		/// never see null.
		/// </summary>
		private string __pbn__roleId;
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string roleId
		{
			get { return __pbn__roleId ?? ""; }
			set { __pbn__roleId = value; }
		}
		/// <summary>
		/// Presence follows this null check rather than the string's content. Assigning an empty
		/// string marks the field as set even though the getter returns the same "" it returns when
		/// the field is unset.
		/// </summary>
		public bool ShouldSerializeroleId() { return __pbn__roleId != null; }
		public void ResetroleId() { __pbn__roleId = null; }
	}

	/// <summary>
	/// Reply carrying an optional RoleInfo at field 3 and a repeated Soldier list at field 4,
	/// beside the shared code and extra message.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RoleInfoGetRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		/// <summary>
		/// Null when the peer sent no field 3. Callers must check it before reading role data.
		/// </summary>
		private RoleInfo __pbn__roleInfo = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public RoleInfo roleInfo
		{
			get { return __pbn__roleInfo; }
			set { __pbn__roleInfo = value; }
		}
		/// <summary>
		/// Same get-only list pattern as itemLists: it starts empty and is filled by appending
		/// during deserialization. The wire name is lineupPVE under field 4, and each Soldier is
		/// its own length-delimited entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Soldier> _lineupPVEs = new global::System.Collections.Generic.List<Soldier>();
		[global::ProtoBuf.ProtoMember(4, Name=@"lineupPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Soldier> lineupPVEs
		{
			get { return _lineupPVEs; }
		}
	}

	/// <summary>
	/// Request that carries a bool switch at field 2 alongside the command number.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class ShieldPushFunctionReq
	{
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
		/// A nullable bool, so that an explicit false can be told apart from unset. After Status =
		/// false, ShouldSerializeStatus returns true and field 2 is written as varint 0; a reset
		/// field is omitted and still reads back as false.
		/// </summary>
		private bool? __pbn__Status;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Status
		{
			get { return __pbn__Status ?? default(bool); }
			set { __pbn__Status = value; }
		}
		public bool ShouldSerializeStatus() { return __pbn__Status != null; }
		public void ResetStatus() { __pbn__Status = null; }
	}

	[global::ProtoBuf.ProtoContract()]
	public class ShieldPushFunctionRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
	}

	/// <summary>
	/// Carries only the command number; the request has no parameters of its own.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class IncreaseVitalityReq
	{
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
	}

	/// <summary>
	/// Reply that returns a vitality value at field 3 beside the shared code and extra message.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class IncreaseVitalityRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		/// <summary>
		/// Vitality reads 0 when the reply left field 3 out. ShouldSerializeVitality separates that
		/// case from a real 0.
		/// </summary>
		private int? __pbn__Vitality;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vitality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Vitality
		{
			get { return __pbn__Vitality ?? default(int); }
			set { __pbn__Vitality = value; }
		}
		public bool ShouldSerializeVitality() { return __pbn__Vitality != null; }
		public void ResetVitality() { __pbn__Vitality = null; }
	}

	/// <summary>
	/// Request that sends an integer tip index at field 2 with the command number.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class NoviceGuideRecordReq
	{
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
		/// tipIndex is a signed varint. A negative index would cost ten bytes on the wire, and an
		/// unset index is sent as nothing at all.
		/// </summary>
		private int? __pbn__tipIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tipIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tipIndex
		{
			get { return __pbn__tipIndex ?? default(int); }
			set { __pbn__tipIndex = value; }
		}
		public bool ShouldSerializetipIndex() { return __pbn__tipIndex != null; }
		public void ResettipIndex() { __pbn__tipIndex = null; }
	}

	[global::ProtoBuf.ProtoContract()]
	public class NoviceGuideRecordRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
	}

	/// <summary>
	/// Request that sends a material number at field 2 with the command number.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class LowMaterialOutputReq
	{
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
		/// The wire name materiald differs from the materialId used by LowMaterialGetReq. Decoding
		/// matches by field number 2 alone, so both values are read the same way.
		/// </summary>
		private int? __pbn__Materiald;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"materiald", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Materiald
		{
			get { return __pbn__Materiald ?? default(int); }
			set { __pbn__Materiald = value; }
		}
		public bool ShouldSerializeMateriald() { return __pbn__Materiald != null; }
		public void ResetMateriald() { __pbn__Materiald = null; }
	}

	/// <summary>
	/// Reply that returns an integer value at field 3.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class LowMaterialOutputRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		/// <summary>
		/// Field numbers are scoped to each message. Here 3 carries Value, while in
		/// HighMateralOutputRsp the same number carries materialId, so the two replies cannot be
		/// decoded with each other's class.
		/// </summary>
		private int? __pbn__Value;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Value
		{
			get { return __pbn__Value ?? default(int); }
			set { __pbn__Value = value; }
		}
		public bool ShouldSerializeValue() { return __pbn__Value != null; }
		public void ResetValue() { __pbn__Value = null; }
	}

	/// <summary>
	/// Request that sends materialId at field 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class LowMaterialGetReq
	{
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
		private int? __pbn__materialId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"materialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int materialId
		{
			get { return __pbn__materialId ?? default(int); }
			set { __pbn__materialId = value; }
		}
		public bool ShouldSerializematerialId() { return __pbn__materialId != null; }
		public void ResetmaterialId() { __pbn__materialId = null; }
	}

	/// <summary>
	/// Same layout as LowMaterialOutputRsp: code, extra message and a Value at field 3.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class LowMaterialGetRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		private int? __pbn__Value;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Value
		{
			get { return __pbn__Value ?? default(int); }
			set { __pbn__Value = value; }
		}
		public bool ShouldSerializeValue() { return __pbn__Value != null; }
		public void ResetValue() { __pbn__Value = null; }
	}

	/// <summary>
	/// Request with the same layout as LowMaterialOutputReq, including the field 2 wire name
	/// materiald.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class HighMaterialOutputReq
	{
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
		private int? __pbn__Materiald;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"materiald", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Materiald
		{
			get { return __pbn__Materiald ?? default(int); }
			set { __pbn__Materiald = value; }
		}
		public bool ShouldSerializeMateriald() { return __pbn__Materiald != null; }
		public void ResetMateriald() { __pbn__Materiald = null; }
	}

	/// <summary>
	/// Unlike the low material reply, this reply puts materialId at field 3 instead of a Value.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class HighMateralOutputRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		/// <summary>
		/// Reads 0 when field 3 was absent. Since 0 can also be an actual value, use
		/// ShouldSerializematerialId to test for presence.
		/// </summary>
		private int? __pbn__materialId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"materialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int materialId
		{
			get { return __pbn__materialId ?? default(int); }
			set { __pbn__materialId = value; }
		}
		public bool ShouldSerializematerialId() { return __pbn__materialId != null; }
		public void ResetmaterialId() { __pbn__materialId = null; }
	}

	/// <summary>
	/// Request that sends materialId at field 2 with the command number.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class HighMaterialGetReq
	{
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
		private int? __pbn__materialId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"materialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int materialId
		{
			get { return __pbn__materialId ?? default(int); }
			set { __pbn__materialId = value; }
		}
		public bool ShouldSerializematerialId() { return __pbn__materialId != null; }
		public void ResetmaterialId() { __pbn__materialId = null; }
	}

	/// <summary>
	/// Reply made only of the shared code and extra message, with no payload of its own.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class HighMaterialGetRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
	}

	/// <summary>
	/// Carries only the command number.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SystemTimeGetReq
	{
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
	}

	/// <summary>
	/// Reply that returns a systemTime value at field 3.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class SystemTimeGetRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		/// <summary>
		/// A signed 32-bit field, so the value cannot exceed 2147483647. Any conversion to a date
		/// or clock happens outside this class.
		/// </summary>
		private int? __pbn__systemTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"systemTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int systemTime
		{
			get { return __pbn__systemTime ?? default(int); }
			set { __pbn__systemTime = value; }
		}
		public bool ShouldSerializesystemTime() { return __pbn__systemTime != null; }
		public void ResetsystemTime() { __pbn__systemTime = null; }
	}

	/// <summary>
	/// Request that chooses what to buy through an integer buyType at field 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class VitalityOrGoldBuyReq
	{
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
		/// buyType travels as a plain int. An unset value is omitted, and a receiver using this
		/// class reads it as 0.
		/// </summary>
		private int? __pbn__buyType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buyType
		{
			get { return __pbn__buyType ?? default(int); }
			set { __pbn__buyType = value; }
		}
		public bool ShouldSerializebuyType() { return __pbn__buyType != null; }
		public void ResetbuyType() { __pbn__buyType = null; }
	}

	/// <summary>
	/// Reply with three independent optional values at fields 3 to 5. Any of them may be absent,
	/// and each then reads as 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class VitalityOrGoldBuyRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		private int? __pbn__currentValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currentValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currentValue
		{
			get { return __pbn__currentValue ?? default(int); }
			set { __pbn__currentValue = value; }
		}
		public bool ShouldSerializecurrentValue() { return __pbn__currentValue != null; }
		public void ResetcurrentValue() { __pbn__currentValue = null; }
		/// <summary>
		/// Diamond at field 4 has its own presence flag, separate from currentValue. One may be
		/// sent without the other.
		/// </summary>
		private int? __pbn__Diamond;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Diamond
		{
			get { return __pbn__Diamond ?? default(int); }
			set { __pbn__Diamond = value; }
		}
		public bool ShouldSerializeDiamond() { return __pbn__Diamond != null; }
		public void ResetDiamond() { __pbn__Diamond = null; }
		private int? __pbn__BuyCount;
		/// <summary>
		/// The wire name BuyCount is capitalized unlike its neighbors. Only field number 5 is used
		/// for matching, so the casing does not affect decoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"BuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BuyCount
		{
			get { return __pbn__BuyCount ?? default(int); }
			set { __pbn__BuyCount = value; }
		}
		public bool ShouldSerializeBuyCount() { return __pbn__BuyCount != null; }
		public void ResetBuyCount() { __pbn__BuyCount = null; }
	}

	/// <summary>
	/// Request that sends two integers, guideValue at field 2 and Status at field 3, with the
	/// command number.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class GuideValueUpdateReq
	{
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
		private int? __pbn__guideValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guideValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guideValue
		{
			get { return __pbn__guideValue ?? default(int); }
			set { __pbn__guideValue = value; }
		}
		public bool ShouldSerializeguideValue() { return __pbn__guideValue != null; }
		public void ResetguideValue() { __pbn__guideValue = null; }
		/// <summary>
		/// Status is an int here, while in ShieldPushFunctionReq it is a bool. Each message defines
		/// its own field types, so values cannot be moved between the two classes without
		/// conversion.
		/// </summary>
		private int? __pbn__Status;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Status
		{
			get { return __pbn__Status ?? default(int); }
			set { __pbn__Status = value; }
		}
		public bool ShouldSerializeStatus() { return __pbn__Status != null; }
		public void ResetStatus() { __pbn__Status = null; }
	}
	
	/// <summary>
	/// The only response here without an extraMessage member; it carries the code alone. A field 2
	/// sent to this class is not mapped to any of its members.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class GuideValueUpdateRsp
	{
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	}

}
