/*
 * Models the parameter messages as a chain of classes where each level appends fields to the
 * application data of the one below. ParameterMessage writes a section byte, a big-endian register
 * and a parameter byte, and ParameterResponseMessage adds a big-endian error code. The read
 * response adds a length byte and value bytes after the error code, while the write request adds
 * them right after the parameter byte. BuildApplicationData and ParseApplicationData are virtual,
 * so a setter in any base class rebuilds the whole payload of the actual subclass. Likewise, the
 * base constructor that takes a received message parses with the most derived override.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HomeAlarm.Protocol.Messages
{
    public class ParameterMessage : Message
    {
        private byte section = 0;
        private ushort register = 0;
        private byte parameter = 0;

        public SectionType Section
        {
            get
            {
                return (SectionType)section;
            }
            set
            {
                section = (byte)value;
                BuildApplicationData();
            }
        }

        public ushort Register
        {
            get
            {
                return register;
            }
            set
            {
                register = value;
                BuildApplicationData();
            }
        }

        public byte Parameter
        {
            get
            {
                return parameter;
            }
            set
            {
                parameter = value;
                BuildApplicationData();
            }
        }

        public ParameterMessage()
        {
            this.Type = MessageType.ParameterRead;
        }

        /// <summary>
        /// In C#, field initializers of derived classes run before this constructor, so the value
        /// lists of the read response and write request already exist when the virtual
        /// ParseApplicationData below reaches them.
        /// </summary>
        public ParameterMessage(Message msg)
            : base(msg)
        {
            this.Type = msg.Type;
            ParseApplicationData();
        }

        /// <summary>
        /// Rebuilds first so the payload matches the current fields, even if a list returned by
        /// ParameterValue was changed in place.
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
            this.ApplicationData.Add((byte)this.Section);
            this.ApplicationData.Add((byte)(this.Register >> 8));
            this.ApplicationData.Add((byte)this.Register);
            this.ApplicationData.Add(this.Parameter);
        }

        /// <summary>
        /// Example: [0x02, 0x01, 0x2C, 0x05] gives section 2, register 0x012C = 300 and parameter
        /// 5. With fewer than four bytes, all three fields keep their values.
        /// </summary>
        public virtual void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 4)
            {
                this.section = this.ApplicationData[0];
                this.register = (ushort)((this.ApplicationData[1] << 8) + this.ApplicationData[2]);
                this.parameter = this.ApplicationData[3];
            }
        }

        /// <summary>
        /// Unlike the other messages, this text starts without base.ToString(); subclasses put
        /// their own label in front.
        /// </summary>
        public virtual string ToDebugString()
        {
            string res = "";
            res += " Section: " + this.Section.ToString();
            res += " Register: " + this.Register.ToString();
            res += " Parameter: " + this.Parameter.ToString();

            return res;
        }
    }

    public class ParameterResponseMessage : ParameterMessage
    {
        private ushort error = 0;

        public ErrorCodes ErrorCode
        {
            get
            {
                return (ErrorCodes)this.error;
            }
            set
            {
                this.error = (ushort)value;
                this.BuildApplicationData();
            }
        }
        /// <summary>
        /// Keeps the ParameterRead type set by the base constructor; subclasses that need another
        /// type set it in their own constructors.
        /// </summary>
        public ParameterResponseMessage()
            : base()
        {
        }

        public ParameterResponseMessage(Message msg)
            : base(msg)
        { }

        public override void BuildApplicationData()
        {
            base.BuildApplicationData();
            this.ApplicationData.Add((byte)(this.error >> 8));
            this.ApplicationData.Add((byte)this.error);
        }

        /// <summary>
        /// With fewer than six bytes nothing is parsed, not even the four base fields, since the
        /// base call sits inside the check.
        /// </summary>
        public override void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 6)
            {
                base.ParseApplicationData();
                this.error = (ushort)((this.ApplicationData[4] << 8) + this.ApplicationData[5]);
            }
        }

        public override string ToDebugString()
        {
            string res = base.ToDebugString();
            res += " Error: " + this.ErrorCode.ToString();

            return res;
        }

    }

    class ParameterReadMessage : ParameterMessage
    {
        public ParameterReadMessage()
        {
            this.Type = MessageType.ParameterRead;
        }

        public ParameterReadMessage(Message msg)
            : base(msg)
        {
        }

        public override string ToDebugString()
        {
            return "Parameter Read:" + base.ToDebugString();
        }
    }

    public class ParameterReadResponseMessage : ParameterResponseMessage
    {
        private byte parameterLength = 0;
        private List<byte> parameterValue = new List<byte>();

        public byte ParameterLength
        {
            get
            {
                return parameterLength;

            }
            set
            {
                parameterLength = value;
                this.BuildApplicationData();
            }
        }

        public List<byte> ParameterValue
        {
            get
            {
                return parameterValue;
            }
            set
            {
                // Keeps the given list itself rather than a copy. A count over 255 wraps in the
                // byte cast, so 256 values give a length of 0. Setting ParameterLength then
                // rebuilds the payload.
                parameterValue = value;
                ParameterLength = (byte)(parameterValue.Count);
            }
        }

        public ParameterReadResponseMessage()
        {
            this.Type = MessageType.ParameterReadResponse;
        }

        public ParameterReadResponseMessage(Message msg) : base(msg) { }

        /// <summary>
        /// Appends the stored length, not the list count, so a length set directly can differ from
        /// the number of value bytes written.
        /// </summary>
        public override void BuildApplicationData()
        {
            base.BuildApplicationData();
            this.ApplicationData.Add(parameterLength);
            foreach (byte b in parameterValue)
                this.ApplicationData.Add(b);
        }

        /// <summary>
        /// The layout here is section, register, parameter and error, then the length at index 6
        /// and the values from index 7. For [2, 0x01, 0x2C, 5, 0, 0, 3, 0xAA, 0xBB, 0xCC] the
        /// length is 3 and the value is AA BB CC. If fewer value bytes arrived than the length
        /// says, the length is updated but the old value list is kept.
        /// </summary>
        public override void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 7)
            {
                base.ParseApplicationData();
                this.parameterLength = this.ApplicationData[6];
                if (this.ApplicationData.Count  >= this.parameterLength + 7)
                {
                    this.parameterValue.Clear();
                    for (int i = 0; i < this.parameterLength; i++)
                    {
                        this.parameterValue.Add(this.ApplicationData[i + 7]);
                    }
                }
            }
        }
        /// <summary>
        /// Value bytes print as two-digit hex, so 10 becomes 0A.
        /// </summary>
        public override string ToDebugString()
        {
            string res = "Parameter Read Response:";
            res += base.ToDebugString();
            res += " Parameter value: ";
            foreach (byte x in parameterValue)
                res += " " + String.Format("{0:X2}", x);
            return res;
        }
    }

    class ParameterWriteMessage : ParameterMessage
    {
        private byte parameterLength = 0;
        private List<byte> parameterValue = new  List<byte>();

        public byte ParameterLength
        {
            get
            {
                return parameterLength;

            }
            set
            {
                parameterLength = value;
                this.BuildApplicationData();
            }
        }

        public List<byte> ParameterValue
        {
            get
            {
                return parameterValue;
            }
            set
            {
                parameterValue = value;
                ParameterLength = (byte)(parameterValue.Count);
            }
        }

        public ParameterWriteMessage()
        {
            this.Type = MessageType.ParameterWrite;
        }

        public ParameterWriteMessage(Message msg) : base(msg) { }

        public override void BuildApplicationData()
        {
            base.BuildApplicationData();
            this.ApplicationData.Add(parameterLength);
            foreach (byte b in parameterValue)
                this.ApplicationData.Add(b);
        }

        /// <summary>
        /// There is no error code here, so the length sits at index 4 and the values start at index
        /// 5. A short payload keeps the old values, as in the read response.
        /// </summary>
        public override void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 5)
            {
                base.ParseApplicationData();
                this.parameterLength = this.ApplicationData[4];
                if (this.ApplicationData.Count >= this.parameterLength + 5)
                {
                    this.parameterValue.Clear();
                    for (int i = 0; i < this.parameterLength; i++)
                    {
                        this.parameterValue.Add(this.ApplicationData[i + 5]);
                    }
                }
            }
        }

        public override string ToDebugString()
        {
            string res = "Parameter Write:";
            res += base.ToDebugString();
            res += " Parameter value: ";
            foreach (byte x in parameterValue)
                res += " " + String.Format("{0:X2}", x);
            return res;
        }
    }

    public class ParameterWriteResponseMessage : ParameterResponseMessage
    {
        public ParameterWriteResponseMessage()
        {
            Type = MessageType.ParameterWriteResponse;
        }

        public ParameterWriteResponseMessage(Message msg) : base(msg) { }

        public override string ToDebugString()
        {
            string res = "Parameter Write Response:";
            res += base.ToDebugString();
            return res;
        }
    }
}
