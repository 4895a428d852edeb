/*
 * Groups a string key, an ip and port pair, two lists of nested messages and two optional ints
 * into one protobuf-net message. The scalars use nullable backing fields, so only assigned values
 * are written and unset ones read as "" or 0. The lists are created with the object and are never
 * null.
 */
namespace Logic{
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
	
		[ProtoContract()] // message
		public class FightReconnectInfo
		{
			private string __pbn__uniqueKey;
			private string __pbn__Ip;
			/// <summary>
			/// Port is held as a string, so any conversion to a number is left to whoever reads it;
			/// when unset it reads as "".
			/// </summary>
			private string __pbn__Port;
			
			/// <summary>
			/// Holds nested BattlePlayerData messages under field 4, each with its own soldiers and
			/// seat; the list is get-only, so players are added to it.
			/// </summary>
			private readonly List<Logic.BattlePlayerData> _battlePlayers = new List<Logic.BattlePlayerData>();
			[ProtoMember(4)]
			public List<Logic.BattlePlayerData> battlePlayers
			{
				get { return _battlePlayers; }
			}
				
			/// <summary>
			/// Backing field for field 5, declared between the two lists; field numbers, not
			/// declaration order, decide how a field is identified on the wire.
			/// </summary>
			private int? __pbn__randomNum;
			
			private readonly List<Logic.MonsterInfo> _monsterInfoLists = new List<Logic.MonsterInfo>();
			[ProtoMember(6, Name="monsterInfoList", DataFormat = DataFormat.Default)]
			public List<Logic.MonsterInfo> monsterInfoLists
			{
				get { return _monsterInfoLists; }
			}
				
			private int? __pbn__fightType;
		
				[ProtoMember(1)] // optional string 
				[DefaultValue("")]
				public string uniqueKey
				{
   					get {return __pbn__uniqueKey ?? ""; }
					set {__pbn__uniqueKey = value; }
				}
				public bool ShouldSerializeuniqueKey() { return __pbn__uniqueKey != null; }
				public void ResetuniqueKey() { __pbn__uniqueKey = null; }
				

				[ProtoMember(2, Name="ip")] // optional string 
				[DefaultValue("")]
				public string Ip
				{
   					get {return __pbn__Ip ?? ""; }
					set {__pbn__Ip = value; }
				}
				public bool ShouldSerializeIp() { return __pbn__Ip != null; }
				public void ResetIp() { __pbn__Ip = null; }
				

				[ProtoMember(3, Name="port")] // optional string 
				[DefaultValue("")]
				public string Port
				{
   					get {return __pbn__Port ?? ""; }
					set {__pbn__Port = value; }
				}
				public bool ShouldSerializePort() { return __pbn__Port != null; }
				public void ResetPort() { __pbn__Port = null; }
				

				[ProtoMember(5)] // optional int32 
				public int randomNum
				{
   					get {return __pbn__randomNum ?? default(int); }
					set {__pbn__randomNum = value; }
				}
				public bool ShouldSerializerandomNum() { return __pbn__randomNum != null; }
				public void ResetrandomNum() { __pbn__randomNum = null; }
				

				[ProtoMember(7)] // optional int32 
				public int fightType
				{
   					get {return __pbn__fightType ?? default(int); }
					set {__pbn__fightType = value; }
				}
				public bool ShouldSerializefightType() { return __pbn__fightType != null; }
				public void ResetfightType() { __pbn__fightType = null; }
				
		}
	
}
