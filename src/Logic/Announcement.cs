/*
 * Holds one announcement as a protobuf-net message with five optional fields, numbered 1 to 5.
 * Each value sits in a nullable backing field, so an unset field can be told apart from one set to
 * 0 or "". The getter falls back to 0 or "", ShouldSerializeX tells the serializer to write the
 * field only when it was set, and ResetX clears it back to unset.
 */
namespace Logic{
	using ProtoBuf;
	using System.ComponentModel;
	
		[ProtoContract()] // message
		public class Announcement
		{
			/// <summary>
			/// Null means never set or reset: startTime then reads as 0, but nothing is written to
			/// the wire for it.
			/// </summary>
			private int? __pbn__startTime;
			private int? __pbn__endTime;
			private string __pbn__Content;
			private int? __pbn__Order;
			private string __pbn__Title;
		
				[ProtoMember(1)] // optional int32 
				public int startTime
				{
   					get {return __pbn__startTime ?? default(int); }
					set {__pbn__startTime = value; }
				}
				public bool ShouldSerializestartTime() { return __pbn__startTime != null; }
				public void ResetstartTime() { __pbn__startTime = null; }
				

				[ProtoMember(2)] // optional int32 
				public int endTime
				{
   					get {return __pbn__endTime ?? default(int); }
					set {__pbn__endTime = value; }
				}
				public bool ShouldSerializeendTime() { return __pbn__endTime != null; }
				public void ResetendTime() { __pbn__endTime = null; }
				

				[ProtoMember(3, Name="content")] // optional string 
				[DefaultValue("")]
				public string Content
				{
   					get {return __pbn__Content ?? ""; }
					set {__pbn__Content = value; }
				}
				public bool ShouldSerializeContent() { return __pbn__Content != null; }
				public void ResetContent() { __pbn__Content = null; }
				

				[ProtoMember(4, Name="order")] // optional int32 
				public int Order
				{
   					get {return __pbn__Order ?? default(int); }
					set {__pbn__Order = value; }
				}
				public bool ShouldSerializeOrder() { return __pbn__Order != null; }
				public void ResetOrder() { __pbn__Order = null; }
				

				[ProtoMember(5, Name="title")] // optional string 
				[DefaultValue("")]
				public string Title
				{
   					get {return __pbn__Title ?? ""; }
					set {__pbn__Title = value; }
				}
				public bool ShouldSerializeTitle() { return __pbn__Title != null; }
				public void ResetTitle() { __pbn__Title = null; }
				
		}
	
}
