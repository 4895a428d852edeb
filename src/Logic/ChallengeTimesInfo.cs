/*
 * Protobuf contract pairing a chapter id (field 1) with a challenge count (field 2). Each int is
 * kept in a nullable backing field, so an unset value reads as 0 and is left off the wire, while
 * an assigned 0 is written.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Logic
{
    [ProtoContract]
    public class ChallengeTimesInfo
    {
        [ProtoMember(1)]
        public int chapterId
        {
            get { return __pbn__chapterId.GetValueOrDefault(); }
            set { __pbn__chapterId = value; }
        }
        public bool ShouldSerializechapterId()
        {
            return __pbn__chapterId.HasValue;
        }
        public void ResetchapterId()
        {
            __pbn__chapterId = null;
        }
        private int? __pbn__chapterId;

        [ProtoMember(2)]
        public int challengeTimes
        {
            get { return __pbn__challengeTimes.GetValueOrDefault(); }
            set { __pbn__challengeTimes = value; }
        }
        public bool ShouldSerializechallengeTimes()
        {
            return __pbn__challengeTimes.HasValue;
        }
        /// <summary>
        /// Puts the count back to unset, so it still reads as 0 but is omitted again.
        /// </summary>
        public void ResetchallengeTimes()
        {
            __pbn__challengeTimes = null;
        }
        private int? __pbn__challengeTimes;
    }
}
