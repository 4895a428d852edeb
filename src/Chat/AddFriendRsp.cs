/*
 * Carries one optional integer at field 1. A nullable backing field lets an unset value read as 0
 * while staying out of the serialized output.
 */
using ProtoBuf;

namespace Chat
{
	[ProtoContract()]
	public  class AddFriendRsp
	{
		public AddFriendRsp() {}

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

	}
}
