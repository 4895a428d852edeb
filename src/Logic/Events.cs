/*
 * Protobuf message with four optional integers at fields 1 to 4; SectionProgress holds a list of
 * these. Each value is kept in a nullable field, so an unset value reads as 0 while its
 * ShouldSerialize method returns false and the value is left out when written.
 */
using ProtoBuf;

namespace Logic
{
	[ProtoContract()]
	public  class Events
	{
		public Events() {}

        private int? __pbn__slotType;
		[ProtoMember(1)]
		public int slotType
		{
		get { return __pbn__slotType ?? default(int); }
		set { __pbn__slotType = value; }
		}
		public bool ShouldSerializeslotType()
			=> __pbn__slotType != null;
		public void ResetslotType()
			=> __pbn__slotType = null;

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

        private int? __pbn__eventId;
		[ProtoMember(4)]
		public int eventId
		{
		get { return __pbn__eventId ?? default(int); }
		set { __pbn__eventId = value; }
		}
		public bool ShouldSerializeeventId()
			=> __pbn__eventId != null;
		/// <summary>
		/// Returns eventId to the unset state: it then reads 0 and is no longer serialized.
		/// </summary>
		public void ReseteventId()
			=> __pbn__eventId = null;

	}
}
