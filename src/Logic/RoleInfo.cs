/*
 * Summarizes one role as a protobuf-net message of six optional fields: two strings and four int32
 * values, numbered 1 to 6. Each getter reads a nullable backing field and returns "" or 0 when it
 * is null. ShouldSerializeX lets the serializer write only assigned fields, and ResetX returns a
 * field to unset.
 */
namespace Logic{
	using ProtoBuf;
	using System.ComponentModel;
	
		[ProtoContract()] // message
		public class RoleInfo
		{
			/// <summary>
			/// roleId and roleName are strings whose getters never return null; assigning null
			/// through the setter is the same as calling the matching Reset.
			/// </summary>
			private string __pbn__roleId;
			private int? __pbn__roleAvatar;
			private int? __pbn__roleLv;
			private string __pbn__roleName;
			/// <summary>
			/// winRatio is an integer field, so it holds no fractional part. When unset it reads as
			/// 0, which only ShouldSerializewinRatio can tell apart from a real 0.
			/// </summary>
			private int? __pbn__winRatio;
			private int? __pbn__Rank;
		
				[ProtoMember(1)] // optional string 
				[DefaultValue("")]
				public string roleId
				{
   					get {return __pbn__roleId ?? ""; }
					set {__pbn__roleId = value; }
				}
				public bool ShouldSerializeroleId() { return __pbn__roleId != null; }
				public void ResetroleId() { __pbn__roleId = null; }
				

				[ProtoMember(2)] // optional int32 
				public int roleAvatar
				{
   					get {return __pbn__roleAvatar ?? default(int); }
					set {__pbn__roleAvatar = value; }
				}
				public bool ShouldSerializeroleAvatar() { return __pbn__roleAvatar != null; }
				public void ResetroleAvatar() { __pbn__roleAvatar = null; }
				

				[ProtoMember(3)] // optional int32 
				public int roleLv
				{
   					get {return __pbn__roleLv ?? default(int); }
					set {__pbn__roleLv = value; }
				}
				public bool ShouldSerializeroleLv() { return __pbn__roleLv != null; }
				public void ResetroleLv() { __pbn__roleLv = null; }
				

				[ProtoMember(4)] // optional string 
				[DefaultValue("")]
				public string roleName
				{
   					get {return __pbn__roleName ?? ""; }
					set {__pbn__roleName = value; }
				}
				public bool ShouldSerializeroleName() { return __pbn__roleName != null; }
				public void ResetroleName() { __pbn__roleName = null; }
				

				[ProtoMember(5)] // optional int32 
				public int winRatio
				{
   					get {return __pbn__winRatio ?? default(int); }
					set {__pbn__winRatio = value; }
				}
				public bool ShouldSerializewinRatio() { return __pbn__winRatio != null; }
				public void ResetwinRatio() { __pbn__winRatio = null; }
				

				[ProtoMember(6, Name="rank")] // optional int32 
				public int Rank
				{
   					get {return __pbn__Rank ?? default(int); }
					set {__pbn__Rank = value; }
				}
				public bool ShouldSerializeRank() { return __pbn__Rank != null; }
				public void ResetRank() { __pbn__Rank = null; }
				
		}
	
}
