/*
 * Seven arm-mode options, each given one bit of a byte from 1 up to 0x40; bit 0x80 has no member.
 * The parameter index is fixed at 2. The byte constructor calls SetValue only after the chained
 * constructor has added the members.
 */
using System.Windows.Forms;

using HomeAlarm.Properties;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class PartitionArmModes : UpToEightBoolByteField
    {
        public PartitionArmModes()
            : base(0, 2)
        {        
            Members.Add(new BoolByteField(Strings.OneTouchAwayArm, 1));
            Members.Add(new BoolByteField(Strings.OneTouchStayArm, 2));
            Members.Add(new BoolByteField(Strings.ForcedArm, 4));
            Members.Add(new BoolByteField(Strings.OneTouchForcedArm, 8));
            Members.Add(new BoolByteField(Strings.TimedAutoArm, 0x10));
            Members.Add(new BoolByteField(Strings.NoActivityAutoArm, 0x20));
            Members.Add(new BoolByteField(Strings.AutoRearm, 0x40));
        }
        public PartitionArmModes(byte value)
            : this()
        {
            SetValue(value);
        }
    }
}
