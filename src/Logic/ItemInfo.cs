/*
 * Protobuf message pairing an optional Count with an optional itemId, both integers that read as 0
 * when unset. BroadcastOrderResultRsp carries a list of these.
 */
using ProtoBuf;

namespace Logic
{
    [ProtoContract()]
	public  class ItemInfo
	{
		public ItemInfo() {}

        private int? __pbn__Count;
		[ProtoMember(1, Name = @"count")]
		public int Count
		{
		get { return __pbn__Count ?? default(int); }
		set { __pbn__Count = value; }
		}
		/// <summary>
		/// True once Count is assigned, including when it is assigned 0.
		/// </summary>
		public bool ShouldSerializeCount()
			=> __pbn__Count != null;
		public void ResetCount()
			=> __pbn__Count = null;

        private int? __pbn__itemId;
		[ProtoMember(2)]
		public int itemId
		{
		get { return __pbn__itemId ?? default(int); }
		set { __pbn__itemId = value; }
		}
		public bool ShouldSerializeitemId()
			=> __pbn__itemId != null;
		public void ResetitemId()
			=> __pbn__itemId = null;

	}
}
