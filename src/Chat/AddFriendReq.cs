/*
 * Carries one optional role id string as protobuf field 1. A null backing field means the value is
 * absent, and the getter then reads as an empty string.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat
{
	[ProtoContract()]
	public  class AddFriendReq
	{
		public AddFriendReq() {}

        private string __pbn__AddRoleId;
		[ProtoMember(1)]
		[DefaultValue("")]
		public string AddRoleId
		{
		get { return __pbn__AddRoleId ?? string.Empty; }
		set { __pbn__AddRoleId = value; }
		}
		public bool ShouldSerializeAddRoleId()
			=> __pbn__AddRoleId != null;
		public void ResetAddRoleId()
			=> __pbn__AddRoleId = null;

	}
}
