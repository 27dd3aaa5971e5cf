/*
 * Turns a received frame into the message class for its type. The frame is first parsed as a plain
 * Message, and its Type then selects a subclass whose constructor takes that message and parses
 * the application data into typed fields. The result is returned as Message, so callers cast or
 * type-test to reach the fields. Null comes back both for unlisted types and for any exception
 * thrown while building or parsing, so callers must check for it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using HomeAlarm.Protocol.Messages;

namespace HomeAlarm.Protocol.Parser
{
    public class Decoder
    {
        public static Message Decode(List<byte> frame)
        {
            try
            {
                // The Type read by this first parse chooses the subclass below.
                Message msg = new Message(frame);
                switch (msg.Type)
                {
                    case MessageType.Ack:
                        msg = new AckMessage(msg);
                        break;

                    case MessageType.ParameterWrite:
                        msg = new ParameterWriteMessage(msg);
                        break;
                    case MessageType.ParameterWriteResponse:
                        msg = new ParameterWriteResponseMessage(msg);
                        break;
                    case MessageType.ParameterRead:
                        msg = new ParameterReadMessage(msg);
                        break;
                    case MessageType.ParameterReadResponse:
                        msg = new ParameterReadResponseMessage(msg);
                        break;
                    case MessageType.EventReport:
                        msg = new EventReport(msg);
                        break;
                    case MessageType.ConfigCommand:
                        msg = new ConfigCommandMessage(msg);
                        break;
                    case MessageType.TestCommand:
                        msg = new TestCommandMessage(msg);
                        break;
                    case MessageType.TestCommandResponse:
                        msg = new TestCommandResponseMessage(msg);
                        break;
                    case MessageType.LogMessage:
                        msg = new LogMessage(msg);
                        break;
                    case MessageType.RemoteProgrammingStatus:
                        msg = new RemoteProgrammingStatus(msg);
                        break;
                    case MessageType.RequestEvent:
                        msg = new RequestEvent(msg);
                        break;
                    case MessageType.RequestLastEvent:
                        msg = new RequestLastEvent(msg);
                        break;
                    // Unlisted types return null.
                    default:
                        msg = null;
                        break;
                }
                return msg;
            }
            catch
            {
                // Catches everything, such as the index error that a RequestEvent with fewer than
                // two payload bytes throws, so a malformed frame yields null rather than an
                // exception.
                return null;
            }
        }
    }
}
