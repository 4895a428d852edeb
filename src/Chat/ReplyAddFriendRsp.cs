/*
 * Protobuf message with an optional integer at field 1 and an optional flag at field 2. Nullable
 * backing fields track presence, so friendStatus reads false both when unset and when set to
 * false, and only ShouldSerializefriendStatus tells the two apart.
 */
using ProtoBuf;

namespace Chat
{
	[ProtoContract()]
	public  class ReplyAddFriendRsp
	{
		public ReplyAddFriendRsp() {}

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

        private bool? __pbn__friendStatus;
		[ProtoMember(2)]
		public bool friendStatus
		{
		get { return __pbn__friendStatus ?? default(bool); }
		set { __pbn__friendStatus = value; }
		}
		public bool ShouldSerializefriendStatus()
			=> __pbn__friendStatus != null;
		public void ResetfriendStatus()
			=> __pbn__friendStatus = null;

	}
}
