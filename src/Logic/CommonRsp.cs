/*
 * Protobuf message with an optional integer at field 1 and an optional nested ExtraMessage at
 * field 2. The nested message is null unless it is assigned or read from data.
 */
using ProtoBuf;

namespace Logic
{
	[ProtoContract()]
	public  class CommonRsp
	{
		public CommonRsp() {}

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

		[ProtoMember(2)]
		public global::Logic.ExtraMessage extraMessage { get; set; }

	}
}
