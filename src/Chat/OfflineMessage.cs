/*
 * Defines a protobuf contract grouping a role info with a list of message contents.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class OfflineMessage
    {
        /// <summary>
        /// The constructor creates the list because its setter is private, so callers fill Contents
        /// with Add instead of assigning a new list.
        /// </summary>
        public OfflineMessage() {this.Contents = new List<Chat.Content>();}
        
        [global::ProtoBuf.ProtoMember(1)]
        public ChatRoleInfo roleInfo { get; set; }
        
        [global::ProtoBuf.ProtoMember(2, Name=@"content")]
        public List<Content> Contents { get; private set; }
        
    }
}
