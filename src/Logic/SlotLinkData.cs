/*
 * Protobuf message with three optional integers and a repeated list of SlotInfo entries at field
 * 4; SectionProgress carries a list of these. The integers are nullable underneath, so unset
 * values read as 0 and are skipped when written.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Logic
{
	[ProtoContract()]
	public  class SlotLinkData
	{
		public SlotLinkData()
		{
		    // Built here because the property has a private setter, which keeps nextSlotInfoLists
		    // non-null and empty on a new instance.
		    this.nextSlotInfoLists = new List<SlotInfo>();

		}

        private int? __pbn__Index;
		[ProtoMember(1, Name = @"index")]
		public int Index
		{
		get { return __pbn__Index ?? default(int); }
		set { __pbn__Index = value; }
		}
		public bool ShouldSerializeIndex()
			=> __pbn__Index != null;
		public void ResetIndex()
			=> __pbn__Index = null;

        private int? __pbn__slotId;
		[ProtoMember(2)]
		public int slotId
		{
		get { return __pbn__slotId ?? default(int); }
		set { __pbn__slotId = value; }
		}
		public bool ShouldSerializeslotId()
			=> __pbn__slotId != null;
		public void ResetslotId()
			=> __pbn__slotId = null;

        private int? __pbn__stratumIndex;
		[ProtoMember(3)]
		public int stratumIndex
		{
		get { return __pbn__stratumIndex ?? default(int); }
		set { __pbn__stratumIndex = value; }
		}
		public bool ShouldSerializestratumIndex()
			=> __pbn__stratumIndex != null;
		public void ResetstratumIndex()
			=> __pbn__stratumIndex = null;

		[ProtoMember(4, Name = @"nextSlotInfoList")]
		public List<global::Logic.SlotInfo> nextSlotInfoLists { get; private set; }

	}
}
