/*
 * Protobuf message grouping the FrameCmdData entries for one frame id together with a
 * frameSynProcess counter; the command list is built in the constructor and filled in place when
 * deserializing.
 */
namespace lockstep.proto
{
	[global::ProtoBuf.ProtoContract()]
	public class FrameData
	{
		public FrameData()
		{
			// The list is never null, so code reading a frame with no commands gets an empty list
			// rather than a null reference.
			this.frameCmdDatas = new global::System.Collections.Generic.List<FrameCmdData>();
		}
		
		private int? __pbn__frameId;
		[global::ProtoBuf.ProtoMember(1)]
		public int frameId
		{
			get { return __pbn__frameId ?? default(int); }
			set { __pbn__frameId = value; }
		}
		public bool ShouldSerializeframeId() => __pbn__frameId != null;
		public void ResetframeId() => __pbn__frameId = null;
		
		[global::ProtoBuf.ProtoMember(2, Name=@"frameCmdData")]
		public global::System.Collections.Generic.List<FrameCmdData> frameCmdDatas { get; private set; }
		
		private int? __pbn__frameSynProcess;
		[global::ProtoBuf.ProtoMember(3)]
		public int frameSynProcess
		{
			get { return __pbn__frameSynProcess ?? default(int); }
			set { __pbn__frameSynProcess = value; }
		}
		public bool ShouldSerializeframeSynProcess() => __pbn__frameSynProcess != null;
		public void ResetframeSynProcess() => __pbn__frameSynProcess = null;
	}

}
