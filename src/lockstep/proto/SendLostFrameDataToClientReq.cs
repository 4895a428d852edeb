/*
 * Request naming a uniqueKey and a frameSynProcess value, both left off the wire until assigned;
 * when unset, the key reads as "" and the number as 0.
 */
namespace lockstep.proto
{
	
	[global::ProtoBuf.ProtoContract()]
	public class SendLostFrameDataToClientReq
	{
		public SendLostFrameDataToClientReq() {}
		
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
		
		/// <summary>
		/// Shares its name with the frameSynProcess field of FrameData, but sits at tag 2 here
		/// rather than tag 3.
		/// </summary>
		private int? __pbn__frameSynProcess;
		[global::ProtoBuf.ProtoMember(2)]
		public int frameSynProcess
		{
			get { return __pbn__frameSynProcess ?? default(int); }
			set { __pbn__frameSynProcess = value; }
		}
		public bool ShouldSerializeframeSynProcess() => __pbn__frameSynProcess != null;
		public void ResetframeSynProcess() => __pbn__frameSynProcess = null;
	}
	
}
