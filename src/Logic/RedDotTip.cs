/*
 * Wraps an array of int message types, null until it is assigned.
 */
namespace Logic{
	using ProtoBuf;
	
		[ProtoContract()] // message
		public class RedDotTip
		{
			
		
				[ProtoMember(1, Name="messageType")]
				public int[] messageTypes { get; set; }
					
		}
	
}
