/*
 * Four options for when the partition dings, each given one bit of a byte (1, 2, 4 and 8); the
 * upper four bits have no member. The caller supplies the parameter index.
 */
using HomeAlarm.Properties;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements.Components
{
    public class PartitionDings : UpToEightBoolByteField
    {
        public PartitionDings(byte parIndex)
            : base(0, parIndex)
        {
            Members.Add(new BoolByteField(Strings.WhenArming, 1));
            Members.Add(new BoolByteField(Strings.WhenDisarming, 2));
            Members.Add(new BoolByteField(Strings.WhileAutoArming, 4));
            Members.Add(new BoolByteField(Strings.WhenAlarming, 8));
        }
    }
}
