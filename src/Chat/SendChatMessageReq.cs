/*
 * Defines a protobuf contract for sending a chat message: a target role id, an integer message
 * type and text content. Each field is written only if assigned. For example, a request with only
 * toRoleId and Content set sends two fields, and the receiver reads messageType as 0.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class SendChatMessageReq
    {
        public SendChatMessageReq() {}
        
        private string __pbn__toRoleId;
        [global::ProtoBuf.ProtoMember(1)]
        [DefaultValue("")]
        public string toRoleId
        {
            get { return __pbn__toRoleId ?? ""; }
            set { __pbn__toRoleId = value; }
        }
        public bool ShouldSerializetoRoleId() => __pbn__toRoleId != null;
        public void ResettoRoleId() => __pbn__toRoleId = null;
        
        private int? __pbn__messageType;
        [global::ProtoBuf.ProtoMember(2)]
        public int messageType
        {
            get { return __pbn__messageType ?? default(int); }
            set { __pbn__messageType = value; }
        }
        public bool ShouldSerializemessageType() => __pbn__messageType != null;
        public void ResetmessageType() => __pbn__messageType = null;
        
        /// <summary>
        /// Content is a plain string here, unlike Chat.Content, which pairs text with an occurrence
        /// time.
        /// </summary>
        private string __pbn__Content;
        [global::ProtoBuf.ProtoMember(3, Name=@"content")]
        [DefaultValue("")]
        public string Content
        {
            get { return __pbn__Content ?? ""; }
            set { __pbn__Content = value; }
        }
        public bool ShouldSerializeContent() => __pbn__Content != null;
        public void ResetContent() => __pbn__Content = null;
    }
}
