/*
 * Keeps a phone number of up to 20 symbols packed two per byte in ten bytes, first symbol in the
 * high nibble. Nibbles 0–9 are digits, and 0xA, 0xB and 0xC stand for ',', '*' and '#'. Unused
 * bytes are 0xFF and a lone last symbol gets 0xF as its low nibble, so ToString stops at the first
 * nibble ToChar cannot map.
 */
using System.Collections.Generic;
using System.Linq;

using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class PhoneNumber : DataType
    {
        byte parIndex;
        public byte ParameterIndex
        {
            get { return parIndex; }
            set { parIndex = value; }
        }
        string format;
        public string Format
        {
            get { return format; }
            set { format = value; }
        }
        /// <summary>
        /// Always ten bytes; FromArray and FromString refill it with 0xFF before writing.
        /// </summary>
        private byte[] Value = new byte[10];
        public PhoneNumber(byte parIndex)
        {
            ParameterIndex = parIndex;
            for (int i = 0; i < 10; i++)
                Value[i] = 0xFF;
        }
        /// <summary>
        /// Returns the internal array itself; ToList returns a separate copy.
        /// </summary>
        public byte[] ToArray()
        {
            return Value;
        }
        public List<byte> ToList()
        {
            return Value.ToList();
        }
        /// <summary>
        /// Bytes past the tenth are ignored, and a shorter array leaves the rest at 0xFF.
        /// </summary>
        public bool FromArray(byte[] array)
        {
            for (int i = 0; i < 10; i++) Value[i] = 0xFF;
            for (int i = 0; i < array.Length; i++)
            {
                if (i >= 10)
                {
                    break;
                }
                Value[i] = array[i];
            }
            return true;
        }

        public override string ToString()
        {
            string result = "";
            for (int i = 0; i < Value.Length; i++)
            {
                byte highnibble = (byte)((Value[i] >> 4) & 0x0f), lownibble = (byte)(Value[i] & 0x0f);
                // ToChar returns '\0' for nibbles 0xD to 0xF, which ends the text; bytes 01 1B 5F
                // FF give "011*5".
                char ch = ToChar(highnibble); if (ch == 0) break;
                result += ch; ch = ToChar(lownibble); if (ch == 0) break;
                result += ch;
            }
            return result;
        }

        private char ToChar(byte val)
        {
            if (val <= 9)
            {
                return val.ToString()[0];
            }
            else if (val == 0x0A)
            {
                return ',';
            }
            else if (val == 0x0B)
            {
                return '*';
            }
            else if (val == 0x0C)
            {
                return '#';
            }
            return '\0';
        }
        /// <summary>
        /// Any character other than ',', '*' and '#' is turned into a nibble by subtracting '0'.
        /// </summary>
        private byte FromChar(char val)
        {
            if (val == ',')
            {
                return 0x0A;
            }
            else if (val == '*')
            {
                return 0x0B;
            }
            else if (val == '#')
            {
                return 0x0C;
            }
            else
            {
                return (byte)(val - '0');
            }
        }
        public bool FromString(string value)
        {
            for (int i = 0; i < 10; i++)
                Value[i] = 0xFF;

            // The loop runs while i/2 < 10, so at most 20 characters are used and the rest are
            // dropped. An odd count pads the last low nibble with 0xF: "123" gives 12 3F followed
            // by FF bytes.
            for (int i = 0; i < value.Length && (i / 2) < 10; )
            {
                byte highnibble = FromChar(value[i]);

                Value[i / 2] = highnibble;

                i++; if (i >= value.Length) { Value[i / 2] = (byte)((Value[i / 2] << 4) + 0x0F); }
                else
                {
                    byte lownibble = FromChar(value[i]);
                    Value[i / 2] = (byte)((Value[i / 2] << 4) + lownibble);
                }
                i++;
            }
            return true;
        }
    }
}
