/*
 * Protobuf message with six optional integers, an optional string id and two repeated lists, one
 * of AssociateEquipInfo entries and one of equipment entries. Each scalar sits in a nullable
 * backing field, so an unset value reads as 0 or an empty string and its ShouldSerialize method
 * returns false, keeping it out of the output. The constructor creates both lists, which have
 * private setters, so they are never null on a new instance. Field numbers run 1 to 9, with Index
 * at 9 after the two lists.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Logic
{
	[ProtoContract()]
	public class Soldier
	{
		public Soldier()
		{
		    this.associateEquipLists = new List<global::Logic.AssociateEquipInfo>();
		    this.equipLists = new List<global::Logic.EquipInfo>();

		}

        private int? __pbn__Exp;
		[ProtoMember(1, Name = @"exp")]
		public int Exp
		{
		get { return __pbn__Exp ?? default(int); }
		set { __pbn__Exp = value; }
		}
		public bool ShouldSerializeExp()
			=> __pbn__Exp != null;
		public void ResetExp()
			=> __pbn__Exp = null;

        private string __pbn__soldierId;
		[ProtoMember(2)]
		[DefaultValue("")]
		public string soldierId
		{
		// Returns an empty string when unset or set to null. ShouldSerializesoldierId is the only
		// way to tell that case apart from an explicit empty string.
		get { return __pbn__soldierId ?? string.Empty; }
		set { __pbn__soldierId = value; }
		}
		public bool ShouldSerializesoldierId()
			=> __pbn__soldierId != null;
		public void ResetsoldierId()
			=> __pbn__soldierId = null;

        private int? __pbn__configSoldierId;
		[ProtoMember(3)]
		public int configSoldierId
		{
		get { return __pbn__configSoldierId ?? default(int); }
		set { __pbn__configSoldierId = value; }
		}
		public bool ShouldSerializeconfigSoldierId()
			=> __pbn__configSoldierId != null;
		public void ResetconfigSoldierId()
			=> __pbn__configSoldierId = null;

        private int? __pbn__soldierLv;
		[ProtoMember(4)]
		public int soldierLv
		{
		get { return __pbn__soldierLv ?? default(int); }
		set { __pbn__soldierLv = value; }
		}
		public bool ShouldSerializesoldierLv()
			=> __pbn__soldierLv != null;
		public void ResetsoldierLv()
			=> __pbn__soldierLv = null;

        private int? __pbn__hpPercent;
		[ProtoMember(5)]
		public int hpPercent
		{
		get { return __pbn__hpPercent ?? default(int); }
		set { __pbn__hpPercent = value; }
		}
		public bool ShouldSerializehpPercent()
			=> __pbn__hpPercent != null;
		public void ResethpPercent()
			=> __pbn__hpPercent = null;

        private int? __pbn__hpPercentFloat;
		[ProtoMember(6)]
		public int hpPercentFloat
		{
		get { return __pbn__hpPercentFloat ?? default(int); }
		set { __pbn__hpPercentFloat = value; }
		}
		public bool ShouldSerializehpPercentFloat()
			=> __pbn__hpPercentFloat != null;
		public void ResethpPercentFloat()
			=> __pbn__hpPercentFloat = null;

		[ProtoMember(7, Name = @"associateEquipList")]
		public List<global::Logic.AssociateEquipInfo> associateEquipLists { get; private set; }

		[ProtoMember(8, Name = @"equipList")]
		public List<global::Logic.EquipInfo> equipLists { get; private set; }

        private int? __pbn__Index;
		[ProtoMember(9, Name = @"index")]
		public int Index
		{
		get { return __pbn__Index ?? default(int); }
		set { __pbn__Index = value; }
		}
		/// <summary>
		/// Index is field number 9, so renumbering it would break reading data written with the
		/// current numbers.
		/// </summary>
		public bool ShouldSerializeIndex()
			=> __pbn__Index != null;
		public void ResetIndex()
			=> __pbn__Index = null;

	}
}
