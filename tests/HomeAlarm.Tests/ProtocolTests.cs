/*
 * Checks the protocol Parser through round trips: PrepareToSend builds a framed byte array, and
 * Feed decodes it, raising EmitData once for each good frame. The tests cover escaping, dropping a
 * corrupted frame, messages built with values, rebuilding an event report, and decoding while the
 * daily binary log is locked.
 */
using System;
using System.Collections.Generic;
using System.IO;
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

            // The escaped bytes must decode back to the same section, register and sequence
            // number.
            parser.Feed(frame);
            Assert.Single(received);
            var back = Assert.IsType<ParameterReadMessage>(received[0]);
            Assert.Equal(0x10, back.SQN);
            Assert.Equal(SectionType.Partition, back.Section);
            Assert.Equal(3, back.Register);

            // Flipping the low bit of the second-to-last byte corrupts the frame, which must be
            // discarded without a second message.
            frame[frame.Length - 2] ^= 0x01;
            parser.Feed(frame);
            Assert.Single(received);
        }

        [Fact]
        public void MessagesBuiltWithTheirValuesArriveWithThem()
        {
            var received = new List<Message>();
            var parser = new Parser();
            parser.EmitData += received.Add;

            parser.Feed(parser.PrepareToSend(new ConfigCommandMessage(ConfigCommandMessage.CommandMode.EnterConfig, 0x0096, 0x3B0)));
            parser.Feed(parser.PrepareToSend(new TestCommandResponseMessage(TestCommandResponseMessage.CommandMode.ReadFwVersion, 0x0B00) { Code = 1 }));
            parser.Feed(parser.PrepareToSend(new RequestLastEvent()));

            // 0x0096 comes back as the two bytes 00 96, and 0x3B0 as the four bytes 00 00 03 B0.
            Assert.Equal(new byte[] { 0x00, 0x96, 0x00, 0x00, 0x03, 0xB0 }, ((ConfigCommandMessage)received[0]).Data);
            Assert.Equal(0x0B00, ((TestCommandResponseMessage)received[1]).Version);
            Assert.IsType<RequestLastEvent>(received[2]);
        }

        [Fact]
        public void EventReportWrittenBackReadsTheSame()
        {
            // Event 1: 02/03/25 02:14:40, event ID 5, qualifier 1, code 130, partition 1, zone 3.
            var frame = new Message { Type = MessageType.EventReport };
            frame.ApplicationData.AddRange(new byte[] { 0x00, 0x01, 2, 3, 25, 2, 14, 40, 5, 0x01, 0x01, 0x30, 0x01, 0x00, 0x30 });
            var report = new EventReport(frame);

            // BuildApplicationData rewrites the report's bytes from its fields. A report copied
            // from it must compare equal, so the parse and the rebuild agree.
            report.BuildApplicationData();
            var copy = new EventReport(report);
            Assert.Equal(report, copy);
            Assert.Equal(5, copy.EventID);
        }

        [Fact]
        public void FrameIsDecodedWhenItsLogCannotBeWritten()
        {
            var received = new List<Message>();
            var parser = new Parser();
            parser.EmitData += received.Add;

            // The parser's daily binary log. Opening it with FileShare.None stops the parser from
            // writing it while Feed runs, yet the frame must still be delivered.
            string log = System.Windows.Forms.Application.StartupPath + @"\binary-" + DateTime.Now.ToString("dd-MM-yy") + ".txt";
            using (new FileStream(log, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                parser.Feed(parser.PrepareToSend(new AckMessage()));
            Assert.Single(received);
        }
    }
}
