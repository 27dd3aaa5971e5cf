/*
 * Typed value wrappers that convert one setting between text, regular-expression checks and bytes.
 * Each numeric field writes its value most significant byte first and reads back only a buffer of
 * its exact width, returning false otherwise. MultiChoiceField and UpToEightBoolByteField build on
 * UInt8Field: one maps codes to labels, the other packs named flags into one byte by weight. Their
 * methods hide the base methods with new instead of overriding them, so the version that runs
 * depends on the static type of the reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace HomeAlarm.DataTypes
{
    public class ASCIIField : DataType
    {
        /// <summary>
        /// Format is the regular expression for ValidateFormat; ParameterIndex is stored but not
        /// used by this class.
        /// </summary>
        public ASCIIField(string value, string format, byte parIndex)
        {
            Value = value;
            Format = format;
            ParameterIndex = parIndex;
        }

        /// <summary>
        /// Leaves Format null, so ValidateFormat on such an instance throws ArgumentNullException
        /// from the Regex constructor; the same holds for the other single-argument constructors.
        /// </summary>
        public ASCIIField(string value)
        {
            Value = value;
        }

        public string Value;

        public byte ParameterIndex { get; set; }
        public string Format { get; set; }

        public override string ToString()
        {
            return Value;
        }

        public bool ValidateFormat(string text)
        {
            // IsMatch succeeds if the pattern matches anywhere in text, so a whole-value check
            // needs ^ and $ in Format.
            var reg = new Regex(Format);
            return reg.IsMatch(text);
        }

        /// <summary>
        /// Accepts any text and always returns true.
        /// </summary>
        public bool FromString(string value)
        {
            Value = value;

            return true;
        }

        public List<byte> ToList()
        {
            List<byte> list = new List<byte>();

            foreach (byte b in ToArray())
                list.Add(b);

            return list;
        }

        public byte[] ToArray()
        {
            // Encoding.ASCII replaces each character above 127 with '?', so ToArray followed by
            // FromArray does not round-trip such text.
            return Encoding.ASCII.GetBytes(Value);
        }

        public bool FromArray(byte[] buffer)
        {
            Value = Encoding.ASCII.GetString(buffer);

            return true;
        }
    }

    public class BoolField : DataType
    {
        public BoolField(bool value, byte parIndex)
        {
            Value = value;
            Format = "";
            ParameterIndex = parIndex;
        }

        public BoolField(bool value)
        {
            Value = value;
        }

        public bool Value;

        public string Label { get; set; }

        public byte ParameterIndex { get; set; }
        public string Format { get; set; }

        public override string ToString()
        {
            return Value.ToString();
        }

        public bool FromString(string value)
        {
            // bool.TryParse accepts true or false in any case and ignores surrounding whitespace;
            // on failure it sets Value to false and returns false.
            return bool.TryParse(value, out Value);
        }

        public List<byte> ToList()
        {
            return new List<byte>() { (byte)(Value ? 1 : 0) };
        }

        public byte[] ToArray()
        {
            return new byte[] { (byte)(Value ? 1 : 0) };
        }

        public bool FromArray(byte[] buffer)
        {
            if (buffer.Length != 1)
                return false;

            // Only the byte 1 reads as true; 0 and every other byte read as false.
            Value = buffer[0] == 1;
            return true;
        }
    }

    public class UInt8Field : DataType
    {
        public UInt8Field(byte value, string format, byte parIndex)
        {
            Value = value;
            Format = format;
            ParameterIndex = parIndex;
        }

        public UInt8Field(byte value)
        {
            Value = value;
        }

        public byte Value;

        public byte ParameterIndex { get; set; }
        public string Format { get; set; }

        public override string ToString()
        {
            return Value.ToString();
        }

        public bool ValidateFormat(string text)
        {
            var reg = new Regex(Format);
            return reg.IsMatch(text);
        }

        public bool FromString(string value)
        {
            // On failure byte.TryParse sets Value to 0, so bad text such as 300 clears the
            // previous value.
            return byte.TryParse(value, out Value);
        }

        public List<byte> ToList()
        {
            return new List<byte>() { Value };
        }

        public byte[] ToArray()
        {
            return new byte[] { Value };
        }

        public bool FromArray(byte[] buffer)
        {
            if (buffer.Length != 1) 
                return false;

            Value = buffer[0];
            return true;
        }
    }

    /// <summary>
    /// Members maps each byte code to its display label; ToString and FromString translate through
    /// it.
    /// </summary>
    public class MultiChoiceField : UInt8Field
    {
        public MultiChoiceField(byte parIndex)
            : base(0, null, parIndex)
        {
        }

        public MultiChoiceField(byte value, byte parIndex)
            : this(parIndex)
        {
            Value = value;
        }

        public MultiChoiceField(string value, byte parIndex)
            : this(parIndex)
        {
            FromString(value);
        }

        public Dictionary<byte, string> Members = new Dictionary<byte, string>();

        /// <summary>
        /// Unknown codes give an empty label. Because this hides instead of overriding, a reference
        /// typed as UInt8Field or object gets the number.
        /// </summary>
        public new string ToString()
        {
            if (Members.ContainsKey(Value))
                return Members[Value];

            return "";
        }

        /// <summary>
        /// Reverse lookup: unknown text leaves Value unchanged, and if two codes share a label the
        /// last one enumerated wins.
        /// </summary>
        public new void FromString(string text)
        {
            if (Members.ContainsValue(text))
            foreach (byte b in Members.Keys)
                if (text == Members[b])
                    Value = b;
        }
    }

    public class UInt24Field : DataType
    {
        public UInt24Field(uint value, string format, byte parIndex)
        {
            Value = value;
            Format = format;
            ParameterIndex = parIndex;
        }

        public UInt24Field(uint value)
        {
            Value = value;
        }

        public uint Value;

        public byte ParameterIndex { get; set; }
        public string Format { get; set; }

        public override string ToString()
        {
            return Value.ToString();
        }

        public bool ValidateFormat(string text)
        {
            var reg = new Regex(Format);
            return reg.IsMatch(text);
        }

        public virtual bool FromString(string value)
        {
            return uint.TryParse(value, out Value);
        }

        public List<byte> ToList()
        {
            // Three bytes, high first: 0x123456 gives 0x12, 0x34, 0x56, and any bits above the
            // 24th are dropped.
            return new List<byte>() { (byte)(Value >> 16), (byte)(Value >> 8), (byte)Value };
        }

        public byte[] ToArray()
        {
            return new byte[] { (byte)(Value >> 16), (byte)(Value >> 8), (byte)Value };
        }

        public bool FromArray(byte[] buffer)
        {
            // Shifting in the three bytes rebuilds the value from high to low, the inverse of
            // ToArray.
            if (buffer.Length == 3)
            {
                Value = 0;

                for (int i = 0; i < 3; i++)
                {
                    Value <<= 8;
                    Value += buffer[i];
                }

                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// One named flag of an UpToEightBoolByteField; Weight is the bit mask it occupies in the
    /// packed byte.
    /// </summary>
    public class BoolByteField
    {
        public bool Value;
        public string Name;
        public byte Weight;

        public BoolByteField()
        {
            Value = false;
            Name = "";
            Weight = 0;
        }

        public BoolByteField(string name, byte weight)
        {
            Value = false;
            Name = name;
            Weight = weight;
        }
    }

    /// <summary>
    /// Value and Members are two views of one byte; each method syncs in the direction it needs
    /// before using the other view.
    /// </summary>
    public class UpToEightBoolByteField : UInt8Field
    {
        public UpToEightBoolByteField(byte value, byte parIndex)
            : base(value, null, parIndex)
        {
        }

        public UpToEightBoolByteField()
            : base(0)
        {
        }

        public List<BoolByteField> Members = new List<BoolByteField>();

        /// <summary>
        /// Sets the byte and pushes it into the flags; assigning Value directly skips that step.
        /// </summary>
        public void SetValue(byte value)
        {
            Value = value;
            FromValue();
        }

        public void ToValue()
        {
            // Sums the weights of the set flags, so flags weighted 1 and 4 give 5. Weights are
            // added, not ORed, so overlapping weights carry into other bits.
            Value = 0;
            foreach (BoolByteField b in Members)
            {
                if (b.Value)
                {
                    Value += b.Weight;
                }
            }
        }

        public void FromValue()
        {
            foreach (BoolByteField b in Members)
            {
                // A flag is set only when all bits of its weight are present: 6 sets the flags
                // weighted 2 and 4 but not 1. A weight of 0 always reads as set.
                b.Value = (Value & b.Weight) == b.Weight;
            }
        }

        /// <summary>
        /// Rebuilds Value from the flags first, so a Value assigned without SetValue is overwritten
        /// here; ToArray and ToList do the same.
        /// </summary>
        public new string ToString()
        {
            ToValue();
            return base.ToString();
        }

        public new bool FromString(string text)
        {
            bool result = base.FromString(text);
            FromValue();
            return result;
        }

        public new byte[] ToArray()
        {
            ToValue();
            return base.ToArray();
        }

        public new void FromArray(byte[] b)
        {
            // The base result is ignored: a buffer of the wrong length leaves Value unchanged, but
            // the flags are still re-read from it.
            base.FromArray(b);
            FromValue();
        }

        public new List<byte> ToList()
        {
            ToValue();
            return base.ToList();
        }
    }

    public class UInt16Field : DataType
    {
        /// <summary>
        /// Radix for text conversion only; Convert accepts 2, 8, 10 or 16 and throws
        /// ArgumentException for any other.
        /// </summary>
        private int Base = 10;

        public UInt16Field(ushort value, string format, byte parIndex)
        {
            Value = value;
            Format = format;
            ParameterIndex = parIndex;
        }

        public UInt16Field(ushort value, string format, byte parIndex, int _base)
            : this(value, format, parIndex)
        {
            Base = _base;
        }

        public UInt16Field(ushort value)
        {
            Value = value;
        }

        public ushort Value;

        public byte ParameterIndex { get; set; }
        public string Format { get; set; }

        public override string ToString()
        {
            // With base 16, 255 gives FF; ToUpper only affects hex digits.
            return Convert.ToString(Value, Base).ToUpper();
        }

        public bool ValidateFormat(string text)
        {
            var reg = new Regex(Format);
            return reg.IsMatch(text);
        }

        /// <summary>
        /// Unlike the TryParse fields, a failure leaves Value unchanged, because the exception from
        /// bad or out-of-range text (70000 in base 10) is caught before assignment. In base 16,
        /// Convert also accepts a 0x prefix.
        /// </summary>
        public virtual bool FromString(string value)
        {
            try
            {
                Value = Convert.ToUInt16(value, Base);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public List<byte> ToList()
        {
            // Two bytes, high first: 0x1234 gives 0x12, 0x34.
            return new List<byte>() { (byte)(Value >> 8), (byte)Value };
        }

        public byte[] ToArray()
        {
            return new byte[] { (byte)(Value >> 8), (byte)Value };
        }

        public bool FromArray(byte[] buffer)
        {
            if (buffer.Length != 2)
                return false;

            Value = 0;

            for (int i = 0; i < 2; i++)
            {
                Value <<= 8;
                Value += buffer[i];
            }

            return true;
        }
    }

    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly, as is UInt64Field.
    /// </summary>
    class UInt32Field : DataType
    {
        public UInt32Field(uint value, string format, byte parIndex)
        {
            Value = value;
            Format = format;
            ParameterIndex = parIndex;
        }

        public UInt32Field(uint value)
        {
            Value = value;
        }

        public uint Value;

        public string Label { get; set; }

        public byte ParameterIndex { get; set; }
        public string Format { get; set; }

        public override string ToString()
        {
            return Value.ToString();
        }

        public bool ValidateFormat(string text)
        {
            var reg = new Regex(Format);
            return reg.IsMatch(text);
        }

        public bool FromString(string value)
        {
            return uint.TryParse(value, out Value);
        }

        public List<byte> ToList()
        {
            // Four bytes, most significant first, the order FromArray reads back.
            return new List<byte>() { (byte)(Value >> 24), (byte)(Value >> 16), (byte)(Value >> 8), (byte)Value };
        }

        public byte[] ToArray()
        {
            return new byte[] { (byte)(Value >> 24), (byte)(Value >> 16), (byte)(Value >> 8), (byte)Value };
        }

        public bool FromArray(byte[] buffer)
        {
            if (buffer.Length != 4)
                return false;

            Value = 0;

            for (int i = 0; i < 4; i++)
            {
                Value <<= 8;
                Value += buffer[i];
            }

            return true;
        }
    }

    class UInt64Field : DataType
    {
        public UInt64Field(ulong value, string format, byte parIndex)
        {
            Value = value;
            Format = format;
            ParameterIndex = parIndex;
        }

        public UInt64Field(ulong value)
        {
            Value = value;
        }

        public ulong Value;

        public byte ParameterIndex { get; set; }
        public string Format { get; set; }

        public override string ToString()
        {
            return Value.ToString();
        }

        public bool ValidateFormat(string text)
        {
            var reg = new Regex(Format);
            return reg.IsMatch(text);
        }

        public bool FromString(string value)
        {
            return ulong.TryParse(value, out Value);
        }

        public List<byte> ToList()
        {
            return new List<byte>() { (byte)(Value >> 56), (byte)(Value >> 48), 
                (byte)(Value >> 40), (byte)(Value >> 32), (byte)(Value >> 24), 
                (byte)(Value >> 16), (byte)(Value >> 8), (byte)Value };
        }

        public byte[] ToArray()
        {
            // Eight bytes, most significant first; FromArray needs exactly eight.
            return new byte[] { (byte)(Value >> 56), (byte)(Value >> 48),
                (byte)(Value >> 40), (byte)(Value >> 32), (byte)(Value >> 24), 
                (byte)(Value >> 16), (byte)(Value >> 8), (byte)Value };
        }

        public bool FromArray(byte[] buffer)
        {
            if (buffer.Length != 8)
                return false;

            Value = 0;

            for (int i = 0; i < 8; i++)
            {
                Value <<= 8;
                Value += buffer[i];
            }

            return true;
        }
    }
}
