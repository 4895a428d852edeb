/*
 * Describes one dispatch task as a protobuf-net message: an optional string id, two optional ints,
 * a repeated string list and a repeated list of Logic.ItemInfo. The scalars keep nullable backing
 * fields, so unset values are skipped on write and read back as "" or 0.
 */
namespace Logic{
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
	
		[ProtoContract()] // message
		public class DispatchTaskInfo
		{
			private string __pbn__taskId;
			private int? __pbn__configTaskId;
			private int? __pbn__occurTime;
			
			/// <summary>
			/// Get-only and created with the object, so it is never null; each string in it goes
			/// out as one repeated entry of field 4, and an empty list writes nothing.
			/// </summary>
			private readonly List<string> _dispatchSoldiers = new List<string>();
			[ProtoMember(4, DataFormat = DataFormat.Default)]
			public List<string> dispatchSoldiers
			{
				get { return _dispatchSoldiers; }
			}
				
			private readonly List<Logic.ItemInfo> _Rewards = new List<Logic.ItemInfo>();
			[ProtoMember(5, Name="reward", DataFormat = DataFormat.Default)]
			public List<Logic.ItemInfo> Rewards
			{
				get { return _Rewards; }
			}
				
		
				[ProtoMember(1)] // optional string 
				[DefaultValue("")]
				public string taskId
				{
   					get {return __pbn__taskId ?? ""; }
					set {__pbn__taskId = value; }
				}
				public bool ShouldSerializetaskId() { return __pbn__taskId != null; }
				public void ResettaskId() { __pbn__taskId = null; }
				

				[ProtoMember(2)] // optional int32 
				public int configTaskId
				{
   					get {return __pbn__configTaskId ?? default(int); }
					set {__pbn__configTaskId = value; }
				}
				public bool ShouldSerializeconfigTaskId() { return __pbn__configTaskId != null; }
				public void ResetconfigTaskId() { __pbn__configTaskId = null; }
				

				[ProtoMember(3)] // optional int32 
				public int occurTime
				{
   					get {return __pbn__occurTime ?? default(int); }
					set {__pbn__occurTime = value; }
				}
				public bool ShouldSerializeoccurTime() { return __pbn__occurTime != null; }
				public void ResetoccurTime() { __pbn__occurTime = null; }
				
		}
	
}
