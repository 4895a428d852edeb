/*
 * Encodes one command within a frame as a protobuf-net message: seat, send time, type and three
 * generic int parameters, numbered 1 to 6. Each field pairs a nullable backing value with a getter
 * that returns 0 when unset, a ShouldSerializeX that lets the serializer skip unassigned fields,
 * and a ResetX that clears it.
 */
namespace Logic{
	using ProtoBuf;
	using System;

		[ProtoContract()] // message
		public class PVEFrameCmdData
		{
			
				private int? __pbn__Seat;
				[ProtoMember(1, Name="seat")] // optional int32 
				public int Seat
				{
   					get {return __pbn__Seat ?? default(int); }
					set {__pbn__Seat = value; }
				}
				public bool ShouldSerializeSeat() { return __pbn__Seat != null; }
				public void ResetSeat() { __pbn__Seat = null; }
					
				/// <summary>
				/// sendTime is the only 64-bit field here, so it holds values past the int range;
				/// copying it into an int would truncate it.
				/// </summary>
				private long? __pbn__sendTime;
				[ProtoMember(2)]
				public long sendTime
				{
   					get {return __pbn__sendTime ?? default(long); }
					set {__pbn__sendTime = value; }
				}
				public bool ShouldSerializesendTime() { return __pbn__sendTime != null; }
				public void ResetsendTime() { __pbn__sendTime = null; }
					
				private int? __pbn__Type;
				[ProtoMember(3, Name="type")] // optional int32 
				public int Type
				{
   					get {return __pbn__Type ?? default(int); }
					set {__pbn__Type = value; }
				}
				public bool ShouldSerializeType() { return __pbn__Type != null; }
				public void ResetType() { __pbn__Type = null; }
					
				/// <summary>
				/// An explicit 0 and a missing value both read as 0 through Param1; only
				/// ShouldSerializeParam1 tells them apart.
				/// </summary>
				private int? __pbn__Param1;
				[ProtoMember(4, Name="param1")] // optional int32 
				public int Param1
				{
   					get {return __pbn__Param1 ?? default(int); }
					set {__pbn__Param1 = value; }
				}
				public bool ShouldSerializeParam1() { return __pbn__Param1 != null; }
				public void ResetParam1() { __pbn__Param1 = null; }
					
				private int? __pbn__Param2;
				[ProtoMember(5, Name="param2")] // optional int32 
				public int Param2
				{
   					get {return __pbn__Param2 ?? default(int); }
					set {__pbn__Param2 = value; }
				}
				public bool ShouldSerializeParam2() { return __pbn__Param2 != null; }
				public void ResetParam2() { __pbn__Param2 = null; }
					
				private int? __pbn__Param3;
				[ProtoMember(6, Name="param3")] // optional int32 
				public int Param3
				{
   					get {return __pbn__Param3 ?? default(int); }
					set {__pbn__Param3 = value; }
				}
				public bool ShouldSerializeParam3() { return __pbn__Param3 != null; }
				public void ResetParam3() { __pbn__Param3 = null; }

		}
}
