/*
 * Partition choice for a keyboard: partition 1, partition 2 or all partitions stored as 99,
 * defaulting to 1, with parameter index 1. The byte and string constructors run that setup first
 * and then replace the value.
 */
using HomeAlarm.Properties;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class KeyboardPartition : MultiChoiceField
    {
        public KeyboardPartition()
            : base("KeyboardPartition", 1)
        {
            Members.Add(1, Strings.Partition1);
            Members.Add(2, Strings.Partition2);
            Members.Add(99, Strings.AllPartitions);
            Value = 1;
        }
        public KeyboardPartition(byte value)
            : this()
        {
            Value = value;
        }
        public KeyboardPartition(string value)
            : this()
        {
            FromString(value);
        }
    }
}
