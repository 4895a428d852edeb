/*
 * Protobuf message with two optional integers and a nested role-info message. The integers track
 * presence through nullable backing fields, while the nested message is simply null when absent.
 */
using ProtoBuf;

namespace Chat
{
	[ProtoContract()]
	public  class BroadResultToApplicantRsp
	{
		public BroadResultToApplicantRsp() {}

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

        private int? __pbn__applicationStatus;
		[ProtoMember(2)]
		public int applicationStatus
		{
		get { return __pbn__applicationStatus ?? default(int); }
		set { __pbn__applicationStatus = value; }
		}
		public bool ShouldSerializeapplicationStatus()
			=> __pbn__applicationStatus != null;
		public void ResetapplicationStatus()
			=> __pbn__applicationStatus = null;

		/// <summary>
		/// Has no presence helpers: a null value means the field is left out. It stays null after
		/// construction until it is assigned or read from data.
		/// </summary>
		[ProtoMember(3)]
		public global::Chat.ChatRoleInfo roleInfo { get; set; }

	}
}
