/*
 * Partition choice for a user: partition 1, partition 2 or all partitions stored as 99, defaulting
 * to 1. Its parameter index is fixed at 3, where the zone and keyboard versions use 1.
 */
using HomeAlarm.Properties;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    class UserPartition : MultiChoiceField
    {
        public UserPartition()
            : base("UserPartition", 3)
        {
            Members.Add(1, Strings.Partition1);
            Members.Add(2, Strings.Partition2);
            Members.Add(99, Strings.AllPartitions);
            Value = 1;
        }
        public UserPartition(byte value)
            : this()
        {
            Value = value;
        }
        public UserPartition(string value)
            : this()
        {
            FromString(value);
        }
    }
}
