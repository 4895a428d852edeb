/*
 * Request message with optional cmd (field 1) and activityId (field 2), both varint integers.
 * Unset properties read as 0 and are omitted, while the Reset methods clear an assigned value back
 * to that state.
 */
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class UpgradeRewardGetReq
	{
		public UpgradeRewardGetReq() {}
		
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		
		public bool ShouldSerializeCmd()
		{
			return __pbn__Cmd != null;
		}
		public void ResetCmd()
		{
			__pbn__Cmd = null;
		}
	
	
		
		/// <summary>
		/// Assigning 0 marks the field as present and sends it. Only ResetactivityId removes it
		/// from the output.
		/// </summary>
		private int? __pbn__activityId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int activityId
		{
			get { return __pbn__activityId ?? default(int); }
			set { __pbn__activityId = value; }
		}
		public bool ShouldSerializeactivityId()
		{
			return __pbn__activityId != null;
		}
		public void ResetactivityId()
		{
			__pbn__activityId = null;
		}
	
	}
}
