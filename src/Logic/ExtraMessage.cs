/*
 * Protobuf message wrapping one optional nested message at field 1, which is null when absent.
 */
using ProtoBuf;

namespace Logic
{
	[ProtoContract()]
	public  class ExtraMessage
	{
		public ExtraMessage() {}

		[ProtoMember(1)]
		public global::Logic.RedDotTip redDotTip { get; set; }

	}
}
