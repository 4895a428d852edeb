/*
 * Defines a protobuf contract for a bottle message request: a command number, a bottle id, text
 * content and a target role id. Every field uses a nullable backing value. The getters return ""
 * or 0 when nothing was assigned, and protobuf-net writes only the fields that were set.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class sendBottleMessageReq
    {
        public sendBottleMessageReq() {}
        
        /// <summary>
        /// Any int is accepted, because this class does no range checking on Cmd.
        /// </summary>
        private int? __pbn__Cmd;
        [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd() => __pbn__Cmd != null;
        public void ResetCmd() => __pbn__Cmd = null;
        
        private string __pbn__bottleId;
        [global::ProtoBuf.ProtoMember(2)]
        [DefaultValue("")]
        public string bottleId
        {
            get { return __pbn__bottleId ?? ""; }
            set { __pbn__bottleId = value; }
        }
        public bool ShouldSerializebottleId() => __pbn__bottleId != null;
        public void ResetbottleId() => __pbn__bottleId = null;
        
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
        
        /// <summary>
        /// Here the target id is tag 4, after content, whereas SendChatMessageReq puts toRoleId at
        /// tag 1. The two contracts do not share a numbering.
        /// </summary>
        private string __pbn__toRoleId;
        [global::ProtoBuf.ProtoMember(4)]
        [DefaultValue("")]
        public string toRoleId
        {
            get { return __pbn__toRoleId ?? ""; }
            set { __pbn__toRoleId = value; }
        }
        public bool ShouldSerializetoRoleId() => __pbn__toRoleId != null;
        public void ResettoRoleId() => __pbn__toRoleId = null;
    }
}
