/*
 * Response returning a result code, a list of FrameData and a start and end frameSynProcess pair.
 * The list is created by the constructor and appended to on deserialization, while the code and
 * both bounds read 0 when absent and are written only after assignment.
 */
namespace lockstep.proto
{
	
	[global::ProtoBuf.ProtoContract()]
	public class SendLostFrameDataToClientRsp
	{
		public SendLostFrameDataToClientRsp()
		{
			// The list is created up front, so a response with no frame data still exposes an
			// empty list instead of null.
			this.frameDatas = new global::System.Collections.Generic.List<FrameData>();
		}
		
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() => __pbn__Code != null;
		public void ResetCode() => __pbn__Code = null;
		
		[global::ProtoBuf.ProtoMember(2, Name=@"frameData")]
		public global::System.Collections.Generic.List<FrameData> frameDatas { get; private set; }
		
		private int? __pbn__startFrameSynProcess;
		[global::ProtoBuf.ProtoMember(3)]
		public int startFrameSynProcess
		{
			get { return __pbn__startFrameSynProcess ?? default(int); }
			set { __pbn__startFrameSynProcess = value; }
		}
		public bool ShouldSerializestartFrameSynProcess() => __pbn__startFrameSynProcess != null;
		public void ResetstartFrameSynProcess() => __pbn__startFrameSynProcess = null;
		
		/// <summary>
		/// As with the start value, 0 here can mean either unset or an explicit 0;
		/// ShouldSerializeendFrameSynProcess separates the two.
		/// </summary>
		private int? __pbn__endFrameSynProcess;
		[global::ProtoBuf.ProtoMember(4)]
		public int endFrameSynProcess
		{
			get { return __pbn__endFrameSynProcess ?? default(int); }
			set { __pbn__endFrameSynProcess = value; }
		}
		public bool ShouldSerializeendFrameSynProcess() => __pbn__endFrameSynProcess != null;
		public void ResetendFrameSynProcess() => __pbn__endFrameSynProcess = null;
	}
	
}
