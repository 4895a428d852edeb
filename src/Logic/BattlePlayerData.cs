/*
 * Carries one player's battle data as a protobuf-net message: two optional strings, two optional
 * ints, a repeated list of Logic.Soldier and an int array. Scalar fields keep nullable backing
 * fields, so only values that were set are written, and their getters fall back to "" or 0.
 */
namespace Logic{
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;

		[ProtoContract()] // message
		public class BattlePlayerData
		{
			private string __pbn__roleId;
			private string __pbn__roleName;
			/// <summary>
			/// Created once and exposed without a setter, so deserialization and callers add to
			/// this same list; it is never null, and an empty list writes nothing.
			/// </summary>
			private readonly List<Logic.Soldier> _Soldiers = new List<Logic.Soldier>();
			[ProtoMember(3, Name="soldier")]
			public List<Logic.Soldier> Soldiers
			{
				get { return _Soldiers; }
			}
			private int? __pbn__Seat;
			private int? __pbn__roleAvatar;
			
			/// <summary>
			/// Has no initializer, so it stays null until assigned, and code reading it has to
			/// allow for null.
			/// </summary>
			[ProtoMember(6, Name="relicsList")]
			public int[] relicsLists { get; set; }
					
				[ProtoMember(1)] // optional string 
				[DefaultValue("")]
				public string roleId
				{
   					get {return __pbn__roleId ?? ""; }
					set {__pbn__roleId = value; }
				}
				public bool ShouldSerializeroleId() { return __pbn__roleId != null; }
				public void ResetroleId() { __pbn__roleId = null; }
				

				[ProtoMember(2)] // optional string 
				[DefaultValue("")]
				public string roleName
				{
   					get {return __pbn__roleName ?? ""; }
					set {__pbn__roleName = value; }
				}
				public bool ShouldSerializeroleName() { return __pbn__roleName != null; }
				public void ResetroleName() { __pbn__roleName = null; }
				

				[ProtoMember(4, Name="seat")] // optional int32 
				public int Seat
				{
   					get {return __pbn__Seat ?? default(int); }
					set {__pbn__Seat = value; }
				}
				public bool ShouldSerializeSeat() { return __pbn__Seat != null; }
				public void ResetSeat() { __pbn__Seat = null; }
				

				[ProtoMember(5)] // optional int32 
				public int roleAvatar
				{
   					get {return __pbn__roleAvatar ?? default(int); }
					set {__pbn__roleAvatar = value; }
				}
				public bool ShouldSerializeroleAvatar() { return __pbn__roleAvatar != null; }
				public void ResetroleAvatar() { __pbn__roleAvatar = null; }

		}
	
}
