/*
 * Protobuf message with an optional integer, an optional role id string and an optional flag. Each
 * is backed by a nullable field whose null value means the field is absent.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat
{
	[ProtoContract()]
	public  class PushStatusToFriendRsp
	{
		public PushStatusToFriendRsp() {}

        private int? __pbn__Code;
		[ProtoMember(1, Name = @"code")]
		public int Code
		{
		get { return __pbn__Code ?? default(int); }
		set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode()
			=> __pbn__Code != null;
		public void ResetCode()
			=> __pbn__Code = null;

        private string __pbn__roleId;
		[ProtoMember(2)]
		[DefaultValue("")]
		public string roleId
		{
		get { return __pbn__roleId ?? string.Empty; }
		// Assigning null has the same effect as calling ResetroleId: roleId then reads as an empty
		// string and ShouldSerializeroleId returns false.
		set { __pbn__roleId = value; }
		}
		public bool ShouldSerializeroleId()
			=> __pbn__roleId != null;
		public void ResetroleId()
			=> __pbn__roleId = null;

        private bool? __pbn__Status;
		[ProtoMember(3, Name = @"status")]
		public bool Status
		{
		get { return __pbn__Status ?? default(bool); }
		set { __pbn__Status = value; }
		}
		public bool ShouldSerializeStatus()
			=> __pbn__Status != null;
		public void ResetStatus()
			=> __pbn__Status = null;

	}
}
