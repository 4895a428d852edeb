/*
 * Holds one task's state as a protobuf-net message: two optional int32 fields and one optional
 * bool, numbered 1 to 3. Each reads as 0 or false while its nullable backing field is null and is
 * written only after being set.
 */
namespace Logic{
	using ProtoBuf;
	
		[ProtoContract()] // message
		public class TaskInfo
		{
			private int? __pbn__taskId;
			private int? __pbn__completeCount;
			/// <summary>
			/// An unset getReward and an explicit false both read as false; only
			/// ShouldSerializegetReward separates them.
			/// </summary>
			private bool? __pbn__getReward;
		
				[ProtoMember(1)] // optional int32 
				public int taskId
				{
   					get {return __pbn__taskId ?? default(int); }
					set {__pbn__taskId = value; }
				}
				public bool ShouldSerializetaskId() { return __pbn__taskId != null; }
				public void ResettaskId() { __pbn__taskId = null; }
				

				[ProtoMember(2)] // optional int32 
				public int completeCount
				{
   					get {return __pbn__completeCount ?? default(int); }
					set {__pbn__completeCount = value; }
				}
				public bool ShouldSerializecompleteCount() { return __pbn__completeCount != null; }
				public void ResetcompleteCount() { __pbn__completeCount = null; }
				

				[ProtoMember(3)] // optional bool 
				public bool getReward
				{
   					get {return __pbn__getReward ?? default(bool); }
					set {__pbn__getReward = value; }
				}
				public bool ShouldSerializegetReward() { return __pbn__getReward != null; }
				public void ResetgetReward() { __pbn__getReward = null; }
				
		}
	
}
