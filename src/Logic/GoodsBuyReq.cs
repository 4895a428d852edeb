/*
 * Purchase request and response. The request names a goods type and goods id with a command
 * number. The response returns a code, an optional ExtraMessage, a diamond count and buyNum. Each
 * int is backed by a nullable field, so an unset value reads as 0 but is left out when
 * serializing, and Reset returns it to that state.
 */
using ProtoBuf;
using ProtoBuf.Meta;
namespace Logic
{
    //商品购买
    [global::ProtoBuf.ProtoContract()]
    public class GoodsBuyReq
    {
        
        private int? __pbn__Cmd;
        private int? __pbn__goodsType;
        private int? __pbn__goodsId;

        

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

        
        /// <summary>
        /// goodsType and goodsId are separate tags. A request that sets only goodsId is read by
        /// this class with goodsType 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int goodsType
        {
            get { return __pbn__goodsType ?? default(int); }
            set { __pbn__goodsType = value; }
        }

        public bool ShouldSerializegoodsType()
        {
            return __pbn__goodsType != null;
        }

        public void ResetgoodsType() => __pbn__goodsType = null;

        
        [global::ProtoBuf.ProtoMember(3)]
        public int goodsId
        {
            get { return __pbn__goodsId ?? default(int); }
            set { __pbn__goodsId = value; }
        }

        public bool ShouldSerializegoodsId()
        {
            return __pbn__goodsId != null;
        }

        public void ResetgoodsId() => __pbn__goodsId = null;
    }

    [global::ProtoBuf.ProtoContract()]
    public class GoodsBuyRsp
    {
        
        private int? __pbn__Code;
        private int? __pbn__Diamond;
        private int? __pbn__buyNum;

        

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

        
        /// <summary>
        /// Diamond and buyNum read 0 when the response omits them. Use ShouldSerializeDiamond and
        /// ShouldSerializebuyNum to tell a missing value from an explicit zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"diamond")]
        public int Diamond
        {
            get { return __pbn__Diamond ?? default(int); }
            set { __pbn__Diamond = value; }
        }

        public bool ShouldSerializeDiamond()
        {
            return __pbn__Diamond != null;
        }

        public void ResetDiamond() => __pbn__Diamond = null;

        
        [global::ProtoBuf.ProtoMember(4)]
        public int buyNum
        {
            get { return __pbn__buyNum ?? default(int); }
            set { __pbn__buyNum = value; }
        }

        public bool ShouldSerializebuyNum()
        {
            return __pbn__buyNum != null;
        }

        public void ResetbuyNum() => __pbn__buyNum = null;
    }
}
