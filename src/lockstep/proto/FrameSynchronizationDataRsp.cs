/*
 * Response carrying a repeated list of FrameData, named frameData on the wire, created empty in
 * the constructor and filled in place.
 */
using System.Collections.Generic;
namespace lockstep.proto
{
	
	[global::ProtoBuf.ProtoContract()]
	public class FrameSynchronizationDataRsp
	{
		public FrameSynchronizationDataRsp() {this.frameDatas = new global::System.Collections.Generic.List<FrameData>(); }

		[global::ProtoBuf.ProtoMember(1, Name=@"frameData")]
		public global::System.Collections.Generic.List<FrameData> frameDatas { get; private set; }
	}

}
