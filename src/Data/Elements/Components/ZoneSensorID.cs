/*
 * Shows a sensor's numeric ID as eight digits plus a computed check digit. It reads back nine- or
 * ten-digit text by keeping the eight digits before the last one.
 */
using System;
using System.Text.RegularExpressions;

namespace HomeAlarm.Data.Elements.Components
{
    public class ZoneSensorID : DataTypes.UInt24Field
    {
        public ZoneSensorID(Byte parIndex)
            : base(0, "", parIndex)
        {
            this.Format = "^[0-9]{9,10}$";
        }

        /// <summary>
        /// Prefixes a 0 to reach nine digits, then weights them 10 down to 2. For 00000001 only the
        /// last digit counts, giving a sum of 2, and 11 − 2 = 9, so the result is 000000019. A
        /// result of 10 or 11 becomes 0.
        /// </summary>
        private string AppendIdentifierValue(string _text)
        {
            string text = "0" + _text;
            int sum = 0;

            if (text.Length < 9)
            {
                return "000000000";
            }
            else
            {
                for (int i = 0; i < 9; i++)
                {
                    sum += Int32.Parse(text[i].ToString()) * (10 - i);
                }

                sum = 11 - sum % 11;
                if (sum >= 10)
                    sum = 0;

                return _text + sum.ToString();
            }
        }

        public override string ToString()
        {
            String text = this.Value.ToString();

            return AppendIdentifierValue(text.PadLeft(8, '0'));
        }

        public override bool FromString(string value)
        {
            if (!Regex.IsMatch(value, this.Format))
                return false;

            string text;

            // The final digit is dropped without comparison, and a ten-digit text also loses its
            // first digit.
            if (value.Length == 9)
                text = value.Substring(0, 8);
            else if (value.Length == 10)
                text = value.Substring(1, 8);
            else
                return false;

            return base.FromString(text);
        }

    }
}
