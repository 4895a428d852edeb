/*
 * Protobuf request carrying a command number, a user id, a role name and a sex code. Integers use
 * nullable backing fields and strings keep a nullable reference, so each field is written only
 * once it has been assigned. Calling the matching Reset method returns a field to the omitted
 * state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Logic
{
    [ProtoContract]
    public class LoginDataGetReq
    {
        [ProtoMember(1, Name = @"cmd")]
        public int Cmd
        {
            get { return __pbn__Cmd.GetValueOrDefault(); }
            set { __pbn__Cmd = value; }
        }
        public bool ShouldSerializeCmd()
        {
            return __pbn__Cmd.HasValue;
        }
        public void ResetCmd()
        {
            __pbn__Cmd = null;
        }
        private int? __pbn__Cmd;

        [ProtoMember(2)]
        [DefaultValue("")]
        public string userId
        {
            // Null is hidden behind an empty string, so reading userId cannot show whether it was
            // set; ShouldSerializeuserId is the only member that can tell.
            get { return __pbn__userId ?? string.Empty; }
            set { __pbn__userId = value; }
        }
        public bool ShouldSerializeuserId()
        {
            return __pbn__userId != null;
        }
        public void ResetuserId()
        {
            __pbn__userId = null;
        }
        private string __pbn__userId;

        [ProtoMember(3)]
        [DefaultValue("")]
        public string roleName
        {
            // roleName works the same way: an unset name reads as empty and is omitted.
            get { return __pbn__roleName ?? string.Empty; }
            set { __pbn__roleName = value; }
        }
        public bool ShouldSerializeroleName()
        {
            return __pbn__roleName != null;
        }
        public void ResetroleName()
        {
            __pbn__roleName = null;
        }
        private string __pbn__roleName;

        [ProtoMember(4, Name = @"sex")]
        public int Sex
        {
            get { return __pbn__Sex.GetValueOrDefault(); }
            set { __pbn__Sex = value; }
        }
        public bool ShouldSerializeSex()
        {
            return __pbn__Sex.HasValue;
        }
        public void ResetSex()
        {
            __pbn__Sex = null;
        }
        private int? __pbn__Sex;
    }
}
