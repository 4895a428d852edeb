/// <summary>
/// Protobuf message carrying three integers at tags 1 to 3. Each is backed by a nullable field, so
/// an unset value reads as 0 but is skipped when serializing.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class Events
{
	public Events() {}
	
	private int? __pbn__eventId;
	[global::ProtoBuf.ProtoMember(1)]
	public int eventId
	{
		get { return __pbn__eventId ?? default(int); }
		set { __pbn__eventId = value; }
	}
	/// <summary>
	/// Returns true once eventId is assigned, even when it is assigned 0; protobuf-net calls this
	/// to decide whether tag 1 is written.
	/// </summary>
	public bool ShouldSerializeeventId() => __pbn__eventId != null;
	public void ReseteventId() => __pbn__eventId = null;
	
	private int? __pbn__partId;
	[global::ProtoBuf.ProtoMember(2)]
	public int partId
	{
		get { return __pbn__partId ?? default(int); }
		set { __pbn__partId = value; }
	}
	public bool ShouldSerializepartId() => __pbn__partId != null;
	public void ResetpartId() => __pbn__partId = null;
	
	private int? __pbn__Status;
	[global::ProtoBuf.ProtoMember(3, Name=@"status")]
	public int Status
	{
		get { return __pbn__Status ?? default(int); }
		set { __pbn__Status = value; }
	}
	public bool ShouldSerializeStatus() => __pbn__Status != null;
	public void ResetStatus() => __pbn__Status = null;
}
