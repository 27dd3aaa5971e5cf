/*
 * Asks for the most recent event log record with an empty payload. FromArray ignores its input,
 * and BuildApplicationData sets ApplicationData to an empty list, so there is nothing to parse or
 * fill in.
 */
using System;
using System.Linq;

namespace HomeAlarm.Protocol.Messages
{
    public class RequestLastEvent : Message
    {
        public RequestLastEvent()
        {
            Type = MessageType.RequestLastEvent;
        }

        public RequestLastEvent(Message msg)
            : base(msg)
        {
            Type = MessageType.RequestLastEvent;
            FromArray(ApplicationData.ToArray());
        }

        public void FromArray(params byte[] data)
        {
        }

        public byte[] GetArray()
        {
            return new byte[] { };
        }

        public void BuildApplicationData()
        {
            this.ApplicationData = this.GetArray().ToList();
        }

    } 
}
