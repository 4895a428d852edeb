/// <summary>
/// Holds an id and a time as a protobuf message; each field remembers whether it was set, so an
/// unset field reads as 0 and is left off the wire.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class BuffInfo
{
	public BuffInfo() {}
	
	private int? __pbn__Id;
	[global::ProtoBuf.ProtoMember(1, Name=@"id")]
	public int Id
	{
		get { return __pbn__Id ?? default(int); }
		set { __pbn__Id = value; }
	}
	public bool ShouldSerializeId() => __pbn__Id != null;
	public void ResetId() => __pbn__Id = null;
	
	private int? __pbn__Time;
	[global::ProtoBuf.ProtoMember(2, Name=@"time")]
	public int Time
	{
		get { return __pbn__Time ?? default(int); }
		set { __pbn__Time = value; }
	}
	public bool ShouldSerializeTime() => __pbn__Time != null;
	public void ResetTime() => __pbn__Time = null;
}
