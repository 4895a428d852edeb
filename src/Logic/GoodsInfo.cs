/*
 * Holds one goods entry as a protobuf-net message of four optional int32 fields and one optional
 * bool, numbered 1 to 5. Each getter returns 0 or false while its nullable backing field is null.
 * ShouldSerializeX makes the serializer write only assigned fields, and ResetX clears a field
 * again.
 */
namespace Logic{
	using ProtoBuf;

		[ProtoContract()] // message
		public class GoodsInfo
		{
			private int? __pbn__goodsId;
			private int? __pbn__Discount;
			/// <summary>
			/// This bool has three states: null (unset, reads false, not written), false (written)
			/// and true (written). isBuy alone cannot tell unset from false, but
			/// ShouldSerializeisBuy can.
			/// </summary>
			private bool? __pbn__isBuy;
			private int? __pbn__primaryId;
			private int? __pbn__itemId;
		
				[ProtoMember(1)] // optional int32 
				public int goodsId
				{
   					get {return __pbn__goodsId ?? default(int); }
					set {__pbn__goodsId = value; }
				}
				public bool ShouldSerializegoodsId() { return __pbn__goodsId != null; }
				public void ResetgoodsId() { __pbn__goodsId = null; }
				

				[ProtoMember(2, Name="discount")] // optional int32 
				public int Discount
				{
   					get {return __pbn__Discount ?? default(int); }
					set {__pbn__Discount = value; }
				}
				public bool ShouldSerializeDiscount() { return __pbn__Discount != null; }
				public void ResetDiscount() { __pbn__Discount = null; }
				

				[ProtoMember(3)] // optional bool 
				public bool isBuy
				{
   					get {return __pbn__isBuy ?? default(bool); }
					set {__pbn__isBuy = value; }
				}
				public bool ShouldSerializeisBuy() { return __pbn__isBuy != null; }
				public void ResetisBuy() { __pbn__isBuy = null; }
				

				[ProtoMember(4)] // optional int32 
				public int primaryId
				{
   					get {return __pbn__primaryId ?? default(int); }
					set {__pbn__primaryId = value; }
				}
				public bool ShouldSerializeprimaryId() { return __pbn__primaryId != null; }
				public void ResetprimaryId() { __pbn__primaryId = null; }
				

				[ProtoMember(5)] // optional int32 
				public int itemId
				{
   					get {return __pbn__itemId ?? default(int); }
					set {__pbn__itemId = value; }
				}
				public bool ShouldSerializeitemId() { return __pbn__itemId != null; }
				public void ResetitemId() { __pbn__itemId = null; }
		}
}
