/*
 * Reply message that carries a status code and an optional ExtraMessage, followed by result, an
 * award list and several integer counters in fields 3 to 9. The scalars follow the nullable-backed
 * pattern: an unset value reads as 0 and is not written. Awards is the only repeated field; it is
 * created empty in the constructor and can be replaced only from inside the class, so callers add
 * to or clear the existing list.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class PvpResultGetRsp
	{
		public PvpResultGetRsp()
		{
			
			// Creating the list here means Awards is non-null right after construction, and
			// nothing else in this class reassigns it. Items decoded from field 4 go into this
			// instance.
			this.Awards = new List<ItemInfo>();
			
		}
		
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		
		public bool ShouldSerializeCode()
		{
			return __pbn__Code != null;
		}
		public void ResetCode()
		{
			__pbn__Code = null;
		}
	
	
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		
		private int? __pbn__Result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Result
		{
			get { return __pbn__Result ?? default(int); }
			set { __pbn__Result = value; }
		}
		public bool ShouldSerializeResult()
		{
			return __pbn__Result != null;
		}
		public void ResetResult()
		{
			__pbn__Result = null;
		}
		
		/// <summary>
		/// Field 4 has no ShouldSerialize or Reset pair because repeated fields carry no presence
		/// flag. An empty list writes no elements and decodes back as an empty list.
		/// </summary>
		private List<ItemInfo> _Award;
		[global::ProtoBuf.ProtoMember(4, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemInfo> Awards
		{
			get { return _Award; }
			private set { _Award = value; }
		}
  
		/// <summary>
		/// Rank (field 5) and Ranking (field 7) are separate wire fields. Swapping their numbers
		/// would make peers on either side of the change read each value into the wrong property.
		/// </summary>
		private int? __pbn__Rank;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Rank
		{
			get { return __pbn__Rank ?? default(int); }
			set { __pbn__Rank = value; }
		}
		public bool ShouldSerializeRank()
		{
			return __pbn__Rank != null;
		}
		public void ResetRank()
		{
			__pbn__Rank = null;
		}
		
		private int? __pbn__winNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int winNum
		{
			get { return __pbn__winNum ?? default(int); }
			set { __pbn__winNum = value; }
		}
		public bool ShouldSerializewinNum()
		{
			return __pbn__winNum != null;
		}
		public void ResetwinNum()
		{
			__pbn__winNum = null;
		}
  
		private int? __pbn__Ranking;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Ranking
		{
			get { return __pbn__Ranking ?? default(int); }
			set { __pbn__Ranking = value; }
		}
		public bool ShouldSerializeRanking()
		{
			return __pbn__Ranking != null;
		}
		public void ResetRanking()
		{
			__pbn__Ranking = null;
		}
  
		private int? __pbn__Star;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Star
		{
			get { return __pbn__Star ?? default(int); }
			set { __pbn__Star = value; }
		}
		public bool ShouldSerializeStar()
		{
			return __pbn__Star != null;
		}
		public void ResetStar()
		{
			__pbn__Star = null;
		}
		
		/// <summary>
		/// Field 9 is the highest number in this message. A new member needs an unused number,
		/// because reusing one changes how existing encoded data decodes.
		/// </summary>
		private int? __pbn__winStreakNum;
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"winStreakNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int winStreakNum
		{
			get { return __pbn__winStreakNum ?? default(int); }
			set { __pbn__winStreakNum = value; }
		}
		public bool ShouldSerializewinStreakNum()
		{
			return __pbn__winStreakNum != null;
		}
		public void ResetwinStreakNum()
		{
			__pbn__winStreakNum = null;
		}
	}
}
