/*
 * Message holding one optional varint field, cmd, as field 1. It reads as 0 and is omitted from
 * the output until assigned.
 */
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class SettlementPopupInfoGetReq
	{
		public SettlementPopupInfoGetReq() {}
		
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
	
	}
}
