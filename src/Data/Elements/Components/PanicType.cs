/*
 * A byte of panic-kind flags in which intrusion, medical and fire each get their own bit (1, 2 and
 * 4).
 */
using HomeAlarm.Properties;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class PanicType : UpToEightBoolByteField
    {
        public PanicType(byte parIndex)
            : base(0, parIndex)
        {
            Members.Add(new BoolByteField(Strings.Intrusion, 1));
            Members.Add(new BoolByteField(Strings.Medical, 2));
            Members.Add(new BoolByteField(Strings.Fire, 4));
        }
    }
}
