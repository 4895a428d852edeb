/*
 * Models one mail message as a protobuf-net contract with six optional scalar fields and a
 * repeated reward list of Logic.ItemInfo. Every scalar sits in a nullable backing field: its
 * getter yields 0 or "" when unset, ShouldSerializeX writes it only once it is assigned, and
 * ResetX removes it again. The Name values on fields 1 to 4 and 7 set schema names only; the field
 * numbers are what identify data on the wire.
 */
namespace Logic{
	using ProtoBuf;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	
		[ProtoContract()] // message
		public class EmailData
		{
			private int? __pbn__Type;
			private string __pbn__Title;
			private int? __pbn__Status;
			private string __pbn__Content;
			/// <summary>
			/// primaryId is a string here, while GoodsInfo declares its own primaryId as int32, so
			/// the two values are not interchangeable.
			/// </summary>
			private string __pbn__primaryId;
			private int? __pbn__surplusTime;
		
				[ProtoMember(1, Name="type")] // optional int32 
				public int Type
				{
   					get {return __pbn__Type ?? default(int); }
					set {__pbn__Type = value; }
				}
				public bool ShouldSerializeType() { return __pbn__Type != null; }
				public void ResetType() { __pbn__Type = null; }
				

				[ProtoMember(2, Name="title")] // optional string 
				[DefaultValue("")]
				public string Title
				{
   					get {return __pbn__Title ?? ""; }
					set {__pbn__Title = value; }
				}
				public bool ShouldSerializeTitle() { return __pbn__Title != null; }
				public void ResetTitle() { __pbn__Title = null; }
				

				[ProtoMember(3, Name="status")] // optional int32 
				public int Status
				{
   					get {return __pbn__Status ?? default(int); }
					set {__pbn__Status = value; }
				}
				public bool ShouldSerializeStatus() { return __pbn__Status != null; }
				public void ResetStatus() { __pbn__Status = null; }
				

				[ProtoMember(4, Name="content")] // optional string 
				[DefaultValue("")]
				public string Content
				{
   					get {return __pbn__Content ?? ""; }
					set {__pbn__Content = value; }
				}
				public bool ShouldSerializeContent() { return __pbn__Content != null; }
				public void ResetContent() { __pbn__Content = null; }
				

				[ProtoMember(5)] // optional string 
				[DefaultValue("")]
				public string primaryId
				{
   					get {return __pbn__primaryId ?? ""; }
					set {__pbn__primaryId = value; }
				}
				public bool ShouldSerializeprimaryId() { return __pbn__primaryId != null; }
				public void ResetprimaryId() { __pbn__primaryId = null; }
				

				[ProtoMember(6)] // optional int32 
				public int surplusTime
				{
   					get {return __pbn__surplusTime ?? default(int); }
					set {__pbn__surplusTime = value; }
				}
				public bool ShouldSerializesurplusTime() { return __pbn__surplusTime != null; }
				public void ResetsurplusTime() { __pbn__surplusTime = null; }
				
				/// <summary>
				/// Declared after the scalar properties but numbered 7, because declaration order
				/// does not change the field number. The list is never null, and rewards are added
				/// to it, not assigned.
				/// </summary>
				private readonly List<Logic.ItemInfo> _itemRewards = new List<Logic.ItemInfo>();
				[ProtoMember(7, Name="itemReward", DataFormat = DataFormat.Default)]
				public List<Logic.ItemInfo> itemRewards
				{
					get { return _itemRewards; }
				}
					
		}
	
}
