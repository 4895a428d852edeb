/*
 * Protobuf message describing one soldier: a string id, a config id, a level, an HP percent and a
 * repeated list of BuffInfo entries. Scalars use nullable backing fields, so absent values read as
 * "" or 0 and are not written. The buff list is created by the constructor, so it is never null.
 */
using System.ComponentModel;
using System.Collections.Generic;

[global::ProtoBuf.ProtoContract()]
public class Soldier
{
	public Soldier()
	{
		// Deserialized buffInfo entries are appended to this list, and the private setter stops
		// callers from swapping it out.
		this.buffInfoes = new List<BuffInfo>();
	}
	
	private string __pbn__soldierId;
	[global::ProtoBuf.ProtoMember(1)]
	[DefaultValue("")]
	public string soldierId
	{
		get { return __pbn__soldierId ?? ""; }
		set { __pbn__soldierId = value; }
	}
	public bool ShouldSerializesoldierId() => __pbn__soldierId != null;
	public void ResetsoldierId() => __pbn__soldierId = null;
	
	private int? __pbn__configSoldierId;
	[global::ProtoBuf.ProtoMember(2)]
	public int configSoldierId
	{
		get { return __pbn__configSoldierId ?? default(int); }
		set { __pbn__configSoldierId = value; }
	}
	public bool ShouldSerializeconfigSoldierId() => __pbn__configSoldierId != null;
	public void ResetconfigSoldierId() => __pbn__configSoldierId = null;
	
	private int? __pbn__soldierLv;
	[global::ProtoBuf.ProtoMember(3)]
	public int soldierLv
	{
		get { return __pbn__soldierLv ?? default(int); }
		set { __pbn__soldierLv = value; }
	}
	public bool ShouldSerializesoldierLv() => __pbn__soldierLv != null;
	public void ResetsoldierLv() => __pbn__soldierLv = null;
	
	private int? __pbn__hpPercent;
	[global::ProtoBuf.ProtoMember(4)]
	public int hpPercent
	{
		get { return __pbn__hpPercent ?? default(int); }
		set { __pbn__hpPercent = value; }
	}
	public bool ShouldSerializehpPercent() => __pbn__hpPercent != null;
	public void ResethpPercent() => __pbn__hpPercent = null;
	
	[global::ProtoBuf.ProtoMember(5, Name=@"buffInfo")]
	public List<BuffInfo> buffInfoes { get; private set; }
}
