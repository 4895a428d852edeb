/*
 * Protobuf message bundling five optional integers, a repeated list of item entries and four
 * optional nested shop messages at fields 7 to 10. Each integer keeps a nullable backing field, so
 * an unset value reads as 0 but is not serialized. The constructor creates the item list, and the
 * shop messages stay null until assigned.
 */
using ProtoBuf;
using System.Collections.Generic;
using Logic;

namespace Chat
{
	[ProtoContract()]
	public  class BroadcastOrderResultRsp
	{
		public BroadcastOrderResultRsp()
		{
		    // Creating the list here means itemLists is never null on a new instance, so callers
		    // can add entries without a null check. The setter is private, so the list itself
		    // cannot be replaced from outside.
		    this.itemLists = new List<global::Logic.ItemInfo>();

		}

        private int? __pbn__Code;
		[ProtoMember(1, Name = @"code")]
		public int Code
		{
		get { return __pbn__Code ?? default(int); }
		set { __pbn__Code = value; }
		}
		/// <summary>
		/// Example: after Code = 0 this returns true and the zero is written; after ResetCode it
		/// returns false and Code still reads 0.
		/// </summary>
		public bool ShouldSerializeCode()
			=> __pbn__Code != null;
		public void ResetCode()
			=> __pbn__Code = null;

        private int? __pbn__productId;
		[ProtoMember(2)]
		public int productId
		{
		get { return __pbn__productId ?? default(int); }
		set { __pbn__productId = value; }
		}
		public bool ShouldSerializeproductId()
			=> __pbn__productId != null;
		public void ResetproductId()
			=> __pbn__productId = null;

        private int? __pbn__Status;
		[ProtoMember(3, Name = @"status")]
		public int Status
		{
		get { return __pbn__Status ?? default(int); }
		set { __pbn__Status = value; }
		}
		public bool ShouldSerializeStatus()
			=> __pbn__Status != null;
		public void ResetStatus()
			=> __pbn__Status = null;

        private int? __pbn__cumulativeRecharge;
		[ProtoMember(4)]
		public int cumulativeRecharge
		{
		get { return __pbn__cumulativeRecharge ?? default(int); }
		set { __pbn__cumulativeRecharge = value; }
		}
		public bool ShouldSerializecumulativeRecharge()
			=> __pbn__cumulativeRecharge != null;
		public void ResetcumulativeRecharge()
			=> __pbn__cumulativeRecharge = null;

        private int? __pbn__payTurntable;
		[ProtoMember(5)]
		public int payTurntable
		{
		get { return __pbn__payTurntable ?? default(int); }
		set { __pbn__payTurntable = value; }
		}
		public bool ShouldSerializepayTurntable()
			=> __pbn__payTurntable != null;
		public void ResetpayTurntable()
			=> __pbn__payTurntable = null;

		[ProtoMember(6, Name = @"itemList")]
		public List<global::Logic.ItemInfo> itemLists { get; private set; }

		[ProtoMember(7)]
		public global::Logic.DiamondShop diamondShop { get; set; }

		[ProtoMember(8)]
		public global::Logic.GiftPeckShop giftPeckShop { get; set; }

		[ProtoMember(9)]
		public global::Logic.ReplenishmentShop replenishmentShop { get; set; }

		[ProtoMember(10)]
		public global::Logic.PredictionShop predictionShop { get; set; }

	}
}
