/*
 * Request message with a command number and a bottle id string; both fields are left off the wire
 * until they are assigned.
 */
using global::System;
namespace Logic
{
	
	[global::ProtoBuf.ProtoContract()]
	public class DriftBottleDeleteReq
	{
		public DriftBottleDeleteReq() {}
		
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() => __pbn__Cmd != null;
		public void ResetCmd() => __pbn__Cmd = null;
		
		private string __pbn__bottleId;
		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bottleId
		{
			// An unset id reads as an empty string, yet an id explicitly set to "" still counts as
			// present and is written.
			get { return __pbn__bottleId ?? ""; }
			set { __pbn__bottleId = value; }
		}
		public bool ShouldSerializebottleId() => __pbn__bottleId != null;
		public void ResetbottleId() => __pbn__bottleId = null;
	}
	
}
