/*
 * Request pairing a uniqueKey string with one FrameCmdData; the key reads "" when unset, and the
 * command stays null and is not written unless assigned.
 */
using global::System;
namespace lockstep.proto
{

	[global::ProtoBuf.ProtoContract()]
	public class SendFrameDataReq
	{
		public SendFrameDataReq() {}
		
		private string __pbn__uniqueKey;
		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
		public void ResetuniqueKey() => __pbn__uniqueKey = null;
		
		[global::ProtoBuf.ProtoMember(2)]
		public FrameCmdData frameCmdData { get; set; }
	}

}
