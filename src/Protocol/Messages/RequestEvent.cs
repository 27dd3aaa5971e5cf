/*
 * Asks for one event log record by number, held as two big-endian bytes. EventNumber is a plain
 * property, so ApplicationData matches it only after BuildApplicationData is called.
 */
using System;
using System.Linq;

namespace HomeAlarm.Protocol.Messages
{
    public class RequestEvent : Message
    {
        public ushort EventNumber { get; set; }

        public RequestEvent()
        {
            Type = MessageType.RequestEvent;
        }

        public RequestEvent(Message msg)
            : base(msg)
        {
            Type = MessageType.RequestEvent;
            FromArray(ApplicationData.ToArray());
        }

        public void FromArray(params byte[] data)
        {
            // Needs at least two bytes or the index throws. Example: [0x01, 0x2C] gives 300.
            this.EventNumber = (ushort)((data[0] << 8) | data[1]);
        }

        public byte[] GetArray()
        {
            return new byte[] 
            {   (byte)(((EventNumber >> 8)&0xFF)),
				(byte)(EventNumber & 0xFF)
			};
        }

        public void BuildApplicationData()
        {
            this.ApplicationData = this.GetArray().ToList();
        }

    }
}
