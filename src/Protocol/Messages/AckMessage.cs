/*
 * Carries one 16-bit error code as the whole application payload of a protocol message. Setting
 * ErrorCode rewrites ApplicationData at once, as two bytes with the high byte first. Parsing reads
 * the code back from the first two bytes. ToArray and FromArray wrap the base methods so the field
 * and the payload stay in step.
 */
namespace HomeAlarm.Protocol.Messages
{
    using System;
    using System.Collections.Generic;

    public class AckMessage : Message
    {
        #region Properties

        /// <summary>
        /// ParseApplicationData writes this field directly, so parsing does not rebuild the payload
        /// it is reading.
        /// </summary>
        ushort error = 0;
        public ErrorCodes ErrorCode
        {
            get { return (ErrorCodes)this.error; }
            set { this.error = (ushort)value; this.BuildApplicationData(); }
        }

        #endregion

        public AckMessage()
        {
            ErrorCode = ErrorCodes.Ok;
        }

        public AckMessage(Message msg) : base(msg)
        {
            this.Type = msg.Type;
            this.ParseApplicationData();
        }

        /// <summary>
        /// Declared with new rather than override, so the payload is rebuilt only when the call is
        /// made through an AckMessage reference; a call through a Message reference runs the base
        /// method.
        /// </summary>
        public new List<byte> ToArray()
        {
            BuildApplicationData();
            return base.ToArray();
        }

        public new void FromArray(List<byte> buffer)
        {
            base.FromArray(buffer);
            ParseApplicationData();
        }

        public void BuildApplicationData()
        {
            ApplicationData.Clear();
            // Example: code 0x0102 is written as 0x01 then 0x02.
            ApplicationData.Add((byte)(this.error >> 8));
            ApplicationData.Add((byte)this.error);
        }

        public void ParseApplicationData()
        {
            // With fewer than two bytes the previous code is kept; bytes after the second are
            // ignored.
            if (this.ApplicationData.Count >= 2)
            {
                this.error = (ushort)((ApplicationData[0] << 8) + ApplicationData[1]);
            }
        }

        public string ToDebugString()
        {
            string output = "Acknowledge Message:";
            
            output += base.ToString();
            output += " Error: " + this.ErrorCode.ToString();
            return output;
        }
    }
}
