/// <summary>
/// Protobuf message for a count, an item id and an item type; each property reads 0 when unset and
/// is serialized only after a value has been assigned to it.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class ItemInfo
{
	public ItemInfo() {}
	
	private int? __pbn__Count;
	[global::ProtoBuf.ProtoMember(1, Name=@"count")]
	public int Count
	{
		get { return __pbn__Count ?? default(int); }
		set { __pbn__Count = value; }
	}
	public bool ShouldSerializeCount() => __pbn__Count != null;
	/// <summary>
	/// Puts Count back to unset, so it is omitted from the next serialization while the getter
	/// keeps returning 0.
	/// </summary>
	public void ResetCount() => __pbn__Count = null;
	
	private int? __pbn__itemId;
	[global::ProtoBuf.ProtoMember(2)]
	public int itemId
	{
		get { return __pbn__itemId ?? default(int); }
		set { __pbn__itemId = value; }
	}
	public bool ShouldSerializeitemId() => __pbn__itemId != null;
	public void ResetitemId() => __pbn__itemId = null;
	
	private int? __pbn__itemType;
	[global::ProtoBuf.ProtoMember(3)]
	public int itemType
	{
		get { return __pbn__itemType ?? default(int); }
		set { __pbn__itemType = value; }
	}
	public bool ShouldSerializeitemType() => __pbn__itemType != null;
	public void ResetitemType() => __pbn__itemType = null;
}
