/*
 * Defines a protobuf contract pairing a role id with a boolean status flag. Each value lives in a
 * nullable backing field, so an explicitly assigned empty id or a false status is still written.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
            public class FriendStatus
            {
                public FriendStatus() {}
                
                private string __pbn__roleId;
                [global::ProtoBuf.ProtoMember(1)]
                [DefaultValue("")]
                public string roleId
                {
                    get { return __pbn__roleId ?? ""; }
                    set { __pbn__roleId = value; }
                }
                public bool ShouldSerializeroleId() => __pbn__roleId != null;
                public void ResetroleId() => __pbn__roleId = null;
                
                /// <summary>
                /// A false read from Status is ambiguous. Use ShouldSerializeStatus to tell an
                /// assigned false from one that was never set.
                /// </summary>
                private bool? __pbn__Status;
                [global::ProtoBuf.ProtoMember(2, Name=@"status")]
                public bool Status
                {
                    get { return __pbn__Status ?? default(bool); }
                    set { __pbn__Status = value; }
                }
                public bool ShouldSerializeStatus() => __pbn__Status != null;
                public void ResetStatus() => __pbn__Status = null;
            }
        }
