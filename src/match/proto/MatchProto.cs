/*
 * Declares protobuf-net contracts for the match service: a heartbeat, a token-and-version
 * handshake, match pretreatment and its cancellation, and a broadcast carrying the match result.
 * The request classes without fields encode to zero bytes, so only the message type conveys the
 * request. Scalars use the same nullable-backing presence pattern, in which ShouldSerializeX
 * reports whether a value was assigned and ResetX clears it.
 */
using System;
using ProtoBuf;

namespace match.proto
{
    [ProtoContract()]
    public class MatchHeartBeatReq
    {
    }

    [ProtoContract()]
    public class MatchShakeReq
    {
        /// <summary>
        /// Token and Version both read as "" when unset. An empty token and a missing one differ
        /// only in ShouldSerializeToken.
        /// </summary>
        private string __pbn__Token;
        [global::ProtoBuf.ProtoMember(1, Name="token")]
        [global::System.ComponentModel.DefaultValue("")]
        public string Token
        {
            get { return __pbn__Token ?? ""; }
            set { __pbn__Token = value; }
        }
        public bool ShouldSerializeToken()
        {
            return __pbn__Token != null;
        }
        public void ResetToken()
        {
            __pbn__Token = null;
        }
        
        /// <summary>
        /// Version is sent as an opaque string; this class does not compare or parse it.
        /// </summary>
        private string __pbn__Version;
        [global::ProtoBuf.ProtoMember(2, Name="version")]
        [global::System.ComponentModel.DefaultValue("")]
        public string Version
        {
            get { return __pbn__Version ?? ""; }
            set { __pbn__Version = value; }
        }
        public bool ShouldSerializeVersion()
        {
            return __pbn__Version != null;
        }
        public void ResetVersion()
        {
            __pbn__Version = null;
        }
    }

    [ProtoContract()]
    public class MatchShakeRsp
    {
        /// <summary>
        /// Code reads as 0 when absent from the decoded response; ShouldSerializeCode separates
        /// that from an explicit 0.
        /// </summary>
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }
        public void ResetCode()
        {
            __pbn__Code = null;
        }
    }

    [ProtoContract()]
    public class MatchPretreatmentReq
    {
    }

    [ProtoContract()]
    public class MatchPretreatmentRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }
        public void ResetCode()
        {
            __pbn__Code = null;
        }
    }

    /// <summary>
    /// Code, Server and uniqueKey are independent optional fields, so a response may carry any
    /// subset of them.
    /// </summary>
    [ProtoContract()]
    public class BroadcastMatchResultRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }
        public void ResetCode()
        {
            __pbn__Code = null;
        }
        
        /// <summary>
        /// Server is a type from the Logic namespace, so this contract stays decodable only while
        /// that declaration stays compatible. A null Server is left out on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="server", IsRequired = false)]
        public Logic.Server Server { get; set; }
        
        /// <summary>
        /// ProtoMember(3) has no Name, so the schema name defaults to the property name. Field
        /// number 3 is what is actually encoded.
        /// </summary>
        private string __pbn__uniqueKey;
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uniqueKey
        {
            get { return __pbn__uniqueKey ?? ""; }
            set { __pbn__uniqueKey = value; }
        }
        public bool ShouldSerializeuniqueKey()
        {
            return __pbn__uniqueKey != null;
        }
        public void ResetuniqueKey()
        {
            __pbn__uniqueKey = null;
        }
    }

    /// <summary>
    /// No fields; the cancellation is carried entirely by the message type.
    /// </summary>
    [ProtoContract()]
    public class CancelMatchPretreatmentReq
    {
    }

    [ProtoContract()]
    public class CancelMatchPretreatmentRsp
    {
        private int? __pbn__Code;
        [global::ProtoBuf.ProtoMember(1, Name="code", IsRequired = false)]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }
        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }
        public void ResetCode()
        {
            __pbn__Code = null;
        }
    }

}
