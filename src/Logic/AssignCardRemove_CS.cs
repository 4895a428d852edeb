/*
 * Request and response contracts for removing a card. The request carries a command number and
 * primaryId, and the response returns a result code plus an optional ExtraMessage. Nullable
 * backing fields track whether each value was set, and ShouldSerialize and Reset let protobuf-net
 * skip or clear them.
 */
using ProtoBuf;
using ProtoBuf.Meta;
namespace Logic
{
    //卸载卡牌
    [global::ProtoBuf.ProtoContract()]
    public class AssignCardRemoveReq
    {
        
        private int? __pbn__Cmd;
        private int? __pbn__primaryId;

        

        [global::ProtoBuf.ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd ?? default(int); }
            set { __pbn__Cmd = value; }
        }

        public bool ShouldSerializeCmd()
        {
            return __pbn__Cmd != null;
        }

        public void ResetCmd() => __pbn__Cmd = null;

        
        [global::ProtoBuf.ProtoMember(2)]
        public int primaryId
        {
            get { return __pbn__primaryId ?? default(int); }
            set { __pbn__primaryId = value; }
        }

        public bool ShouldSerializeprimaryId()
        {
            return __pbn__primaryId != null;
        }

        public void ResetprimaryId() => __pbn__primaryId = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class AssignCardRemoveRsp
    {
        
        private int? __pbn__Code;

        

        /// <summary>
        /// Code reads 0 when the peer sent no code. Only ShouldSerializeCode shows whether that 0
        /// was explicit or absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"code")]
        public int Code
        {
            get { return __pbn__Code ?? default(int); }
            set { __pbn__Code = value; }
        }

        public bool ShouldSerializeCode()
        {
            return __pbn__Code != null;
        }

        public void ResetCode() => __pbn__Code = null;

        

        [global::ProtoBuf.ProtoMember(2)]
        public ExtraMessage extraMessage { get; set; }

    }
}
