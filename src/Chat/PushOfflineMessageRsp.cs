/*
 * Protobuf message with an optional integer and three repeated fields. Fields 2 and 3 are two
 * lists of offline-message entries, and field 4 is one list of friend status entries.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Chat
{
	[ProtoContract()]
	public  class PushOfflineMessageRsp
	{
		public PushOfflineMessageRsp()
		{
		    // All three lists are built here and have private setters, so on any new instance they
		    // are non-null and start empty.
		    this.friendMessages = new List<global::Chat.OfflineMessage>();
		    this.bottleMessages = new List<global::Chat.OfflineMessage>();

		    this.friendStatus = new List<global::Chat.FriendStatus>();

		}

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


		[ProtoMember(2, Name = @"friendMessage")]
		public List<global::Chat.OfflineMessage> friendMessages { get; private set; }

		[ProtoMember(3, Name = @"bottleMessage")]
		public List<global::Chat.OfflineMessage> bottleMessages { get; private set; }

		[ProtoMember(4)]
		public List<global::Chat.FriendStatus> friendStatus { get; private set; }

	}
}
