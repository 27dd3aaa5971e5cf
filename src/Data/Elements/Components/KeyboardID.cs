/*
 * Stores a keyboard's eight-digit number in a 24-bit field and shows it with a computed check
 * digit appended. FromString accepts 9 or 10 digits, drops the last digit and, for 10, also the
 * first, then passes the eight digits left to the base parser. ToString pads the stored number to
 * eight digits and recomputes the check digit.
 */
using System;
using System.Text.RegularExpressions;

using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class KeyboardID : UInt24Field
    {
        public KeyboardID(byte parIndex)
            : base(0, "", parIndex)
        {
            Format = @"^[0-9]{9,10}$";
        }

        /// <summary>
        /// Prefixes a 0, weights the first nine digits from 10 down to 2, and takes 11 minus the
        /// sum mod 11, using 0 when the result is 10 or 11. For "12345678":
        /// 1·9+2·8+3·7+4·6+5·5+6·4+7·3+8·2 = 156; 156 mod 11 = 2 and 11−2 = 9, giving "123456789".
        /// </summary>
        private string AppendIdentifierValue(string _text)
        {
            string auxtext = "0" + _text;
            int soma = 0;
            if (auxtext.Length < 9)
            {
                return "000000000";
            }
            else
            {
                for (int i = 0; i < 9; i++)
                {
                    soma += (int.Parse(auxtext[i].ToString()) * (10 - i));
                }
                soma = 11 - (soma % 11);
                if (soma >= 10) soma = 0;
                return _text + soma.ToString();
            }
        }
        public override string ToString()
        {
            string val = Value.ToString();
            return AppendIdentifierValue(val.PadLeft(8, '0'));
        }
        public override bool FromString(string value)
        {
            if (Regex.IsMatch(value, Format))
            {
                string toValue;
                if (value.Length == 9)
                    toValue = value.Substring(0, 8);
                else if (value.Length == 10)
                    toValue = value.Substring(1, 8);
                else
                    return false;
                return base.FromString(toValue);
            }
            return false;
        }
    }
}
