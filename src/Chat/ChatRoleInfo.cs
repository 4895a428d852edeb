/*
 * Defines a protobuf contract for a chat participant's role: id, name, level, avatar and rank
 * score. Each field keeps a nullable backing value, so "never set" stays distinct from "set to the
 * default". The getters hide this by returning an empty string or 0. The ShouldSerialize and Reset
 * pairs let protobuf-net write only the fields that were assigned.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Chat{
    [global::ProtoBuf.ProtoContract()]
    public class ChatRoleInfo
    {
        public ChatRoleInfo() { }
        /// <summary>
        /// Null means unset, so assigning null through the setter has the same effect as calling
        /// ResetroleId.
        /// </summary>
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

        private string __pbn__roleName;
        [global::ProtoBuf.ProtoMember(2)]
        [DefaultValue("")]
        public string roleName
        {
            get { return __pbn__roleName ?? ""; }
            set { __pbn__roleName = value; }
        }
        public bool ShouldSerializeroleName() => __pbn__roleName != null;
        public void ResetroleName() => __pbn__roleName = null;

        private int? __pbn__roleLv;
        [global::ProtoBuf.ProtoMember(3)]
        public int roleLv
        {
            get { return __pbn__roleLv ?? default(int); }
            set { __pbn__roleLv = value; }
        }
        /// <summary>
        /// This returns true after any assignment, even roleLv = 0, so an explicit zero is written.
        /// A level that was never touched reads 0 but is omitted.
        /// </summary>
        public bool ShouldSerializeroleLv() => __pbn__roleLv != null;
        public void ResetroleLv() => __pbn__roleLv = null;

        private int? __pbn__roleAvatar;
        [global::ProtoBuf.ProtoMember(4)]
        public int roleAvatar
        {
            get { return __pbn__roleAvatar ?? default(int); }
            set { __pbn__roleAvatar = value; }
        }
        public bool ShouldSerializeroleAvatar() => __pbn__roleAvatar != null;
        public void ResetroleAvatar() => __pbn__roleAvatar = null;

        private int? __pbn__rankScore;
        /// <summary>
        /// Tag 6 follows tag 4, and tag 5 is not used by this class. Fields are identified by tag
        /// number, not property name, so these numbers must match the peer's schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)]
        public int rankScore
        {
            get { return __pbn__rankScore ?? default(int); }
            set { __pbn__rankScore = value; }
        }
        public bool ShouldSerializerankScore() => __pbn__rankScore != null;
        public void ResetrankScore() => __pbn__rankScore = null;
    }
}
