/*
 * Defines a protobuf contract for the chat handshake request, carrying a token, a version string
 * and a login flag. Each field sits in a nullable backing value, so protobuf-net writes only what
 * was assigned.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class ChatShakeReq
    {
        public ChatShakeReq() {}
        
        private string __pbn__Token;
        /// <summary>
        /// Name only labels the field; the wire uses tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"token")]
        [DefaultValue("")]
        public string Token
        {
            get { return __pbn__Token ?? ""; }
            set { __pbn__Token = value; }
        }
        public bool ShouldSerializeToken() => __pbn__Token != null;
        public void ResetToken() => __pbn__Token = null;
        
        private string __pbn__Version;
        [global::ProtoBuf.ProtoMember(2, Name=@"version")]
        [DefaultValue("")]
        public string Version
        {
            get { return __pbn__Version ?? ""; }
            set { __pbn__Version = value; }
        }
        public bool ShouldSerializeVersion() => __pbn__Version != null;
        public void ResetVersion() => __pbn__Version = null;
        
        /// <summary>
        /// The flag is nullable so that Login = false is still sent. An unset flag also reads
        /// false, but ShouldSerializeLogin returns false and the field is omitted.
        /// </summary>
        private bool? __pbn__Login;
        [global::ProtoBuf.ProtoMember(3, Name=@"login")]
        public bool Login
        {
            get { return __pbn__Login ?? default(bool); }
            set { __pbn__Login = value; }
        }
        public bool ShouldSerializeLogin() => __pbn__Login != null;
        public void ResetLogin() => __pbn__Login = null;
    }
}
