/*
 * Defines three message types: a request that sends only cmd, a per-entry RankingData record, and
 * a RankingListGetRsp reply that carries a list of those records. The reply returns status code,
 * optional ExtraMessage, roleRanking, winRatio and allWinNum, plus rankingDatas as repeated field
 * 5, where each element is encoded as a nested RankingData. Every scalar follows the same pattern:
 * a nullable or nullable-reference backing field, a getter that returns 0 or "" when unset, a
 * ShouldSerialize method protobuf-net consults before writing, and a Reset method that restores
 * the unset state.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;


namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class RankingListGetReq
	{
		public RankingListGetReq() {}
		
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		
		public bool ShouldSerializeCmd()
		{
			return __pbn__Cmd != null;
		}
		public void ResetCmd()
		{
			__pbn__Cmd = null;
		}
	}
	
	/// <summary>
	/// Element type of RankingListGetRsp.rankingDatas. Field numbers 1 to 7 here belong to this
	/// message alone and are independent of the numbers used in the reply.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class RankingData
	{
		public RankingData() {}
		
		/// <summary>
		/// DefaultValue("") matches what the getter returns when unset. Presence is still decided
		/// by ShouldSerializeroleName, so an explicitly assigned "" is sent.
		/// </summary>
		private string __pbn__roleName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return __pbn__roleName ?? ""; }
			set { __pbn__roleName = value; }
		}
		public bool ShouldSerializeroleName()
		{
			return __pbn__roleName != null;
		}
		public void ResetroleName()
		{
			__pbn__roleName = null;
		}
		
		/// <summary>
		/// Varint integer in field 2. Like the other integers in this record, it reads as 0 both
		/// when absent and when explicitly 0.
		/// </summary>
		private int? __pbn__roleAvatar;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleAvatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int roleAvatar
		{
			get { return __pbn__roleAvatar ?? default(int); }
			set { __pbn__roleAvatar = value; }
		}
		public bool ShouldSerializeroleAvatar()
		{
			return __pbn__roleAvatar != null;
		}
		public void ResetroleAvatar()
		{
			__pbn__roleAvatar = null;
		}
  
		private int? __pbn__Ranking;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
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
		
		/// <summary>
		/// String in field 4. Unlike roleAvatar and Ranking, it falls back to "" rather than 0 when
		/// unset, and assigning null is the same as calling ResetroleId.
		/// </summary>
		private string __pbn__roleId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return __pbn__roleId ?? ""; }
			set { __pbn__roleId = value; }
		}
		public bool ShouldSerializeroleId()
		{
			return __pbn__roleId != null;
		}
		public void ResetroleId()
		{
			__pbn__roleId = null;
		}
		
		/// <summary>
		/// Carried as a plain integer, and this class applies no scaling or conversion. Sender and
		/// reader must agree on how the number is to be interpreted.
		/// </summary>
		private int? __pbn__winRatio;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winRatio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int winRatio
		{
			get { return __pbn__winRatio ?? default(int); }
			set { __pbn__winRatio = value; }
		}
		public bool ShouldSerializewinRatio()
		{
			return __pbn__winRatio != null;
		}
		public void ResetwinRatio()
		{
			__pbn__winRatio = null;
		}
		
		private int? __pbn__allWinNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"allWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int allWinNum
		{
			get { return __pbn__allWinNum ?? default(int); }
			set { __pbn__allWinNum = value; }
		}
		public bool ShouldSerializeallWinNum()
		{
			return __pbn__allWinNum != null;
		}
		public void ResetallWinNum()
		{
			__pbn__allWinNum = null;
		}
  
		/// <summary>
		/// Ranking (field 3) and Rank (field 7) are distinct fields that both read as 0 when
		/// absent. Only ShouldSerializeRank shows whether this one was actually present.
		/// </summary>
		private int? __pbn__Rank;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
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
	}
	[global::ProtoBuf.ProtoContract()]
	public class RankingListGetRsp
	{
		/// <summary>
		/// Creating the list up front keeps rankingDatas non-null before any decoding. A reply
		/// without field 5 therefore leaves an empty list rather than null.
		/// </summary>
		public RankingListGetRsp()
		{
			
			this.rankingDatas = new List<RankingData>();
			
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
	
	
		/// <summary>
		/// Left null unless assigned. A null reference is skipped when writing, so readers of a
		/// decoded reply should test for null before using it.
		/// </summary>
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		
		/// <summary>
		/// Field 3 of the reply, separate from the per-entry Ranking inside each RankingData. It
		/// reads as 0 when absent.
		/// </summary>
		private int? __pbn__roleRanking;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int roleRanking
		{
			get { return __pbn__roleRanking ?? default(int); }
			set { __pbn__roleRanking = value; }
		}
		public bool ShouldSerializeroleRanking()
		{
			return __pbn__roleRanking != null;
		}
		public void ResetroleRanking()
		{
			__pbn__roleRanking = null;
		}
		
		private int? __pbn__winRatio;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winRatio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int winRatio
		{
			get { return __pbn__winRatio ?? default(int); }
			set { __pbn__winRatio = value; }
		}
		public bool ShouldSerializewinRatio()
		{
			return __pbn__winRatio != null;
		}
		public void ResetwinRatio()
		{
			__pbn__winRatio = null;
		}
		
		/// <summary>
		/// Repeated field with no presence tracking: a list with zero entries and an absent field
		/// decode the same way. The private setter leaves callers to modify the existing list in
		/// place.
		/// </summary>
		private List<RankingData> _rankingData;
		[global::ProtoBuf.ProtoMember(5, Name=@"rankingData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RankingData> rankingDatas
		{
			get { return _rankingData; }
			private set { _rankingData = value; }
		}
  
		/// <summary>
		/// Same name and number as RankingData.allWinNum, but the two live in separate messages and
		/// are decoded independently.
		/// </summary>
		private int? __pbn__allWinNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"allWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int allWinNum
		{
			get { return __pbn__allWinNum ?? default(int); }
			set { __pbn__allWinNum = value; }
		}
		public bool ShouldSerializeallWinNum()
		{
			return __pbn__allWinNum != null;
		}
		public void ResetallWinNum()
		{
			__pbn__allWinNum = null;
		}
	}
}
