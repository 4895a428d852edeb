/*
 * Response with a result code, an ExtraMessage and a repeated list of RoleInfo entries, named
 * friendList on the wire.
 */
using System.Collections.Generic;
namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class FriendListGetRsp
	{
		public FriendListGetRsp()
		{
			// The list is created here and has a private setter, so deserialized entries are
			// appended to it and it is never null.
			this.friendLists = new List<RoleInfo>();
		}
		
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() => __pbn__Code != null;
		public void ResetCode() => __pbn__Code = null;
		
		[global::ProtoBuf.ProtoMember(2)]
		public ExtraMessage extraMessage { get; set; }
		
		[global::ProtoBuf.ProtoMember(3, Name=@"friendList")]
		public List<RoleInfo> friendLists { get; private set; }
	}

}
