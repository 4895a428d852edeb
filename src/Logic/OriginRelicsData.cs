/*
 * Protobuf contract with three int arrays, for general, infinite and team relics, in fields 1 to
 * 3; with no initializer, each array is null until assigned.
 */
using ProtoBuf;

namespace Logic
{
    [ProtoContract]
    public class OriginRelicsData
    {
        [ProtoMember(1, Name = @"generalRelicsList")]
        public int[] generalRelicsLists { get; set; }

        [ProtoMember(2, Name = @"infiniteRelicsList")]
        public int[] infiniteRelicsLists { get; set; }

        [ProtoMember(3, Name = @"teamRelicsList")]
        public int[] teamRelicsLists { get; set; }
    }
}
