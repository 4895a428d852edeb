/*
 * Protobuf message with several optional integers, an integer array at field 6 and four repeated
 * lists of events, card entries, buffs and slot link data. The integers use nullable backing
 * fields, so unset values read as 0 but are not serialized. The constructor creates all four lists
 * so they are non-null on a new instance, while relicsLists is a plain array with no such setup.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Logic
{
	[ProtoContract()]
	public  class SectionProgress
	{
		public SectionProgress()
		{
		    // Each list has a private setter, so creating it here is what keeps it non-null.
		    // Callers add or clear entries rather than assigning a new list.
		    this.Events = new List<global::Logic.Events>();
		    this.sectionCardLists = new List<global::Logic.CardItemInfo>();
		    this.buffLists = new List<global::Logic.BuffInfo>();
		    this.slotLinkLists = new List<global::Logic.SlotLinkData>();

		}

        private int? __pbn__slotId;
		[ProtoMember(1)]
		public int slotId
		{
		get { return __pbn__slotId ?? default(int); }
		set { __pbn__slotId = value; }
		}
		public bool ShouldSerializeslotId()
			=> __pbn__slotId != null;
		public void ResetslotId()
			=> __pbn__slotId = null;

		[ProtoMember(2, Name = @"events")]
		public List<global::Logic.Events> Events { get; private set; }

        private int? __pbn__lastSection;
		[ProtoMember(3)]
		public int lastSection
		{
		get { return __pbn__lastSection ?? default(int); }
		set { __pbn__lastSection = value; }
		}
		public bool ShouldSerializelastSection()
			=> __pbn__lastSection != null;
		public void ResetlastSection()
			=> __pbn__lastSection = null;

        private int? __pbn__selectSection;
		[ProtoMember(4)]
		public int selectSection
		{
		get { return __pbn__selectSection ?? default(int); }
		set { __pbn__selectSection = value; }
		}
		public bool ShouldSerializeselectSection()
			=> __pbn__selectSection != null;
		public void ResetselectSection()
			=> __pbn__selectSection = null;

        private int? __pbn__Chapter;
		[ProtoMember(5, Name = @"chapter")]
		public int Chapter
		{
		get { return __pbn__Chapter ?? default(int); }
		set { __pbn__Chapter = value; }
		}
		public bool ShouldSerializeChapter()
			=> __pbn__Chapter != null;
		public void ResetChapter()
			=> __pbn__Chapter = null;

		/// <summary>
		/// Not created by the constructor and has a public setter, so it is null on a new instance
		/// until assigned. Callers must check it before reading its length.
		/// </summary>
		[ProtoMember(6, Name = @"relicsList")]
		public int[] relicsLists { get; set; }

        private int? __pbn__stratumIndex;
		[ProtoMember(7)]
		public int stratumIndex
		{
		get { return __pbn__stratumIndex ?? default(int); }
		set { __pbn__stratumIndex = value; }
		}
		public bool ShouldSerializestratumIndex()
			=> __pbn__stratumIndex != null;
		public void ResetstratumIndex()
			=> __pbn__stratumIndex = null;

		[ProtoMember(8, Name = @"sectionCardList")]
		public List<global::Logic.CardItemInfo> sectionCardLists { get; private set; }

		[ProtoMember(9, Name = @"buffList")]
		public List<global::Logic.BuffInfo> buffLists { get; private set; }

		[ProtoMember(10, Name = @"slotLinkList")]
		public List<global::Logic.SlotLinkData> slotLinkLists { get; private set; }

	}
}
