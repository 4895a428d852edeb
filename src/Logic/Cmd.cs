/*
 * Protobuf message holding one optional integer at field 1, which reads as 0 when unset and is
 * written only once assigned.
 */
using ProtoBuf;

namespace Logic
{
	[ProtoContract()]
	public  class Cmd
	{
		public Cmd() {}

        private int? __pbn__cmd;
		[ProtoMember(1)]
		public int cmd
		{
		get { return __pbn__cmd ?? default(int); }
		set { __pbn__cmd = value; }
		}
		public bool ShouldSerializecmd()
			=> __pbn__cmd != null;
		public void Resetcmd()
			=> __pbn__cmd = null;
	}

}
