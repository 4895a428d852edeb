/*
 * Carries one optional flag at field 1. When unset, Open reads false and ShouldSerializeOpen keeps
 * it out of the output.
 */
using ProtoBuf;

namespace Chat
{
	[ProtoContract()]
	public  class PushClientDebugMessageRsp
	{
		public PushClientDebugMessageRsp() {}

        private bool? __pbn__Open;
		[ProtoMember(1, Name = @"open")]
		public bool Open
		{
		get { return __pbn__Open ?? default(bool); }
		set { __pbn__Open = value; }
		}
		public bool ShouldSerializeOpen()
			=> __pbn__Open != null;
		public void ResetOpen()
			=> __pbn__Open = null;

	}
}
