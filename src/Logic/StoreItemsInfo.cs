/*
 * Holds one store's contents as a protobuf-net message. storeType and leftTime are optional int32
 * values that read as 0 when unset and are written only once assigned. A get-only list of
 * GoodsInfo under field 3 is never null and grows by adding entries.
 */
namespace Logic{
	using ProtoBuf;
	using System.Collections.Generic;

		[ProtoContract()] // message
		public class StoreItemsInfo
		{
			private int? __pbn__storeType;
			private int? __pbn__leftTime;
			private readonly List<Logic.GoodsInfo> _goodsLists = new List<Logic.GoodsInfo>();
			[ProtoMember(3, Name="goodsList")]
			public List<Logic.GoodsInfo> goodsLists
			{
				get { return _goodsLists; }
			}
		
				[ProtoMember(1)] // optional int32 
				public int storeType
				{
   					get {return __pbn__storeType ?? default(int); }
					set {__pbn__storeType = value; }
				}
				public bool ShouldSerializestoreType() { return __pbn__storeType != null; }
				public void ResetstoreType() { __pbn__storeType = null; }
				

				[ProtoMember(2)] // optional int32 
				public int leftTime
				{
   					get {return __pbn__leftTime ?? default(int); }
					set {__pbn__leftTime = value; }
				}
				public bool ShouldSerializeleftTime() { return __pbn__leftTime != null; }
				public void ResetleftTime() { __pbn__leftTime = null; }
		}
}
