/*
 * Partition choice for a zone with the same members and default as the keyboard and user versions
 * (1, 2, or 99 for all partitions, starting at 1) and parameter index 1. The byte and string
 * constructors run that setup first and then replace the value.
 */
using HomeAlarm.Properties;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class ZonePartition :MultiChoiceField
    {
        public ZonePartition()
            : base("ZonePartition", 1)
        {
            Members.Add(1, Strings.Partition1);
            Members.Add(2, Strings.Partition2);
            Members.Add(99, Strings.AllPartitions);
            Value = 1;
        }
        public ZonePartition(byte value)
            : this()
        {
            Value = value;
        }
        public ZonePartition(string value)
            : this()
        {
            FromString(value);
        }
    }
}
