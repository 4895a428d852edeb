/*
 * Protobuf message for one frame command: a seat number, a 64-bit send time, a command type and
 * three generic integer parameters. Each field has a nullable backing value, so the serializer
 * writes only what was assigned and readers get 0 for the rest. It is sent on its own inside
 * SendFrameDataReq and collected in lists inside FrameData.
 */
namespace lockstep.proto
{
	
	[global::ProtoBuf.ProtoContract()]
	public class FrameCmdData
	{
		public FrameCmdData() {}
		
		private int? __pbn__Seat;
		[global::ProtoBuf.ProtoMember(1, Name=@"seat")]
		public int Seat
		{
			get { return __pbn__Seat ?? default(int); }
			set { __pbn__Seat = value; }
		}
		public bool ShouldSerializeSeat() => __pbn__Seat != null;
		public void ResetSeat() => __pbn__Seat = null;
		
		/// <summary>
		/// sendTime is the only long here, so it can hold values beyond int range; it still reads 0
		/// when unset.
		/// </summary>
		private long? __pbn__sendTime;
		[global::ProtoBuf.ProtoMember(2)]
		public long sendTime
		{
			get { return __pbn__sendTime ?? default(long); }
			set { __pbn__sendTime = value; }
		}
		public bool ShouldSerializesendTime() => __pbn__sendTime != null;
		public void ResetsendTime() => __pbn__sendTime = null;
		
		private int? __pbn__Type;
		[global::ProtoBuf.ProtoMember(3, Name=@"type")]
		public int Type
		{
			get { return __pbn__Type ?? default(int); }
			set { __pbn__Type = value; }
		}
		public bool ShouldSerializeType() => __pbn__Type != null;
		public void ResetType() => __pbn__Type = null;
		
		/// <summary>
		/// Unused parameters can be left unassigned to keep them off the wire, whereas an explicit
		/// 0 is written and costs bytes.
		/// </summary>
		private int? __pbn__Param1;
		[global::ProtoBuf.ProtoMember(4, Name=@"param1")]
		public int Param1
		{
			get { return __pbn__Param1 ?? default(int); }
			set { __pbn__Param1 = value; }
		}
		public bool ShouldSerializeParam1() => __pbn__Param1 != null;
		public void ResetParam1() => __pbn__Param1 = null;
		
		private int? __pbn__Param2;
		[global::ProtoBuf.ProtoMember(5, Name=@"param2")]
		public int Param2
		{
			get { return __pbn__Param2 ?? default(int); }
			set { __pbn__Param2 = value; }
		}
		public bool ShouldSerializeParam2() => __pbn__Param2 != null;
		public void ResetParam2() => __pbn__Param2 = null;
		
		private int? __pbn__Param3;
		[global::ProtoBuf.ProtoMember(6, Name=@"param3")]
		public int Param3
		{
			get { return __pbn__Param3 ?? default(int); }
			set { __pbn__Param3 = value; }
		}
		public bool ShouldSerializeParam3() => __pbn__Param3 != null;
		public void ResetParam3() => __pbn__Param3 = null;
	}
	
}
