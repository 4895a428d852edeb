/*
 * Protobuf message pairing an optional integer Index with an optional equipment id string. Soldier
 * keeps a list of these in associateEquipLists.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Logic
{
	[ProtoContract()]
	public  class AssociateEquipInfo
	{
		public AssociateEquipInfo() {}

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

        private string __pbn__equipPrimaryId;
		[ProtoMember(2)]
		[DefaultValue("")]
		public string equipPrimaryId
		{
		// The null-coalescing getter means readers never see null here, even when the field was
		// never set or was set to null.
		get { return __pbn__equipPrimaryId ?? string.Empty; }
		set { __pbn__equipPrimaryId = value; }
		}
		public bool ShouldSerializeequipPrimaryId()
			=> __pbn__equipPrimaryId != null;
		public void ResetequipPrimaryId()
			=> __pbn__equipPrimaryId = null;

	}
}
