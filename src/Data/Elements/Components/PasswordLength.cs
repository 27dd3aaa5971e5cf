/*
 * Choice between four and six digits whose stored value is the digit count itself (4 or 6),
 * defaulting to 4. The string constructor starts from that default and then applies the text.
 */
using HomeAlarm.Properties;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class PasswordLength : MultiChoiceField
    {
        public PasswordLength(byte parIndex)
            : base("PasswordLength", parIndex)
        {
            Members.Add(4, Strings.FourDigits);
            Members.Add(6, Strings.SixDigits);
            Value = 4;
        }
        public PasswordLength(string value, byte parIndex)
            : this(parIndex)
        {
            FromString(value);
        }
    }
}
