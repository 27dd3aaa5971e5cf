/*
 * Keeps a byte between a minimum and maximum given at construction. The constructors and
 * FromString clamp out-of-range values to the nearer bound instead of rejecting them.
 */
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class MinMaxByteType : UInt8Field
    {
        private byte Minimum = 0x00;
        private byte Maximum = 0xFF;

        public MinMaxByteType(byte minValue, byte maxValue, byte parIndex)
            : base(0x00, null, parIndex)
        {
            Minimum = minValue; Maximum = maxValue;

            // A reversed range collapses onto the minimum: min 10 and max 5 make Maximum 10, so
            // both bounds are 10 and the second check cannot fire.
            if (Maximum < Minimum)
                Maximum = Minimum;
            if (Minimum > Maximum)
                Minimum = Maximum;

            if (Value < Minimum)
                Value = Minimum;
            if (Value > Maximum)
                Value = Maximum;
        }
        public MinMaxByteType(byte minValue, byte maxValue, byte parIndex, byte _default)
            : this(minValue, maxValue, parIndex)
        {
            // The default is clamped the same way; range 1–30 with default 0 stores 1.
            Value = _default;
            if (Value < Minimum)
                Value = Minimum;
            if (Value > Maximum)
                Value = Maximum;
        }

        /// <summary>
        /// Returns false only for text that is not a number from 0 to 255. With range 1–30, "45"
        /// stores 30 and still returns true.
        /// </summary>
        public bool FromString(string str)
        {
            byte value = 0;

            if (!byte.TryParse(str, out value))
            {
                return false;
            }
            else
            {
                if (value < Minimum)
                {
                    value = Minimum;
                }
                else if (value > Maximum)
                {
                    value = Maximum;
                }

                Value = value;
                return true;
            }
        }
    }
}
