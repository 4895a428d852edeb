/*
 * Protobuf message with an optional role id string at field 1 and an optional integer at field 2.
 * The getters return an empty string or 0 when a field is absent.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat
{
	[ProtoContract()]
	public  class ReplyAddFriendReq
	{
		public ReplyAddFriendReq() {}

        private string __pbn__replyRoleId;
		[ProtoMember(1)]
		[DefaultValue("")]
		public string replyRoleId
		{
		get { return __pbn__replyRoleId ?? string.Empty; }
		set { __pbn__replyRoleId = value; }
		}
		public bool ShouldSerializereplyRoleId()
			=> __pbn__replyRoleId != null;
		public void ResetreplyRoleId()
			=> __pbn__replyRoleId = null;

        private int? __pbn__applicationStatus;
		[ProtoMember(2)]
		public int applicationStatus
		{
		get { return __pbn__applicationStatus ?? default(int); }
		set { __pbn__applicationStatus = value; }
		}
		/// <summary>
		/// Lets a sender tell an explicit 0 apart from an unset value, since both read as 0 through
		/// applicationStatus.
		/// </summary>
		public bool ShouldSerializeapplicationStatus()
			=> __pbn__applicationStatus != null;
		public void ResetapplicationStatus()
			=> __pbn__applicationStatus = null;

	}
}
