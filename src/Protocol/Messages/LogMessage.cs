/*
 * Carries a text log entry whose application data is one level byte, one length byte and then the
 * ASCII text. Each property setter stores its field and rebuilds the payload at once. The
 * constructor that takes a received message, and FromArray, go the other way and parse the payload
 * back into the fields. ToArray and FromArray hide the base versions with new, so they only
 * rebuild or parse when called through a LogMessage reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace HomeAlarm.Protocol.Messages
{
    class LogMessage : Message
    {
        /// <summary>
        /// Stored as one byte, so Bug is 0, Info 1 and so on up to Error as 5. A received byte
        /// outside that range still casts, but has no name.
        /// </summary>
        public enum LogLevel
        {
            Bug,
            Info,
            Debug,
            Trace,
            Warning,
            Error
        };

        private byte level = 0;
        private byte length = 0;
        private string message = "";

        public LogLevel Level
        {
            get
            {
                return (LogLevel)level;
            }
            set
            {
                level = (byte)value;
				BuildApplicationData();
            }
        }

        public byte Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
                BuildApplicationData();
            }
        }

		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				// The length byte holds at most 255, so longer text is cut to 255 characters.
				message = value.Length > 255 ? value.Substring(0, 255) : value;
				// Setting the text also sets Length, which rebuilds the payload.
				Length = (byte)Encoding.ASCII.GetByteCount(message);
			}
		}

        public LogMessage()
        {
            this.Type = MessageType.LogMessage;
        }

        public LogMessage(Message msg)
            : base(msg)
        {
            this.Type = msg.Type;
            ParseApplicationData();
        }

        public new List<byte> ToArray()
        {
            this.BuildApplicationData();
            return base.ToArray();
        }

        public new void FromArray(List<byte> buffer)
        {
            base.FromArray(buffer);
            this.ParseApplicationData();
        }

        public virtual void BuildApplicationData()
        {
            this.ApplicationData.Clear();
			this.ApplicationData.Add(this.level);
			this.ApplicationData.Add(this.length);
			this.ApplicationData.AddRange(Encoding.ASCII.GetBytes(message));
        }

        /// <summary>
        /// Needs at least two bytes. The text is read only when the payload holds the full length
        /// after them, so [1, 3, 'a', 'b'] sets Level to Info and Length to 3 while Message keeps
        /// its old value.
        /// </summary>
        public virtual void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 2)
            {
                this.level = this.ApplicationData[0];
                this.length = this.ApplicationData[1];
				if (ApplicationData.Count >= length + 2)
				{
					message = Encoding.ASCII.GetString(ApplicationData.ToArray(), 2, length);
				}
            }
        }

        public virtual string ToDebugString()
        {
            string res = base.ToString();
			res += " Level: " + Level.ToString();
			if (Length > 0)
            {
                res += " Message: " + message;
			}
			return res;
        }
    }
}
