/*
 * Stores a time of day in one 16-bit field, with hours in the high byte and minutes in the low
 * byte, and converts it to and from HH:mm text.
 */
using System;
using System.Text.RegularExpressions;

namespace HomeAlarm.Data.Elements.Components
{
    public class Time : DataTypes.UInt16Field
    {
        public Time(Byte parIndex)
            : base(0, "", parIndex)
        {
            this.Format = "^(([0-1][0-9])|(2[0-3]))[:][0-5][0-9]$";
        }

        public Time(Byte parIndex, ushort value)
            : base(value, "", parIndex)
        {
            this.Format = "^(([0-1][0-9])|(2[0-3]))[:][0-5][0-9]$";
        }

        public override string ToString()
        {
            // For Value 0x0D2D (3373), the high byte 13 and the low byte 45 give 13:45.
            return string.Format("{0:00}:{1:00}", (byte)(this.Value >> 8), (byte)this.Value);
        }

        /// <summary>
        /// The regex already limits hours to 00–23 and minutes to 00–59. Value is first set to the
        /// hour, then shifted left eight bits before the minutes are added, so 07:05 becomes
        /// 0x0705.
        /// </summary>
        public override bool FromString(string value)
        {
            if (!Regex.IsMatch(value, this.Format))
                return false;

            string[] tokens = value.Split(':');

            ushort h = (ushort)Int32.Parse(tokens[0]);
            ushort m = (ushort)Int32.Parse(tokens[1]);

            if (h <= 23)
                this.Value = h;
            else
                return false;

            if (m <= 59)
                this.Value = (ushort)((this.Value << 8) + m);
            else
                return false;

            return true;
        }
    }
}
