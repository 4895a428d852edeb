/*
 * Request and response for reading section progress. The request carries only a command number,
 * and the response returns a code, an optional ExtraMessage and a nested SectionProgress. Code
 * uses a nullable backing field, so an absent code reads as 0 while ShouldSerializeCode reports
 * false.
 */
using ProtoBuf;
using ProtoBuf.Meta;
namespace Logic
{
    //获取副本进度
    [global::ProtoBuf.ProtoContract()]
    public class SectionDataGetReq
    {
        
        private int? __pbn__Cmd;

        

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

    }

    [global::ProtoBuf.ProtoContract()]
    public class SectionDataGetRsp
    {
        
        private int? __pbn__Code;

        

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
        /// Null until assigned or received, and a null reference is not written; check it before
        /// use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public SectionProgress sectionProgress { get; set; }
    }
}
