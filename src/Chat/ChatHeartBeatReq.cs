/*
 * Defines an empty protobuf heartbeat request message that carries no fields.
 */
using ProtoBuf;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class ChatHeartBeatReq {
        public ChatHeartBeatReq() {}
    }
}
