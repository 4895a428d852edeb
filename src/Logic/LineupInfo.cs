/*
 * Pairs an int index with a soldier id string in a protobuf-net message. Both fields are optional
 * and read as 0 or "" when unset. They are written only after being assigned, since
 * ShouldSerializeX checks the nullable backing field.
 */
namespace Logic{
	using ProtoBuf;
	using System;
	using System.ComponentModel;

		[ProtoContract()] // message
		public class LineupInfo
		{
			private int? __pbn__Index;
			private string __pbn__soldierId;
		
				[ProtoMember(1, Name="index")] // optional int32 
				public int Index
				{
   					get {return __pbn__Index ?? default(int); }
					set {__pbn__Index = value; }
				}
				public bool ShouldSerializeIndex() { return __pbn__Index != null; }
				public void ResetIndex() { __pbn__Index = null; }
				

				[ProtoMember(2)] // optional string 
				[DefaultValue("")]
				public string soldierId
				{
   					get {return __pbn__soldierId ?? ""; }
					set {__pbn__soldierId = value; }
				}
				public bool ShouldSerializesoldierId() { return __pbn__soldierId != null; }
				public void ResetsoldierId() { __pbn__soldierId = null; }
		}
}
