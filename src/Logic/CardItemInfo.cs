/*
 * Describes a card as a protobuf-net message of five optional int32 fields numbered 1 to 5. Each
 * property reads its nullable backing field and returns 0 when it is unset. ShouldSerializeX lets
 * the serializer skip fields that were never assigned, and ResetX returns a field to that unset
 * state.
 */
namespace Logic{
	using ProtoBuf;
	
		[ProtoContract()] // message
		public class CardItemInfo
		{
			/// <summary>
			/// A null here, not the value 0, marks the field as absent: setting cardId to 0 makes
			/// ShouldSerializecardId true and writes 0, while ResetcardId drops it from the output.
			/// </summary>
			private int? __pbn__cardId;
			private int? __pbn__primaryId;
			private int? __pbn__slotTimes;
			private int? __pbn__sectionTimes;
			private int? __pbn__skillType;
		
				/// <summary>
				/// Renumbering this field breaks data exchanged with peers that still use number 1.
				/// </summary>
				[ProtoMember(1)] // optional int32 
				public int cardId
				{
   					get {return __pbn__cardId ?? default(int); }
					set {__pbn__cardId = value; }
				}
				public bool ShouldSerializecardId() { return __pbn__cardId != null; }
				public void ResetcardId() { __pbn__cardId = null; }
				

				[ProtoMember(2)] // optional int32 
				public int primaryId
				{
   					get {return __pbn__primaryId ?? default(int); }
					set {__pbn__primaryId = value; }
				}
				public bool ShouldSerializeprimaryId() { return __pbn__primaryId != null; }
				public void ResetprimaryId() { __pbn__primaryId = null; }
				

				[ProtoMember(3)] // optional int32 
				public int slotTimes
				{
   					get {return __pbn__slotTimes ?? default(int); }
					set {__pbn__slotTimes = value; }
				}
				public bool ShouldSerializeslotTimes() { return __pbn__slotTimes != null; }
				public void ResetslotTimes() { __pbn__slotTimes = null; }
				

				[ProtoMember(4)] // optional int32 
				public int sectionTimes
				{
   					get {return __pbn__sectionTimes ?? default(int); }
					set {__pbn__sectionTimes = value; }
				}
				public bool ShouldSerializesectionTimes() { return __pbn__sectionTimes != null; }
				public void ResetsectionTimes() { __pbn__sectionTimes = null; }
				

				[ProtoMember(5)] // optional int32 
				public int skillType
				{
   					get {return __pbn__skillType ?? default(int); }
					set {__pbn__skillType = value; }
				}
				public bool ShouldSerializeskillType() { return __pbn__skillType != null; }
				public void ResetskillType() { __pbn__skillType = null; }
				
		}
	
}
