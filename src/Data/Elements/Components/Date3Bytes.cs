/*
 * Stores a dd/mm/yy date in a 24-bit value: day in the top byte, month in the middle byte and the
 * two-digit year in the low byte. FromString checks the text against Format before packing, and
 * ToString unpacks the same layout.
 */
using System;
using System.Text.RegularExpressions;

using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class Date3Bytes : UInt24Field
    {
        public Date3Bytes(byte parIndex)
            : base(0, "", parIndex)
        {
            Format = @"^((0[1-9])|([1-2][0-9])|(3[0-1]))[/]((0[1-9])|(1[0-2]))[/][0-9]{2}$";
        }

        public override string ToString()
        {
            return String.Format("{0:00}/{1:00}/{2:00}", (byte)(Value >> 16), (byte)(Value >> 8), (byte)(Value));
        }
        public override bool FromString(string value)
        {
            if (Regex.IsMatch(value, Format))
            {
                string[] tokens = value.Split('/');
                UInt16 d = (UInt16)int.Parse(tokens[0]), m = (UInt16)int.Parse(tokens[1]), y = (UInt16)int.Parse(tokens[2]);

                // The regex already limits day to 01–31 and month to 01–12. For example,
                // "25/12/09" packs to 25<<16 + 12<<8 + 9 = 0x190C09.
                if (d <= 31) Value = d;
                else return false;

                if (m <= 12) Value = (Value << 8) + m;
                else return false;

                if (y <= 99) Value = (Value << 8) + y;
                else return false;

                return true;
            }
            return false;
        }
    }
}
