/*
 * Request message with cmd (field 1) and activityId (field 2), both optional varint integers. Each
 * getter falls back to 0 when its nullable field is empty, and each Reset method restores that
 * empty state so the field is omitted again.
 */
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class LoginRewardGetReq
	{
		public LoginRewardGetReq() {}
		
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
		/// Reading 0 from activityId does not show whether it was sent. Call
		/// ShouldSerializeactivityId for that, because only a non-null backing field counts as
		/// present.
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
