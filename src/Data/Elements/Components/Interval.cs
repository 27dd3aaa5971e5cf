/*
 * Holds an hours:minutes value in 16 bits, hours in the high byte and minutes in the low byte. It
 * is parsed from "HH:MM" text checked against Format and printed back the same way.
 */
using System;
using System.Text.RegularExpressions;

using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class Interval : UInt16Field
    {
        public Interval(byte parIndex)
            : base(0, "", parIndex)
        {
            Format = @"^(([0-1][0-9])|(2[0-4]))[:][0-5][0-9]$";
        }
        public Interval(byte parIndex, UInt16 value)
            : base(value, "", parIndex)
        {
            Format = @"^(([0-1][0-9])|(2[0-4]))[:][0-5][0-9]$";
        }

        public override string ToString()
        {
            // Reads the same layout back; a value of (9<<8)+48 prints as "09:48".
            return String.Format("{0:00}:{1:00}", (byte)(Value >> 8), (byte)(Value));
        }
        public override bool FromString(string value)
        {
            if (Regex.IsMatch(value, Format))
            {
                string[] tokens = value.Split(':');
                UInt16 h = (UInt16)int.Parse(tokens[0]), m = (UInt16)int.Parse(tokens[1]);

                // Hour 24 is accepted only as 24:00. "24:00" stores 0x1800, while "24:30" passes
                // the regex but returns false before Value is touched.
                if (h <= 23) Value = h;
                else
                {
                    if (h == 24 && m == 0)
                    {
                        Value = h;
                    }
                    else
                    {
                        return false;
                    }
                }

                if (m <= 59) Value = (UInt16)((Value << 8) + m);
                else return false;

                return true;
            }
            return false;
        }
    }
}
