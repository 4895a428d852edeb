/*
 * Round-trips a SendFrameDataReq through CSPacket. It checks that the generic and object overloads
 * produce identical bytes, that a field explicitly set to zero survives, that reading honours an
 * offset and length inside a larger buffer, and that null input gives null output.
 */
using cs;
using lockstep.proto;
using Xunit;

namespace Game.Tests.Messages
{
    public class MessageTests
    {
        [Fact]
        public void RequestRoundTripsThroughCSPacket()
        {
            var req = new SendFrameDataReq { uniqueKey = "k1", frameCmdData = new FrameCmdData { Seat = 2, Type = 7, Param1 = 0, sendTime = 123456789L } };
            byte[] bytes = CSPacket.Serialize(req);
            Assert.Equal(bytes, CSPacket.Serialize((object)req));

            var back = CSPacket.Deserialize<SendFrameDataReq>(bytes, 0, bytes.Length);
            Assert.Equal("k1", back.uniqueKey);
            Assert.Equal(2, back.frameCmdData.Seat);
            Assert.Equal(7, back.frameCmdData.Type);
            Assert.Equal(123456789L, back.frameCmdData.sendTime);
            // Param1 was set to 0 and goes on the wire; Param2 was never set and stays off it.
            Assert.True(back.frameCmdData.ShouldSerializeParam1());
            Assert.False(back.frameCmdData.ShouldSerializeParam2());

            // The same message read from inside a larger buffer.
            byte[] framed = new byte[bytes.Length + 8];
            // The copy goes at offset 5 and leaves 3 trailing zero bytes. The read must stop at
            // the given length and not consume them.
            System.Array.Copy(bytes, 0, framed, 5, bytes.Length);
            var inner = CSPacket.Deserialize<SendFrameDataReq>(framed, 5, bytes.Length);
            Assert.Equal(2, inner.frameCmdData.Seat);

            // A null message serializes to null and a null buffer deserializes to null, with no
            // exception in either case.
            Assert.Null(CSPacket.Serialize<SendFrameDataReq>(null));
            Assert.Null(CSPacket.Deserialize<SendFrameDataReq>(null, 0, 0));
        }
    }
}
