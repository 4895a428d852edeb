/*
 * Protobuf-net message for a register request, with seven optional fields numbered 1 to 7. Each
 * value sits in a nullable or reference backing field, and its getter returns 0, false or an empty
 * string when the field is unset. ShouldSerializeX tells protobuf-net whether to write the field,
 * and ResetX makes it unset again. Because of this, a field assigned its default value is still
 * written, while a field never set is left out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System.ComponentModel;

namespace Logic{
  [global::ProtoBuf.ProtoContract()]
  public class RegisterReq {
    public RegisterReq() {}
    
    private int? _Cmd;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cmd
    {
      // An unset Cmd reads as 0; only ShouldSerializeCmd tells it apart from a Cmd explicitly set
      // to 0.
      get { return _Cmd ?? default(int); }
      set { _Cmd = value; }
    }
    public bool ShouldSerializeCmd() { return _Cmd != null; }
    public void ResetCmd() { _Cmd = null; }

    private string _deviceId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceId
    {
      // Assigning null makes the field unset again, the same as ResetdeviceId.
      get { return _deviceId ?? ""; }
      set { _deviceId = value; }
    }
    public bool ShouldSerializedeviceId() { return _deviceId != null; }
    public void ResetdeviceId() { _deviceId = null; }

    private int? _channelType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channelType
    {
      // Same pattern as Cmd: unset reads as 0.
      get { return _channelType ?? default(int); }
      set { _channelType = value; }
    }
    public bool ShouldSerializechannelType() { return _channelType != null; }
    public void ResetchannelType() { _channelType = null; }

    private string _Account;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Account
    {
      // Unset or null reads as an empty string, but an empty string that was assigned is still
      // sent.
      get { return _Account ?? ""; }
      set { _Account = value; }
    }
    public bool ShouldSerializeAccount() { return _Account != null; }
    public void ResetAccount() { _Account = null; }

    private string _Password;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Password
    {
      get { return _Password ?? ""; }
      set { _Password = value; }
    }
    public bool ShouldSerializePassword() { return _Password != null; }
    public void ResetPassword() { _Password = null; }

    private bool? _Visitor;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"visitor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Visitor
    {
      // Unset reads as false, yet assigning false still marks the field for sending.
      get { return _Visitor ?? default(bool); }
      set { _Visitor = value; }
    }
    public bool ShouldSerializeVisitor() { return _Visitor != null; }
    public void ResetVisitor() { _Visitor = null; }

    private string _inviteCode;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"inviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string inviteCode
    {
      // Field 7, the last one. It follows the same string pattern as deviceId.
      get { return _inviteCode ?? ""; }
      set { _inviteCode = value; }
    }
    public bool ShouldSerializeinviteCode() { return _inviteCode != null; }
    public void ResetinviteCode() { _inviteCode = null; }
  
  }
  
}

#endregion
