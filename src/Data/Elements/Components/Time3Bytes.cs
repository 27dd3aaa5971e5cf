/*
 * Holds a time of day in a 24-bit value: hours in the top byte, then minutes, then seconds. It is
 * parsed from "HH:MM:SS" text checked against Format and printed back in the same form.
 */
using System;
using System.Text.RegularExpressions;

using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class Time3Bytes : UInt24Field
    {
        public Time3Bytes(byte parIndex)
            : base(0, "", parIndex)
        {
            Format = @"^(([0-1][0-9])|(2[0-3]))([:][0-5][0-9]){2}$";
        }

        /// <summary>
        /// Text that fails the format is ignored, leaving the value at 0, which prints as
        /// "00:00:00".
        /// </summary>
        public Time3Bytes(byte parIndex, string value)
            : base(0, "", parIndex)
        {
            Format = @"^(([0-1][0-9])|(2[0-3]))([:][0-5][0-9]){2}$";

            FromString(value);
        }

        public override string ToString()
        {
            return String.Format("{0:00}:{1:00}:{2:00}", (byte)(Value >> 16), (byte)(Value >> 8), (byte)(Value));
        }
        public override bool FromString(string value)
        {
            if (Regex.IsMatch(value, Format))
            {
                string[] tokens = value.Split(':');
                UInt16 h = (UInt16)int.Parse(tokens[0]), m = (UInt16)int.Parse(tokens[1]), s = (UInt16)int.Parse(tokens[2]);

                // "13:05:30" packs to 13<<16 + 5<<8 + 30 = 0x0D051E. Unlike Interval, hour 24 is
                // already rejected by the regex.
                if (h <= 23) Value = h;
                else return false;

                if (m <= 59) Value = (Value << 8) + m;
                else return false;

                if (s <= 59) Value = (Value << 8) + s;
                else return false;

                return true;
            }
            return false;
        }
    }
}
