/*
 * Carries test commands and their responses, each with a two-byte big-endian mode, a length byte
 * and that many data bytes; the response adds a response code byte between the mode and the
 * length. The setters for mode, code and length rebuild the payload at once, but adding to the
 * list returned by Data does not, so ToArray rebuilds before serializing. Parsing needs the header
 * bytes and fills Data only when the payload holds the full length. The response derives
 * CommandAccepted and Version from the parsed mode, code and data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HomeAlarm.Protocol.Messages
{
    public class TestCommandMessage : Message
    {
        /// <summary>
        /// Sent as a 16-bit value, so Ping is [0x00, 0x00] and ReadFwVersion is [0x00, 0x06]. The
        /// response class declares its own enum with the same members in the same order.
        /// </summary>
        public enum CommandMode
        {
            Ping,
            EnterTestMode,
            ExitTestMode,
            ReadDigitalInput,
            WriteDigitalOutput,
            ReadAnalogInput,
            ReadFwVersion
        }

        private ushort commandMode = 0;
        private byte dataLength = 0;
        private List<byte> data = new List<byte>();

        public CommandMode Mode
        {
            get
            {
                return (CommandMode)this.commandMode;
            }
            set
            {
                this.commandMode = (ushort)value;
                this.BuildApplicationData();
            }
        }
        public byte Length
        {
            get
            {
                return this.dataLength;
            }
            set
            {
                this.dataLength = value;
                BuildApplicationData();
            }
        }

        public List<byte> Data
        {
            get
            {
                return data;
            }
            set
            {
                // Keeps the given list itself. Its count wraps in the byte cast above 255, and
                // setting Length rebuilds the payload.
                data = value;
                this.Length = (byte)data.Count;
            }
        }

        public TestCommandMessage()
        {
            this.Type = MessageType.TestCommand;
        }

        public TestCommandMessage(Message msg)
            : base(msg)
        {
            this.Type = msg.Type;
            ParseApplicationData();
        }

        /// <summary>
        /// Mode is set first, which rebuilds with the empty list from the field initializer.
        /// Assigning Data then sets Length to 0 and rebuilds again.
        /// </summary>
        public TestCommandMessage(CommandMode mode) : this()
        {
            this.Mode = mode;
            this.Data = new List<byte>();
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
            this.ApplicationData.Add((byte)(this.commandMode >> 8));
            this.ApplicationData.Add((byte)this.commandMode);
            // Writes the stored Length, which matches Data.Count only when Data was last assigned
            // through its setter or Length was kept in step.
            this.ApplicationData.Add(this.Length);
            foreach (byte b in this.Data)
                this.ApplicationData.Add(b);
        }

        /// <summary>
        /// Example: [0x00, 0x03, 0x02, 0x01, 0x00] gives ReadDigitalInput with data [1, 0]. If the
        /// length byte asks for more bytes than follow, the length is updated but the old data
        /// stays.
        /// </summary>
        public virtual void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 3)
            {
                this.commandMode = (ushort)((this.ApplicationData[0] << 8) + this.ApplicationData[1]);
                this.dataLength = this.ApplicationData[2];
                if (this.ApplicationData.Count - 3 >= this.Length)
                {
                    this.data.Clear();
                    for (int i = 0; i < this.Length; i++)
                    {
                        this.data.Add(this.ApplicationData[i + 3]);
                    }
                }
            }
        }

        public virtual string ToDebugString()
        {
			string res = base.ToString();
			res += " Mode: " + Mode.ToString();
			// Only the first data byte is shown, in decimal.
			if (this.Data.Count > 0)
            {
                res += " Data: " + Data[0].ToString();
			}
			return res;
        }
    }

    public class TestCommandResponseMessage : Message
    {
        public enum CommandMode
        {
            Ping,
            EnterTestMode,
            ExitTestMode,
            ReadDigitalInput,
            WriteDigitalOutput,
            ReadAnalogInput,
            ReadFwVersion
        }

        private ushort commandMode = 0;
        private byte responseCode = 0;
        private byte dataLength = 0;
        private List<byte> data = new List<byte>();

        public CommandMode Mode
        {
            get
            {
                return (CommandMode)this.commandMode;
            }
            set
            {
                this.commandMode = (ushort)value;
                this.BuildApplicationData();
            }
        }

        public byte Code
        {
            get
            {
                return this.responseCode;
            }
            set
            {
                this.responseCode = value;
                this.BuildApplicationData();
            }

        }

        public byte Length
        {
            get
            {
                return this.dataLength;
            }
            set
            {
                this.dataLength = value;
                BuildApplicationData();
            }
        }

        public List<byte> Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
                this.Length = (byte)data.Count;
            }
        }

        /// <summary>
        /// Only Ping, EnterTestMode, ExitTestMode and ReadFwVersion can count as accepted, and then
        /// only with code 1. Any other mode gives false whatever the code.
        /// </summary>
        public bool CommandAccepted
        {
            get
            {
                if (this.Mode == CommandMode.Ping || this.Mode == CommandMode.EnterTestMode
                    || this.Mode == CommandMode.ExitTestMode || this.Mode == CommandMode.ReadFwVersion)
                {
                    return this.Code == 1;
                }
                else
                    return false;
            }
        }

        public ushort Version
        {
            get
            {
                // Example: mode ReadFwVersion, code 1 and data [0x02, 0x05] give 0x0205 = 517. Any
                // other mode or code, or fewer than two data bytes, gives 0.
                if (Mode == CommandMode.ReadFwVersion && responseCode == 1 && Data.Count >= 2)
                {
                    // Major version is the upper 8 bits of Version. Minor version is lower 8 bits.
                    return (ushort)((Data[0] << 8) + Data[1]);
                }
                else
                    return 0;
            }
        }

        public TestCommandResponseMessage()
        {
            this.Type = MessageType.TestCommandResponse;
        }

        public TestCommandResponseMessage(Message msg)
            : base(msg)
        {
            this.Type = msg.Type;
            ParseApplicationData();
        }

        /// <summary>
        /// Code stays 0 here, so CommandAccepted is false until Code is set to 1.
        /// </summary>
        public TestCommandResponseMessage(CommandMode mode) : this()
        {
            this.Mode = mode;
            this.Data = new List<byte>();
        }

        public TestCommandResponseMessage(CommandMode mode, ushort version)
            : this(mode)
        {
            // These two bytes are the data, so Version reads them and every rebuild keeps them.
            this.Data.Add((byte)((version >> 8)));
            this.Data.Add((byte)version);
            // The two Adds above do not rebuild; setting Length does, and also records the count
            // of 2.
            this.Length = (byte)this.Data.Count;
        }

        /// <summary>
        /// When called through a Message reference, the base ToArray runs instead, since this one
        /// hides it with new, and no rebuild happens.
        /// </summary>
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
            this.ApplicationData.Add((byte)(this.commandMode >> 8));
            this.ApplicationData.Add((byte)this.commandMode);
            this.ApplicationData.Add(this.responseCode);
            this.ApplicationData.Add(this.Length);
            foreach (byte b in this.Data)
                this.ApplicationData.Add(b);
        }

        /// <summary>
        /// Same as the command parse but shifted by one: the code is at index 2, the length at 3
        /// and the data from 4, so at least four bytes are needed.
        /// </summary>
        public virtual void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 4)
            {
                this.commandMode = (ushort)((this.ApplicationData[0] << 8) + this.ApplicationData[1]);
                this.responseCode = this.ApplicationData[2];
                this.dataLength = this.ApplicationData[3];
                if (this.ApplicationData.Count - 4 >= this.Length)
                {
                    this.data.Clear();
                    for (int i = 0; i < this.Length; i++)
                    {
                        this.data.Add(this.ApplicationData[i + 4]);
                    }
                }
            }
        }

        public virtual string ToDebugString()
        {
			string res = base.ToString();
			res += " Mode: " + Mode.ToString();
			res += " Code: " + this.Code.ToString();
			if (this.Data.Count > 0)
            {
                res += " Data: " + Data[0].ToString();
			}
			return res;
        }
    }
}
