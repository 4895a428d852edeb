/*
 * Protocol-buffer message classes for team operations, serialized by protobuf-net through their
 * ProtoContract and ProtoMember attributes. Every response and push class has code as field 1, and
 * requests carry some of cmd, uniqueKey, roleId and a result or status value. Scalar and string
 * members are backed by nullable fields, so each can tell never set from set to the default: the
 * getter hides the difference, ShouldSerializeX reports it, and ResetX returns the member to
 * unset. Message-typed members are plain auto-properties, and the one repeated member is a list
 * created in the constructor.
 */
using Logic;
using ProtoBuf;
using System.Security.Cryptography;
namespace Team
{
	/// <summary>
	/// Carries only the code; with Code never assigned, no member reports itself for serialization.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamExitRsp
	{
		private int? __pbn__Code;

		/// <summary>
		/// Name sets the schema field name to lower-case code while the C# property stays Code; the
		/// encoded bytes use only the number 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		/// <summary>
		/// protobuf-net consults this method by naming convention to decide whether to write the
		/// member; it is true once Code has been assigned, even to 0.
		/// </summary>
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		/// <summary>
		/// Returns Code to unset, after which the getter yields 0 and ShouldSerializeCode is false
		/// again.
		/// </summary>
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// Code plus roleId as field 2; roleId has no Name, so its schema name is the property name
	/// itself.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class PushTeamExitRsp
	{
		/// <summary>
		/// One nullable field per scalar member; null is the unset state that the ShouldSerialize
		/// methods check.
		/// </summary>
		private int? __pbn__Code;
		private string __pbn__roleId;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			// An unset roleId reads as an empty string, never null; assigning null through the
			// setter makes it unset again.
			get { return __pbn__roleId ?? ""; }
			set { __pbn__roleId = value; }
		}
		public bool ShouldSerializeroleId() { return __pbn__roleId != null; }
		public void ResetroleId() { __pbn__roleId = null; }
	
	}
	
