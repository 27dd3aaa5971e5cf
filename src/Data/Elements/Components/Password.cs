/*
 * Keeps a 4- or 6-digit password as packed BCD in three bytes, two digits per byte with the first
 * digit in the high nibble; a byte of 0xFF marks it unset. FromString packs text, and ToString
 * unpacks it until it meets a nibble that is not a digit. SetLength switches between the two
 * layouts, which changes how many bytes ToString and ToUInt read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    class Password : DataType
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
        /// Always three bytes; with length 4 only the first two carry digits.
        /// </summary>
        private byte[] Value = new byte[3];
        /// <summary>
        /// Starts at 4, so in the constructor SetLength(6) takes effect and sets the third byte to
        /// 0, while SetLength(4) changes nothing.
        /// </summary>
        byte length = 4;
        public Password(byte len)
        {
            ParameterIndex = 1;
            for (int i = 0; i < 3; i++)
                Value[i] = 255;

            SetLength(len);
        }
        public void SetDefault()
        {
            for (int i = 0; i < 3; i++)
                Value[i] = 255;
        }
        public bool IsDefault
        {
            // Only the first byte is checked; SetDefault and an all-zero FromString outside
            // connecting both leave it at 0xFF.
            get { return Value[0] == 255; }
        }

        /// <summary>
        /// Returns the internal array itself, so a caller that writes to it changes the password;
        /// ToList returns a separate copy.
        /// </summary>
        public byte[] ToArray()
        {
            return Value;
        }
        /// <summary>
        /// Reads length/2 bytes, big-endian: with length 4 and bytes 12 34 xx the result is 0x1234,
        /// and with length 6 and bytes 12 34 56 it is 0x123456.
        /// </summary>
        public UInt32 ToUInt()
        {
            int size = length / 2;
            UInt32 result = 0;
            for (int i = 0; i < size; i++)
            {
                result = (result << 8) + Value[i];
            }
            return result;
        }
        public List<byte> ToList()
        {
            return Value.ToList();
        }
        /// <summary>
        /// Zeroes all three bytes before copying, so a shorter array leaves the remaining bytes at
        /// 0 rather than at the 0xFF filler.
        /// </summary>
        public bool FromArray(byte[] array)
        {
            for( int i = 0; i < 3; i++)
                Value[i] = 0x00;
            for (int i = 0; i < array.Length; i++)
                Value[i] = array[i];
            return true;
        }

        public override string ToString()
        {
            string result = "";

            // Stops at the first nibble above 9, which is how the 0xF pad and the 0xFF filler end
            // the text. With length 4, bytes 12 34 give "1234" and bytes 12 3F give "123".
            for (int i = 0; i < (length / 2); i++)
            {
                byte highnibble = (byte)((Value[i] >> 4) & 0x0f), lownibble = (byte)(Value[i] & 0x0f);
                if (highnibble > 9)
                {
                    break;
                }
                result += highnibble;
                if (lownibble > 9)
                {
                    break;
                }
                result += lownibble;
            }
            return result;
        }
        public bool FromString(string value, bool isConnecting)
        {
            int i;
            for (i = 0; i < 3; i++)
                Value[i] = 0xFF;

            i = 0;
            // Outside connecting, an all-zero entry resets the password to the unset 0xFF state
            // instead of storing zeros; while connecting, the zeros are packed like any other
            // digits.
            if ((value == "0000" || value == "000000") && !isConnecting)
                return true;

            // Packs two characters per byte and stops after length characters. "12345" with length
            // 6 gives 12 34 5F, and "123456" with length 4 gives 12 34 FF.
            while (i < value.Length && i < length)
            {
                byte highnibble = (byte)(value[i] - '0');
                Value[i / 2] = highnibble;

                i++;
                if (i >= value.Length)
                {
                    // i is odd here, so i/2 still names the byte that was just started.
                    Value[i / 2] = (byte)((Value[i / 2] << 4) + 0x0F);
                }
                else
                {
                    byte lownibble = (byte)(value[i] - '0');
                    Value[i / 2] = (byte)((Value[i / 2] << 4) + lownibble);
                }
                i++;
            }
            return true;
        }
        public bool FromString(string value)
        {
            return FromString(value, false);
        }

        public void SetLength(byte len)
        {
            if (length != len)
            {
                length = len;
                // Going to six digits sets a filler third byte to zero so it no longer reads as
                // filler, and keeps one that holds digits; going to four clears the whole password.
                if (len == 6 && Value[2] == 0xFF)
                {
                    Value[2] = 0;
                }
                else if (len == 4)
                {
                    for (int i = 0; i < 3; i++)
                        Value[i] = 255;
                }
            }
        }

        /// <summary>
        /// Checks only for 4 to 6 digits and does not look at the current length.
        /// </summary>
        public bool ValidateFormat(string text)
        {
            Regex expr = new Regex("^[0-9]{4,6}$");
            return expr.IsMatch(text);
        }
    }
}
