/*
 * Protobuf-net message for the register response, using the same optional-field pattern as the
 * request: nullable or reference backing fields, getters that return a default, and
 * ShouldSerializeX and ResetX pairs. Field numbers are 1 for code, 2 for extraMessage and 3 to 5
 * for the strings, so the order of members in the class does not match the wire order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System.ComponentModel;

namespace Logic{
  [global::ProtoBuf.ProtoContract()]
  public class RegisterRsp {
    public RegisterRsp() {}
    
    private int? _Code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Code
    {
      // An unset Code reads as 0, the same value as its DefaultValue attribute.
      get { return _Code ?? default(int); }
      set { _Code = value; }
    }
    public bool ShouldSerializeCode() { return _Code != null; }
    public void ResetCode() { _Code = null; }

    private string _userId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId
    {
      // Unset or null reads as an empty string.
      get { return _userId ?? ""; }
      set { _userId = value; }
    }
    public bool ShouldSerializeuserId() { return _userId != null; }
    public void ResetuserId() { _userId = null; }

    private string _Account;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Account
    {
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

    private ExtraMessage _extraMessage = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ExtraMessage extraMessage
    {
      // extraMessage has no ShouldSerialize or Reset pair; null means absent. Unlike the string
      // getters, this getter can return null, so callers need to check it.
      get { return _extraMessage; }
      set { _extraMessage = value; }
    }
  
  }
  
}

#endregion
