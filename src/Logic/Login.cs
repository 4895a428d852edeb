/*
 * Declares the protobuf-net message contracts for login, logout, token refresh, SMS code requests,
 * phone binding, password reset and daily sign-in, and pairs each request class with a response
 * class. LoginReq nests one optional sub-message per channel type (PritaTec, Game4399, GameBiLi
 * and the rest), and each of these holds that channel's credential strings. Every int and string
 * member uses the same pattern. A nullable backing field records whether the value was set, and
 * the getter falls back to 0 or "". ShouldSerializeX tells protobuf-net to write the field only
 * when it was set, and ResetX returns it to unset. The classes contain no logic beyond this, and
 * the binary wire format is fixed by the ProtoMember numbers alone.
 */
using ProtoBuf;

namespace Logic
{
    /// <summary>
    /// Carries an account and password pair as field 4 of LoginReq. Both strings track presence, so
    /// assigning "" makes ShouldSerialize return true and the empty string is written. A field that
    /// was never assigned, or was reset, is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PritaTec
    {
        /// <summary>
        /// Null means unset, and it is the only state in which ShouldSerializeAccount returns
        /// false. The getter returns "" in its place, so the property alone cannot tell unset apart
        /// from empty.
        /// </summary>
        private string __pbn__Account;
        /// <summary>
        /// Tag 1 identifies this field on the wire, and the Name is not part of the binary
        /// encoding. Renaming the property does not change the bytes, but changing the number
        /// breaks decoding by any peer built on the same layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"account")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Account
        {
            get { return __pbn__Account ?? ""; }
            set { __pbn__Account = value; }
        }
        /// <summary>
        /// protobuf-net finds this method by the convention ShouldSerialize plus the member name.
        /// If the property is renamed without renaming this method, the convention no longer
        /// matches and the presence check stops being applied.
        /// </summary>
        public bool ShouldSerializeAccount() { return __pbn__Account != null; }
        /// <summary>
        /// Setting the field to null rather than "" restores the unset state, so
        /// ShouldSerializeAccount turns false and the field is omitted the next time the message is
        /// written.
        /// </summary>
        public void ResetAccount() { __pbn__Account = null; }


        private string __pbn__Password;
        [global::ProtoBuf.ProtoMember(2, Name = @"password")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Password
        {
            get { return __pbn__Password ?? ""; }
            set { __pbn__Password = value; }
        }
        public bool ShouldSerializePassword() { return __pbn__Password != null; }
        public void ResetPassword() { __pbn__Password = null; }


    }


    /// <summary>
    /// Holds channel credentials for LoginReq field 5, whose ProtoMember is named game4399 while
    /// the property keeps the class name. It carries uid, state and deviceId at tags 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Game4399
    {
        private string __pbn__Uid;
        [global::ProtoBuf.ProtoMember(1, Name = @"uid")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Uid
        {
            get { return __pbn__Uid ?? ""; }
            set { __pbn__Uid = value; }
        }
        public bool ShouldSerializeUid() { return __pbn__Uid != null; }
        public void ResetUid() { __pbn__Uid = null; }


        private string __pbn__State;
        [global::ProtoBuf.ProtoMember(2, Name = @"state")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string State
        {
            get { return __pbn__State ?? ""; }
            set { __pbn__State = value; }
        }
        public bool ShouldSerializeState() { return __pbn__State != null; }
        public void ResetState() { __pbn__State = null; }


        /// <summary>
        /// Unlike Uid and State, this member gives no Name, so its schema name is the property name
        /// deviceId itself. Its tag 3 is local to Game4399 and need not match the deviceId tags in
        /// the other channel messages, which are 2 in GameViVo and 5 in GameHuaWei.
        /// </summary>
        private string __pbn__deviceId;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deviceId
        {
            get { return __pbn__deviceId ?? ""; }
            set { __pbn__deviceId = value; }
        }
        /// <summary>
        /// The method name follows the property's lowercase spelling exactly
        /// (ShouldSerializedeviceId), because the protobuf-net naming convention needs that match
        /// to find it.
        /// </summary>
        public bool ShouldSerializedeviceId() { return __pbn__deviceId != null; }
        public void ResetdeviceId() { __pbn__deviceId = null; }


    }


    /// <summary>
    /// Holds credentials for LoginReq field 6: uid at tag 1, accessKey at tag 2 and deviceId at tag
    /// 3. Each is an optional string that reads as "" when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameBiLi
    {
        private string __pbn__Uid;
        [global::ProtoBuf.ProtoMember(1, Name = @"uid")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Uid
        {
            get { return __pbn__Uid ?? ""; }
            set { __pbn__Uid = value; }
        }
        public bool ShouldSerializeUid() { return __pbn__Uid != null; }
        public void ResetUid() { __pbn__Uid = null; }


        private string __pbn__accessKey;
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string accessKey
        {
            get { return __pbn__accessKey ?? ""; }
            set { __pbn__accessKey = value; }
        }
        public bool ShouldSerializeaccessKey() { return __pbn__accessKey != null; }
        public void ResetaccessKey() { __pbn__accessKey = null; }


        private string __pbn__deviceId;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deviceId
        {
            get { return __pbn__deviceId ?? ""; }
            set { __pbn__deviceId = value; }
        }
        public bool ShouldSerializedeviceId() { return __pbn__deviceId != null; }
        public void ResetdeviceId() { __pbn__deviceId = null; }


    }


    /// <summary>
    /// Holds credentials for LoginReq field 7 and has only two members, authToken at tag 1 and
    /// deviceId at tag 2. Unlike the neighbouring channel messages, it carries no uid.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameViVo
    {
        private string __pbn__authToken;
        [global::ProtoBuf.ProtoMember(1)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string authToken
        {
            get { return __pbn__authToken ?? ""; }
            set { __pbn__authToken = value; }
        }
        public bool ShouldSerializeauthToken() { return __pbn__authToken != null; }
        public void ResetauthToken() { __pbn__authToken = null; }


        private string __pbn__deviceId;
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deviceId
        {
            get { return __pbn__deviceId ?? ""; }
            set { __pbn__deviceId = value; }
        }
        public bool ShouldSerializedeviceId() { return __pbn__deviceId != null; }
        public void ResetdeviceId() { __pbn__deviceId = null; }


    }


    /// <summary>
    /// Holds LoginReq field 8: uid, session and deviceId at tags 1 to 3. It has the same layout as
    /// Game4399, with Session in the place of State.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameXiaoMi
    {
        private string __pbn__Uid;
        [global::ProtoBuf.ProtoMember(1, Name = @"uid")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Uid
        {
            get { return __pbn__Uid ?? ""; }
            set { __pbn__Uid = value; }
        }
        public bool ShouldSerializeUid() { return __pbn__Uid != null; }
        public void ResetUid() { __pbn__Uid = null; }


        private string __pbn__Session;
        [global::ProtoBuf.ProtoMember(2, Name = @"session")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Session
        {
            get { return __pbn__Session ?? ""; }
            set { __pbn__Session = value; }
        }
        public bool ShouldSerializeSession() { return __pbn__Session != null; }
        public void ResetSession() { __pbn__Session = null; }


        private string __pbn__deviceId;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deviceId
        {
            get { return __pbn__deviceId ?? ""; }
            set { __pbn__deviceId = value; }
        }
        public bool ShouldSerializedeviceId() { return __pbn__deviceId != null; }
        public void ResetdeviceId() { __pbn__deviceId = null; }


    }


    /// <summary>
    /// Holds LoginReq field 9 and is the largest channel message, with five strings at tags 1 to 5.
    /// playerLevel and Ts are strings rather than numbers, so any numeric use needs parsing by the
    /// caller, and an absent value reads as "" rather than 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameHuaWei
    {
        private string __pbn__Uid;
        [global::ProtoBuf.ProtoMember(1, Name = @"uid")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Uid
        {
            get { return __pbn__Uid ?? ""; }
            set { __pbn__Uid = value; }
        }
        public bool ShouldSerializeUid() { return __pbn__Uid != null; }
        public void ResetUid() { __pbn__Uid = null; }


        private string __pbn__playerLevel;
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string playerLevel
        {
            get { return __pbn__playerLevel ?? ""; }
            set { __pbn__playerLevel = value; }
        }
        public bool ShouldSerializeplayerLevel() { return __pbn__playerLevel != null; }
        public void ResetplayerLevel() { __pbn__playerLevel = null; }


        private string __pbn__playerSign;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string playerSign
        {
            get { return __pbn__playerSign ?? ""; }
            set { __pbn__playerSign = value; }
        }
        public bool ShouldSerializeplayerSign() { return __pbn__playerSign != null; }
        public void ResetplayerSign() { __pbn__playerSign = null; }


        private string __pbn__Ts;
        [global::ProtoBuf.ProtoMember(4, Name = @"ts")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Ts
        {
            get { return __pbn__Ts ?? ""; }
            set { __pbn__Ts = value; }
        }
        public bool ShouldSerializeTs() { return __pbn__Ts != null; }
        public void ResetTs() { __pbn__Ts = null; }


        /// <summary>
        /// deviceId sits at tag 5 here. A new member added to this class must take a number above 5
        /// rather than reuse one, or peers using the current layout will decode it into the wrong
        /// property.
        /// </summary>
        private string __pbn__deviceId;
        [global::ProtoBuf.ProtoMember(5)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deviceId
        {
            get { return __pbn__deviceId ?? ""; }
            set { __pbn__deviceId = value; }
        }
        public bool ShouldSerializedeviceId() { return __pbn__deviceId != null; }
        public void ResetdeviceId() { __pbn__deviceId = null; }


    }


    /// <summary>
    /// An empty contract used as LoginReq field 10. Because it has no members, a non-null instance
    /// is written as a zero-length nested message, so the only thing it conveys is whether the
    /// field is present. On reading, the LoginReq property is non-null only if the field appeared.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameTencent
    {
    }


    /// <summary>
    /// Holds LoginReq field 11: token at tag 1, uid at tag 2 and deviceId at tag 3. GameJiuwan has
    /// the same member order, but it remains a separate type on a separate LoginReq field.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameOppo
    {
        private string __pbn__Token;
        [global::ProtoBuf.ProtoMember(1, Name = @"token")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Token
        {
            get { return __pbn__Token ?? ""; }
            set { __pbn__Token = value; }
        }
        public bool ShouldSerializeToken() { return __pbn__Token != null; }
        public void ResetToken() { __pbn__Token = null; }


        private string __pbn__Uid;
        [global::ProtoBuf.ProtoMember(2, Name = @"uid")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Uid
        {
            get { return __pbn__Uid ?? ""; }
            set { __pbn__Uid = value; }
        }
        public bool ShouldSerializeUid() { return __pbn__Uid != null; }
        public void ResetUid() { __pbn__Uid = null; }


        private string __pbn__deviceId;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deviceId
        {
            get { return __pbn__deviceId ?? ""; }
            set { __pbn__deviceId = value; }
        }
        public bool ShouldSerializedeviceId() { return __pbn__deviceId != null; }
        public void ResetdeviceId() { __pbn__deviceId = null; }


    }


    /// <summary>
    /// Holds LoginReq field 12 and matches GameOppo member for member. The two cannot be merged
    /// without changing which LoginReq tag carries the data.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GameJiuwan
    {
        private string __pbn__Token;
        [global::ProtoBuf.ProtoMember(1, Name = @"token")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Token
        {
            get { return __pbn__Token ?? ""; }
            set { __pbn__Token = value; }
        }
        public bool ShouldSerializeToken() { return __pbn__Token != null; }
        public void ResetToken() { __pbn__Token = null; }


        private string __pbn__Uid;
        [global::ProtoBuf.ProtoMember(2, Name = @"uid")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Uid
        {
            get { return __pbn__Uid ?? ""; }
            set { __pbn__Uid = value; }
        }
        public bool ShouldSerializeUid() { return __pbn__Uid != null; }
        public void ResetUid() { __pbn__Uid = null; }


        private string __pbn__deviceId;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deviceId
        {
            get { return __pbn__deviceId ?? ""; }
            set { __pbn__deviceId = value; }
        }
        public bool ShouldSerializedeviceId() { return __pbn__deviceId != null; }
        public void ResetdeviceId() { __pbn__deviceId = null; }


    }


    /// <summary>
    /// Login request with Cmd at tag 1, the two channel integers at tags 2 and 3, then one nested
    /// credential message per channel at tags 4 to 12. Nothing here requires that exactly one
    /// channel message be set. Each nested property is independent, so any number of them,
    /// including none, can be non-null when the request is written.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class LoginReq
    {
        /// <summary>
        /// Cmd, channelType and channelTypeEx read as 0 when unset. Unlike the Code fields of
        /// LoginRsp, LogoutRsp and TokenRefreshRsp, they carry no DefaultValue attribute, and
        /// ShouldSerializeCmd still decides whether the tag is written.
        /// </summary>
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            // For example, a new LoginReq with nothing assigned reports Cmd == 0 and
            // ShouldSerializeCmd() == false. After Cmd = 0 it still reports 0, but
            // ShouldSerializeCmd() is now true, so tag 1 is written with the value 0.
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }


        /// <summary>
        /// channelType and channelTypeEx are raw integers with no enum or range check here. An
        /// unset value and an explicit 0 read the same through the getter and differ only in what
        /// ShouldSerializechannelType and ShouldSerializechannelTypeEx return.
        /// </summary>
        private int? __pbn__channelType;
        [global::ProtoBuf.ProtoMember(2)]
        public int channelType
        {
            get { return __pbn__channelType ?? default(int); }
            set { __pbn__channelType = value; }
        }
        public bool ShouldSerializechannelType() { return __pbn__channelType != null; }
        public void ResetchannelType() { __pbn__channelType = null; }


        private int? __pbn__channelTypeEx;
        [global::ProtoBuf.ProtoMember(3)]
        public int channelTypeEx
        {
            get { return __pbn__channelTypeEx ?? default(int); }
            set { __pbn__channelTypeEx = value; }
        }
        public bool ShouldSerializechannelTypeEx() { return __pbn__channelTypeEx != null; }
        public void ResetchannelTypeEx() { __pbn__channelTypeEx = null; }

        /// <summary>
        /// Nested messages use a plain reference field with no ShouldSerialize pair. Null means
        /// absent and protobuf-net skips it. The getter returns null rather than an empty instance,
        /// so callers must check it before reading members.
        /// </summary>
        private PritaTec _pritaTec;
        [global::ProtoBuf.ProtoMember(4)]
        public PritaTec pritaTec
        {
            get { return _pritaTec; }
            set { _pritaTec = value; }
        }
        /// <summary>
        /// The property is named Game4399 like its type, while its wire Name is game4399. Only tag
        /// 5 matters for the binary encoding.
        /// </summary>
        private Game4399 _Game4399;
        [global::ProtoBuf.ProtoMember(5, Name = @"game4399")]
        public Game4399 Game4399
        {
            get { return _Game4399; }
            set { _Game4399 = value; }
        }
        /// <summary>
        /// Tags 4 through 12 follow the order in which the channel classes are declared above, one
        /// tag per class. A further channel message would need tag 13 or higher.
        /// </summary>
        private GameBiLi _gameBiLi;
        [global::ProtoBuf.ProtoMember(6)]
        public GameBiLi gameBiLi
        {
            get { return _gameBiLi; }
            set { _gameBiLi = value; }
        }
        private GameViVo _gameViVo;
        [global::ProtoBuf.ProtoMember(7)]
        public GameViVo gameViVo
        {
            get { return _gameViVo; }
            set { _gameViVo = value; }
        }
        private GameXiaoMi _gameXiaoMi;
        [global::ProtoBuf.ProtoMember(8)]
        public GameXiaoMi gameXiaoMi
        {
            get { return _gameXiaoMi; }
            set { _gameXiaoMi = value; }
        }
        private GameHuaWei _gameHuaWei;
        [global::ProtoBuf.ProtoMember(9)]
        public GameHuaWei gameHuaWei
        {
            get { return _gameHuaWei; }
            set { _gameHuaWei = value; }
        }
        private GameTencent _gameTencent;
        [global::ProtoBuf.ProtoMember(10)]
        public GameTencent gameTencent
        {
            get { return _gameTencent; }
            set { _gameTencent = value; }
        }
        private GameOppo _gameOppo;
        [global::ProtoBuf.ProtoMember(11)]
        public GameOppo gameOppo
        {
            get { return _gameOppo; }
            set { _gameOppo = value; }
        }
        private GameJiuwan _gameJiuwan;
        [global::ProtoBuf.ProtoMember(12)]
        public GameJiuwan gameJiuwan
        {
            get { return _gameJiuwan; }
            set { _gameJiuwan = value; }
        }
    }


    /// <summary>
    /// Login response with Code at tag 1, an optional ExtraMessage at tag 2 and userId at tag 3.
    /// Code reads 0 both when 0 was sent and when the field was absent. After deserialization,
    /// ShouldSerializeCode is true only if tag 1 was present in the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class LoginRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }


        /// <summary>
        /// extraMessage stays null whenever tag 2 was absent from the received bytes, because no
        /// default instance is created here.
        /// </summary>
        private ExtraMessage _extraMessage;
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage
        {
            get { return _extraMessage; }
            set { _extraMessage = value; }
        }
        /// <summary>
        /// The userId getter never returns null, so a null check cannot detect a missing id. Test
        /// for "" or call ShouldSerializeuserId instead.
        /// </summary>
        private string __pbn__userId;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string userId
        {
            get { return __pbn__userId ?? ""; }
            set { __pbn__userId = value; }
        }
        public bool ShouldSerializeuserId() { return __pbn__userId != null; }
        public void ResetuserId() { __pbn__userId = null; }
    }


    /// <summary>
    /// Logout request that carries only Cmd at tag 1. If Cmd is never assigned, ShouldSerializeCmd
    /// is false and the message serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class LogoutReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }


    }


    /// <summary>
    /// Logout response with the same Code and extraMessage layout at tags 1 and 2 as the other
    /// responses, and nothing more.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class LogoutRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }


        private ExtraMessage _extraMessage;
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage
        {
            get { return _extraMessage; }
            set { _extraMessage = value; }
        }
    }


    /// <summary>
    /// Token refresh request with Cmd at tag 1 and refreshToken at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TokenRefreshReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }


        private string __pbn__refreshToken;
        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string refreshToken
        {
            get { return __pbn__refreshToken ?? ""; }
            set { __pbn__refreshToken = value; }
        }
        public bool ShouldSerializerefreshToken() { return __pbn__refreshToken != null; }
        public void ResetrefreshToken() { __pbn__refreshToken = null; }


    }


    /// <summary>
    /// Token refresh response that returns accessToken at tag 3 and refreshToken at tag 4 after
    /// Code and extraMessage. refreshToken has tag 4 here but tag 2 in TokenRefreshReq, because
    /// each message numbers its own fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TokenRefreshRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }


        private ExtraMessage _extraMessage;
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage
        {
            get { return _extraMessage; }
            set { _extraMessage = value; }
        }
        private string __pbn__accessToken;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string accessToken
        {
            get { return __pbn__accessToken ?? ""; }
            set { __pbn__accessToken = value; }
        }
        public bool ShouldSerializeaccessToken() { return __pbn__accessToken != null; }
        public void ResetaccessToken() { __pbn__accessToken = null; }


        /// <summary>
        /// An omitted refreshToken reads as "", which is indistinguishable from an empty one except
        /// through ShouldSerializerefreshToken.
        /// </summary>
        private string __pbn__refreshToken;
        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string refreshToken
        {
            get { return __pbn__refreshToken ?? ""; }
            set { __pbn__refreshToken = value; }
        }
        public bool ShouldSerializerefreshToken() { return __pbn__refreshToken != null; }
        public void ResetrefreshToken() { __pbn__refreshToken = null; }


    }


    /// <summary>
    /// SMS code request with Cmd at tag 1, Account at tag 2 and codeType at tag 3. codeType is a
    /// raw integer with no validation here and reads as 0 when unset.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SmsCodeGetReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }


        private string __pbn__Account;
        [global::ProtoBuf.ProtoMember(2, Name = @"account")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Account
        {
            get { return __pbn__Account ?? ""; }
            set { __pbn__Account = value; }
        }
        public bool ShouldSerializeAccount() { return __pbn__Account != null; }
        public void ResetAccount() { __pbn__Account = null; }


        private int? __pbn__codeType;
        [global::ProtoBuf.ProtoMember(3)]
        public int codeType
        {
            get { return __pbn__codeType ?? default(int); }
            set { __pbn__codeType = value; }
        }
        public bool ShouldSerializecodeType() { return __pbn__codeType != null; }
        public void ResetcodeType() { __pbn__codeType = null; }


    }


    /// <summary>
    /// Response with Code and extraMessage only. Like those of PhoneNumberBindRsp, PasswordResetRsp
    /// and DailySignInRsp, its Code has no DefaultValue attribute, though the getter still returns
    /// 0 when unset.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SmsCodeGetRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }


        private ExtraMessage _extraMessage;
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage
        {
            get { return _extraMessage; }
            set { _extraMessage = value; }
        }
    }


    /// <summary>
    /// Phone binding request with Cmd, Account and Password at tags 1 to 3, then phoneNumber and
    /// smsCode at tags 4 and 5. Account and Password sit one tag later than in PritaTec because Cmd
    /// takes tag 1, so the two classes are not wire-compatible.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PhoneNumberBindReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }


        private string __pbn__Account;
        [global::ProtoBuf.ProtoMember(2, Name = @"account")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Account
        {
            get { return __pbn__Account ?? ""; }
            set { __pbn__Account = value; }
        }
        public bool ShouldSerializeAccount() { return __pbn__Account != null; }
        public void ResetAccount() { __pbn__Account = null; }


        private string __pbn__Password;
        [global::ProtoBuf.ProtoMember(3, Name = @"password")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Password
        {
            get { return __pbn__Password ?? ""; }
            set { __pbn__Password = value; }
        }
        public bool ShouldSerializePassword() { return __pbn__Password != null; }
        public void ResetPassword() { __pbn__Password = null; }


        /// <summary>
        /// phoneNumber and smsCode are plain strings, and nothing here converts them to numbers, so
        /// leading zeros or a plus sign are kept as sent.
        /// </summary>
        private string __pbn__phoneNumber;
        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string phoneNumber
        {
            get { return __pbn__phoneNumber ?? ""; }
            set { __pbn__phoneNumber = value; }
        }
        public bool ShouldSerializephoneNumber() { return __pbn__phoneNumber != null; }
        public void ResetphoneNumber() { __pbn__phoneNumber = null; }


        private string __pbn__smsCode;
        [global::ProtoBuf.ProtoMember(5)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string smsCode
        {
            get { return __pbn__smsCode ?? ""; }
            set { __pbn__smsCode = value; }
        }
        public bool ShouldSerializesmsCode() { return __pbn__smsCode != null; }
        public void ResetsmsCode() { __pbn__smsCode = null; }


    }


    /// <summary>
    /// Response to PhoneNumberBindReq, holding Code at tag 1 and an optional extraMessage at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PhoneNumberBindRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }


        private ExtraMessage _extraMessage;
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage
        {
            get { return _extraMessage; }
            set { _extraMessage = value; }
        }
    }


    /// <summary>
    /// Password reset request with Cmd, Account, newPassword and smsCode at tags 1 to 4. Compared
    /// with PhoneNumberBindReq it has no phone number, and its smsCode sits at tag 4 instead of 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PasswordResetReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }


        private string __pbn__Account;
        [global::ProtoBuf.ProtoMember(2, Name = @"account")]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string Account
        {
            get { return __pbn__Account ?? ""; }
            set { __pbn__Account = value; }
        }
        public bool ShouldSerializeAccount() { return __pbn__Account != null; }
        public void ResetAccount() { __pbn__Account = null; }


        private string __pbn__newPassword;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string newPassword
        {
            get { return __pbn__newPassword ?? ""; }
            set { __pbn__newPassword = value; }
        }
        public bool ShouldSerializenewPassword() { return __pbn__newPassword != null; }
        public void ResetnewPassword() { __pbn__newPassword = null; }


        private string __pbn__smsCode;
        [global::ProtoBuf.ProtoMember(4)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string smsCode
        {
            get { return __pbn__smsCode ?? ""; }
            set { __pbn__smsCode = value; }
        }
        public bool ShouldSerializesmsCode() { return __pbn__smsCode != null; }
        public void ResetsmsCode() { __pbn__smsCode = null; }


    }


    /// <summary>
    /// Response to PasswordResetReq, holding Code at tag 1 and an optional extraMessage at tag 2.
    /// Code reads 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PasswordResetRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }


        private ExtraMessage _extraMessage;
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage
        {
            get { return _extraMessage; }
            set { _extraMessage = value; }
        }
    }


    /// <summary>
    /// Daily sign-in request whose only member is Cmd, like LogoutReq.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class DailySignInReq
    {
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() { return __pbn__Cmd != null; }
        public void ResetCmd() { __pbn__Cmd = null; }


    }


    /// <summary>
    /// Holds Code and extraMessage at tags 1 and 2, the shape shared by every response here except
    /// LoginRsp and TokenRefreshRsp, which add fields after tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class DailySignInRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode() { return __pbn__Code != null; }
        public void ResetCode() { __pbn__Code = null; }


        private ExtraMessage _extraMessage;
        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage
        {
            get { return _extraMessage; }
            set { _extraMessage = value; }
        }
    }


}