	/// <summary>
	/// Identifies the team by uniqueKey as field 1 and the role by roleId as field 2, and has no
	/// cmd field, unlike most requests here.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamRemoveReq
	{
		private string __pbn__uniqueKey;
		private string __pbn__roleId;

		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
		public void ResetuniqueKey() { __pbn__uniqueKey = null; }

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return __pbn__roleId ?? ""; }
			set { __pbn__roleId = value; }
		}
		public bool ShouldSerializeroleId() { return __pbn__roleId != null; }
		public void ResetroleId() { __pbn__roleId = null; }
	
	}
	
	/// <summary>
	/// Code-only response with the same field layout as TeamExitRsp, so either class can decode the
	/// other's bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamRemoveRsp
	{
		private int? __pbn__Code;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// Another code-only push; nothing in its field layout distinguishes it from TeamRemoveRsp, so
	/// only the context in which it is received tells them apart.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class PushRemoveTeamInfoRsp
	{
		private int? __pbn__Code;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// Sends uniqueKey and a prepareStatus flag; because the flag is a bool?, an explicit false
	/// still makes ShouldSerializeprepareStatus true, while an unset flag reports false and reads
	/// as false.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamPrepareStatusReq
	{
		private string __pbn__uniqueKey;
		private bool? __pbn__prepareStatus;

		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
		public void ResetuniqueKey() { __pbn__uniqueKey = null; }

		[global::ProtoBuf.ProtoMember(2)]
		public bool prepareStatus
		{
			get { return __pbn__prepareStatus ?? default(bool); }
			set { __pbn__prepareStatus = value; }
		}
		public bool ShouldSerializeprepareStatus() { return __pbn__prepareStatus != null; }
		public void ResetprepareStatus() { __pbn__prepareStatus = null; }
	
	}
	
	[global::ProtoBuf.ProtoContract()]
	public  class TeamPrepareStatusRsp
	{
		private int? __pbn__Code;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// Echoes the status flag as field 2 next to code, with the same set-versus-unset handling as
	/// the request.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class PushTeamPrepareStatusRsp
	{
		private int? __pbn__Code;
		private bool? __pbn__prepareStatus;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }

		[global::ProtoBuf.ProtoMember(2)]
		public bool prepareStatus
		{
			get { return __pbn__prepareStatus ?? default(bool); }
			set { __pbn__prepareStatus = value; }
		}
		public bool ShouldSerializeprepareStatus() { return __pbn__prepareStatus != null; }
		public void ResetprepareStatus() { __pbn__prepareStatus = null; }
	
	}
	
	/// <summary>
	/// Field order is cmd, roleId, uniqueKey. The numbers, not the declaration order, decide the
	/// encoded layout, so renumbering a member breaks compatibility with the other side.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class JoinTeamInviteReq
	{
		private int? __pbn__Cmd;
		private string __pbn__roleId;
		private string __pbn__uniqueKey;

		[global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return __pbn__roleId ?? ""; }
			set { __pbn__roleId = value; }
		}
		public bool ShouldSerializeroleId() { return __pbn__roleId != null; }
		public void ResetroleId() { __pbn__roleId = null; }

		[global::ProtoBuf.ProtoMember(3)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
		public void ResetuniqueKey() { __pbn__uniqueKey = null; }
	
	}
	
	[global::ProtoBuf.ProtoContract()]
	public  class JoinTeamInviteRsp
	{
		private int? __pbn__Code;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// The largest push here: code, roleId, an int roleAvatar as field 3 and uniqueKey as field 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class PushInviteInfoToInviteeRsp
	{
		private int? __pbn__Code;
		private string __pbn__roleId;
		/// <summary>
		/// roleAvatar follows the same nullable pattern as Code and reads 0 when unset.
		/// </summary>
		private int? __pbn__roleAvatar;
		private string __pbn__uniqueKey;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return __pbn__roleId ?? ""; }
			set { __pbn__roleId = value; }
		}
		public bool ShouldSerializeroleId() { return __pbn__roleId != null; }
		public void ResetroleId() { __pbn__roleId = null; }

		[global::ProtoBuf.ProtoMember(3)]
		public int roleAvatar
		{
			get { return __pbn__roleAvatar ?? default(int); }
			set { __pbn__roleAvatar = value; }
		}
		public bool ShouldSerializeroleAvatar() { return __pbn__roleAvatar != null; }
		public void ResetroleAvatar() { __pbn__roleAvatar = null; }

		[global::ProtoBuf.ProtoMember(4)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
		public void ResetuniqueKey() { __pbn__uniqueKey = null; }
	
	}
	
	/// <summary>
	/// Result is a bool here, under the schema name result, while TeamResultGetReq uses an int
	/// under that same name.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class InviteeReplyReq
	{
		private int? __pbn__Cmd;
		private bool? __pbn__Result;

		[global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }

		[global::ProtoBuf.ProtoMember(2, Name = @"result")]
		public bool Result
		{
			get { return __pbn__Result ?? default(bool); }
			set { __pbn__Result = value; }
		}
		public bool ShouldSerializeResult() { return __pbn__Result != null; }
		public void ResetResult() { __pbn__Result = null; }
	
	}
	
	[global::ProtoBuf.ProtoContract()]
	public  class InviteeReplyRsp
	{
		private int? __pbn__Code;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// Carries code and the same bool result as InviteeReplyReq, numbered 1 and 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class PushResultToInviteeRsp
	{
		private int? __pbn__Code;
		private bool? __pbn__Result;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }

		[global::ProtoBuf.ProtoMember(2, Name = @"result")]
		public bool Result
		{
			get { return __pbn__Result ?? default(bool); }
			set { __pbn__Result = value; }
		}
		public bool ShouldSerializeResult() { return __pbn__Result != null; }
		public void ResetResult() { __pbn__Result = null; }
	
	}
	
	/// <summary>
	/// Carries cmd as field 1 and uniqueKey as field 2; leaving either one unset makes its
	/// ShouldSerialize method return false.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamLeaveReq
	{
		private int? __pbn__Cmd;
		private string __pbn__uniqueKey;

		[global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
		public void ResetuniqueKey() { __pbn__uniqueKey = null; }
	
	}
	
	[global::ProtoBuf.ProtoContract()]
	public  class TeamLeaveRsp
	{
		private int? __pbn__Code;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// Code-only push whose single member is field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamCaptainPushRsp
	{
		private int? __pbn__Code;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }
	
	}
	
	/// <summary>
	/// Carries only cmd, so with Cmd unset no member reports itself for serialization.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class WarMakeReq
	{
		private int? __pbn__Cmd;

		[global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }
	
	}
	
	[global::ProtoBuf.ProtoContract()]
	public  class WarMakeRsp
	{
		private int? __pbn__Code;
		private string __pbn__uniqueKey;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
		public void ResetuniqueKey() { __pbn__uniqueKey = null; }

		/// <summary>
		/// Server is message-typed, with no nullable backing field or ShouldSerialize method; a
		/// null Server is not written by protobuf-net.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"server")]
		public Logic.Server Server { get; set; }
	
	}
	
	/// <summary>
	/// Request with cmd, uniqueKey and an int result as field 3.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamResultGetReq
	{
		private int? __pbn__Cmd;
		private string __pbn__uniqueKey;
		private int? __pbn__Result;

		[global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
		public void ResetCmd() { __pbn__Cmd = null; }

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
		public void ResetuniqueKey() { __pbn__uniqueKey = null; }

		[global::ProtoBuf.ProtoMember(3, Name = @"result")]
		public int Result
		{
			get { return __pbn__Result ?? default(int); }
			set { __pbn__Result = value; }
		}
		public bool ShouldSerializeResult() { return __pbn__Result != null; }
		public void ResetResult() { __pbn__Result = null; }
	
	}
	
	/// <summary>
	/// Mixes three kinds of member: nullable scalars with presence helpers (code, result), message
	/// references (fields 2 and 5), and a repeated list (field 4).
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public  class TeamResultGetRsp
	{
		/// <summary>
		/// Creating the list up front means Awards is never null for a new instance. Because the
		/// setter is private, callers fill it with Add, and decoded field 4 entries are appended to
		/// it.
		/// </summary>
		public TeamResultGetRsp() {
			this.Awards = new global::System.Collections.Generic.List<Logic.ItemInfo>();
		}
		
		private int? __pbn__Code;
		private int? __pbn__Result;

		[global::ProtoBuf.ProtoMember(1, Name = @"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() { return __pbn__Code != null; }
		public void ResetCode() { __pbn__Code = null; }

		/// <summary>
		/// extraMessage and roleUpgradeData have no presence helpers; they stay null unless set or
		/// decoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public Logic.ExtraMessage extraMessage { get; set; }

		[global::ProtoBuf.ProtoMember(3, Name = @"result")]
		public int Result
		{
			get { return __pbn__Result ?? default(int); }
			set { __pbn__Result = value; }
		}
		public bool ShouldSerializeResult() { return __pbn__Result != null; }
		public void ResetResult() { __pbn__Result = null; }

		/// <summary>
		/// Repeated field 4 uses the schema name award while the property is the plural Awards.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name = @"award")]
		public global::System.Collections.Generic.List<Logic.ItemInfo> Awards { get; private set; }

		[global::ProtoBuf.ProtoMember(5)]
		public Logic.RoleUpgradeData roleUpgradeData { get; set; }
	
	}
	
}
