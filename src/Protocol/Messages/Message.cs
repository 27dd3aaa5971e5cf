/*
 * Frames protocol messages as byte lists and reads them back. ToArray writes ADCR, DSTA, SRCA, SQN
 * and VRS, then a computed APDL. Next come the PSL byte and that many password bytes, high byte
 * first, or a single zero when HasPassword is false, then the type byte and ApplicationData.
 * FromArray reads the same layout back. Derived message types build themselves from a received
 * Message through the copy constructor and then parse ApplicationData.
 */
namespace HomeAlarm.Protocol.Messages
{
    using System;
    using System.Security.Cryptography;
    using System.Collections.Generic;
    using System.Linq;

    public class Message
    {

        #region Properties
        /// <summary>
        /// Always 0; ToArray writes it and FromArray skips that byte.
        /// </summary>
        public byte ADCR
        {
            get { return 0; }
        }
        
        byte dsta = 0;
        public byte DSTA
        {
            get { return this.dsta; }
            set { this.dsta = value; }
        }

        byte srca = 0;
        public byte SRCA
        {
            get { return this.srca; }
            set { this.srca = value; }
        }

        byte sqn = 0;
        public byte SQN
        {
            get { return this.sqn; }
            set { this.sqn = value; }
        }

        public int AddressLength
        {
            get
            {
                // The low two bits choose 1, 2 or 4 bytes, and 3 falls back to 1; with ADCR fixed
                // at 0 the result is 1.
                switch (ADCR & 0x3)
                {
                    case 0: return 1;
                    case 1: return 2;
                    case 2: return 4;
                    default: return 1;
                }
            }
        }

        bool hasPassword = false;
        public bool HasPassword
        {
            get { return this.hasPassword; }
            set { this.hasPassword = value; }
        }

        byte vrs = 0;
        public byte VRS
        {
            get { return this.vrs; }
            set { this.vrs = value; }
        }

        byte apdl = 0;
        public byte APDL
        {
            get { return this.apdl; }
            set { this.apdl = value; }
        }

        byte psl = 0;
        public byte PSL
        {
            get { return this.psl; }
            set
            {
                // Only 0, 2 and 3 are kept; any other value, such as 1 or 4, is stored as 0.
                this.psl = (value == 0 || value == 2 || value == 3) ? value : (byte)0;
            }
        }

        uint password = 0;
        public uint Password
        {
            get { return this.password; }
            // Masks by the current PSL, so PSL must be set first: with PSL 2, 0x123456 is stored
            // as 0x3456, and with PSL 0 any value becomes 0.
            set { 
                if (this.psl == 2)
                    this.password = value & 0xFFFF;
                else if (this.psl == 3)
                    this.password = value & 0xFFFFFF;
                else
                    this.password = 0;
            }
        }

        MessageType type;
        public MessageType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public List<Byte> ApplicationData;

        public int Attempts = 0;

        #endregion

        /// <summary>
        /// New messages carry the PSL and password section by default.
        /// </summary>
        public Message()
        {
            this.HasPassword = true;
            this.ApplicationData = new List<byte>();
        }

        public Message(List<byte> buffer) : this()
        {
            FromArray(buffer);
        }

        public Message(Message msg)
            : this()
        {
            this.DSTA = msg.DSTA;
            this.SRCA = msg.SRCA;
            this.SQN = msg.SQN;
            this.VRS = msg.VRS;
            this.APDL = msg.APDL;
            this.HasPassword = msg.HasPassword;
            // PSL is copied before Password because the Password setter masks by PSL.
            this.PSL = msg.PSL;
            this.Password = msg.Password;
            this.Type = msg.Type;

            // The bytes go into this message's own list, so later changes to either list do not
            // reach the other.
            foreach (byte b in msg.ApplicationData)
                this.ApplicationData.Add(b);
        }

        public List<byte> ToArray()
        {
            List<byte> buffer = new List<byte>();

            buffer.Add(this.ADCR);
            buffer.Add(this.DSTA);
            buffer.Add(this.SRCA);
            buffer.Add(this.SQN);
            buffer.Add(this.VRS);

            // Example: PSL 2 and three application bytes give APDL 7; the sum is cast to byte.
            this.APDL = (byte)(2 + this.PSL + this.ApplicationData.Count);
            buffer.Add(this.APDL);

            if (this.HasPassword)
            {
                buffer.Add(this.PSL);

                // Writes PSL bytes high byte first, e.g. PSL 3 with password 0x0A0B0C writes 0A 0B
                // 0C.
                for (int i = (this.PSL - 1); i >= 0; i--)
                    buffer.Add((byte)(Password >> (8 * i)));
            }
            else
                buffer.Add(0x00);

            buffer.Add((byte)Type);
            foreach (byte b in this.ApplicationData)
                buffer.Add(b);

            return buffer;
        }

        public void FromArray(List<byte> buffer)
        {
            int i = 0;
            i++; // Ignore ADCR

            this.DSTA = buffer[i++];
            this.SRCA = buffer[i++];
            this.SQN = buffer[i++];
            this.VRS = buffer[i++];
            this.APDL = buffer[i++];
            // A PSL byte other than 0, 2 or 3 is stored as 0, and then no password bytes are read.
            this.PSL = buffer[i++];

            // Each step shifts in one byte and the setter masks again, so PSL 2 with bytes 12 34
            // gives 0x1234. It builds on the current Password, which is 0 on a new message.
            for (int j = 0; j < this.PSL; j++)
                this.Password = (this.Password << 8) + buffer[i++];

            this.Type = (MessageType)buffer[i++];

            // Every byte after the type byte is appended to ApplicationData without clearing it
            // first, and APDL does not limit how many are taken. A buffer too short for the header
            // makes the list indexer throw ArgumentOutOfRangeException.
            while (i < buffer.Count)
            {
                this.ApplicationData.Add(buffer[i++]);
            }
        }

        public override string ToString()
        {
            return this.Type.ToString() + " - SQN: " + SQN.ToString();
        }
    }
}
