/*
 * Defines protobuf-net message contracts for a team connection: an empty heartbeat, a handshake
 * with token, version and login flag, team create, match, match cancel and exit requests, a pushed
 * match-success message and code-only responses. Unlike the Logic messages, these requests carry
 * no Cmd field, and the responses carry Code at tag 1 with no extraMessage. Strings and scalars
 * use nullable backing fields, so unset members are left out when written and read back as "", 0
 * or false. PushTeamMatchSuccessRsp nests a Server type from the Logic namespace.
 */
#pragma warning disable 1591, 0612, 3021, 8981

namespace Team
{

  /// <summary>
  /// With no members, this heartbeat serializes to an empty payload. Only the message type itself
  /// carries meaning.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class TeamHeartBeatReq
  {
  }

  [global::ProtoBuf.ProtoContract()]
  public class TeamShakeReq
  {
    [global::ProtoBuf.ProtoMember(1, Name="token", IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Token
    {
      // The getter returns "" when Token is unset. ShouldSerializeToken checks null, so an
      // explicit "" is still sent as tag 1.
      get { return __pbn__Token ?? ""; }
      set { __pbn__Token = value; }
    }
    public bool ShouldSerializeToken() => __pbn__Token != null;
    public void ResetToken() => __pbn__Token = null;
    private string __pbn__Token;

    [global::ProtoBuf.ProtoMember(2, Name="version", IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Version
    {
      get { return __pbn__Version ?? ""; }
      set { __pbn__Version = value; }
    }
    public bool ShouldSerializeVersion() => __pbn__Version != null;
    public void ResetVersion() => __pbn__Version = null;
    private string __pbn__Version;

    /// <summary>
    /// Login is a nullable bool, so false can be sent on purpose. An unset Login reads as false but
    /// is omitted: assigning false makes ShouldSerializeLogin true, and ResetLogin makes it false
    /// again.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"login", IsRequired = false)]
    public bool Login
    {
      get { return __pbn__Login.GetValueOrDefault(); }
      set { __pbn__Login = value; }
    }
    public bool ShouldSerializeLogin() => __pbn__Login != null;
    public void ResetLogin() => __pbn__Login = null;
    private bool? __pbn__Login;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TeamShakeRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TeamCreateReq
  {
    /// <summary>
    /// activityId is a string in TeamCreateReq, TeamMatchReq and CancelTeamMatchReq, each at tag 1
    /// with the same null-means-absent rule.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activityId
    {
      get { return __pbn__activityId ?? ""; }
      set { __pbn__activityId = value; }
    }
    public bool ShouldSerializeactivityId() => __pbn__activityId != null;
    public void ResetactivityId() => __pbn__activityId = null;
    private string __pbn__activityId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TeamCreateRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TeamMatchReq
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activityId
    {
      get { return __pbn__activityId ?? ""; }
      set { __pbn__activityId = value; }
    }
    public bool ShouldSerializeactivityId() => __pbn__activityId != null;
    public void ResetactivityId() => __pbn__activityId = null;
    private string __pbn__activityId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class PushTeamMatchSuccessRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;

    /// <summary>
    /// uniqueKey is a string with the same name and type as the one TeamExitReq sends at tag 1. In
    /// this message it sits at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uniqueKey
    {
      get { return __pbn__uniqueKey ?? ""; }
      set { __pbn__uniqueKey = value; }
    }
    public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
    public void ResetuniqueKey() => __pbn__uniqueKey = null;
    private string __pbn__uniqueKey;

    /// <summary>
    /// Server is a nested message from the Logic namespace with no ShouldSerialize method. It is
    /// written only when not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"server", IsRequired = false)]
    public Logic.Server Server { get; set; }
  }

  [global::ProtoBuf.ProtoContract()]
  public class CancelTeamMatchReq
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activityId
    {
      get { return __pbn__activityId ?? ""; }
      set { __pbn__activityId = value; }
    }
    public bool ShouldSerializeactivityId() => __pbn__activityId != null;
    public void ResetactivityId() => __pbn__activityId = null;
    private string __pbn__activityId;
  }

  [global::ProtoBuf.ProtoContract()]
  public class CancelTeamMatchRsp
  {
    [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
    public int Code
    {
      get { return __pbn__Code.GetValueOrDefault(); }
      set { __pbn__Code = value; }
    }
    public bool ShouldSerializeCode() => __pbn__Code != null;
    public void ResetCode() => __pbn__Code = null;
    private int? __pbn__Code;
  }

  [global::ProtoBuf.ProtoContract()]
  public class TeamExitReq
  {
    /// <summary>
    /// When uniqueKey is unset the getter returns "" and nothing is sent for tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uniqueKey
    {
      get { return __pbn__uniqueKey ?? ""; }
      set { __pbn__uniqueKey = value; }
    }
    public bool ShouldSerializeuniqueKey() => __pbn__uniqueKey != null;
    public void ResetuniqueKey() => __pbn__uniqueKey = null;
    private string __pbn__uniqueKey;
  }

}

#pragma warning restore 1591, 0612, 3021, 8981
