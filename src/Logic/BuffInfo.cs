/*
 * Protobuf message with two optional integers, Id and Time, each reading as 0 when unset.
 * SectionProgress keeps a list of these in buffLists.
 */
using ProtoBuf;

namespace Logic
{
	[ProtoContract()]
	public  class BuffInfo
	{
		public BuffInfo() {}

        private int? __pbn__Id;
		[ProtoMember(1, Name = @"id")]
		public int Id
		{
		get { return __pbn__Id ?? default(int); }
		set { __pbn__Id = value; }
		}
		public bool ShouldSerializeId()
			=> __pbn__Id != null;
		public void ResetId()
			=> __pbn__Id = null;

        private int? __pbn__Time;
		[ProtoMember(2, Name = @"time")]
		public int Time
		{
		get { return __pbn__Time ?? default(int); }
		set { __pbn__Time = value; }
		}
		/// <summary>
		/// Returns false on a new instance and true once Time is assigned, even if it is assigned
		/// 0.
		/// </summary>
		public bool ShouldSerializeTime()
			=> __pbn__Time != null;
		public void ResetTime()
			=> __pbn__Time = null;

	}
}
