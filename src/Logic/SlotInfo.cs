/*
 * Protobuf message with two optional integers, slotId and stratumIndex, which read as 0 when
 * unset. SlotLinkData lists these in nextSlotInfoLists.
 */
using ProtoBuf;

namespace Logic
{
    [ProtoContract()]
	public  class SlotInfo
	{
		public SlotInfo() {}

        private int? __pbn__slotId;
		[ProtoMember(1)]
		public int slotId
		{
			get { return __pbn__slotId ?? default(int); }
			set { __pbn__slotId = value; }
		}
		/// <summary>
		/// Example: a fresh instance returns false here and slotId reads 0; after slotId = 5 it
		/// returns true.
		/// </summary>
		public bool ShouldSerializeslotId()
			=> __pbn__slotId != null;
		public void ResetslotId()
			=> __pbn__slotId = null;

        private int? __pbn__stratumIndex;
		[ProtoMember(2)]
		public int stratumIndex
		{
			get { return __pbn__stratumIndex ?? default(int); }
			set { __pbn__stratumIndex = value; }
		}
		public bool ShouldSerializestratumIndex()
			=> __pbn__stratumIndex != null;
		public void ResetstratumIndex()
			=> __pbn__stratumIndex = null;

	}

}
