/*
 * Defines a protobuf contract for an item compound request: a command number, the item id and how
 * many times to compound. An unassigned field reads 0 and is left out, while an assigned 0 is
 * written.
 */
using ProtoBuf;

namespace Logic{
        [global::ProtoBuf.ProtoContract()]
        public class ItemCompoundReq
        {
            public ItemCompoundReq() {}
            
            private int? __pbn__Cmd;
            [global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
            public int Cmd
            {
                get { return __pbn__Cmd ?? default(int); }
                set { __pbn__Cmd = value; }
            }
            public bool ShouldSerializeCmd() => __pbn__Cmd != null;
            public void ResetCmd() => __pbn__Cmd = null;
            
            private int? __pbn__itemId;
            [global::ProtoBuf.ProtoMember(2)]
            public int itemId
            {
                get { return __pbn__itemId ?? default(int); }
                set { __pbn__itemId = value; }
            }
            public bool ShouldSerializeitemId() => __pbn__itemId != null;
            public void ResetitemId() => __pbn__itemId = null;
            
            /// <summary>
            /// No lower bound is checked, so compoundTimes = 0 or a negative value is stored and
            /// sent as given.
            /// </summary>
            private int? __pbn__compoundTimes;
            [global::ProtoBuf.ProtoMember(3)]
            public int compoundTimes
            {
                get { return __pbn__compoundTimes ?? default(int); }
                set { __pbn__compoundTimes = value; }
            }
            public bool ShouldSerializecompoundTimes() => __pbn__compoundTimes != null;
            public void ResetcompoundTimes() => __pbn__compoundTimes = null;
        }
    }
