using System.Collections.Generic;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Protocol.Parser;
using Xunit;

namespace HomeAlarm.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void FrameSurvivesEscapingAndCorruptFrameIsDropped()
        {
            var received = new List<Message>();
            var parser = new Parser();
            parser.EmitData += received.Add;

            // Section 2 and register 3 are the BEGIN and END bytes, so they go out escaped.
            var msg = new ParameterReadMessage();
            msg.Section = SectionType.Partition;
            msg.Register = 3;
            msg.SQN = 0x10;
            byte[] frame = parser.PrepareToSend(msg);

            parser.Feed(frame);
            Assert.Single(received);
            var back = Assert.IsType<ParameterReadMessage>(received[0]);
            Assert.Equal(0x10, back.SQN);
            Assert.Equal(SectionType.Partition, back.Section);
            Assert.Equal(3, back.Register);

            frame[frame.Length - 2] ^= 0x01;
            parser.Feed(frame);
            Assert.Single(received);
        }
    }
}
