/*
 * Lists the zone definition types, codes 0 to 10, each with a localized display string. Unlike
 * PGMOutputType, the parameterless Is* checks test the numeric code directly, while the string
 * overloads test a display text.
 */
namespace HomeAlarm.Data.Elements.Components
{
    public class ZoneDefinition : DataTypes.MultiChoiceField
    {
        public ZoneDefinition()
            : base("ZoneDefinitions", 2)
        {
            this.Members.Add(0, Properties.Strings.Null);
            this.Members.Add(1, Properties.Strings.Delay1);
            this.Members.Add(2, Properties.Strings.Delay2);
            this.Members.Add(3, Properties.Strings.Instant);
            this.Members.Add(4, Properties.Strings.Follower);
            this.Members.Add(5, Properties.Strings.Supervisory24Hours);
            this.Members.Add(6, Properties.Strings.Intrusion24Hours);
            this.Members.Add(7, Properties.Strings.Standard24HoursFire);
            this.Members.Add(8, Properties.Strings.Medical24Hour);
            this.Members.Add(9, Properties.Strings.TamperRecon24Hour);
            this.Members.Add(10, Properties.Strings.Intelligent);
        }

        /// <summary>
        /// True only for code 10; codes 5 and 7 are tested the same way below.
        /// </summary>
        public bool IsIntelligent()
        {
            return this.Value == 10;
        }

        public bool IsIntelligent(string text)
        {
            return text == Properties.Strings.Intelligent;
        }

        public bool IsSupervisory24H()
        {
            return this.Value == 5;
        }

        public bool IsSupervisory24H(string text)
        {
            return text == Properties.Strings.Supervisory24Hours;
        }

        public bool IsStandard24HoursFire()
        {
            return this.Value == 7;
        }

        public bool IsStandard24HoursFire(string text)
        {
            return text == Properties.Strings.Standard24HoursFire;
        }




        /// <summary>
        /// The byte is stored as given, with no check that it is one of the listed codes.
        /// </summary>
        public ZoneDefinition(byte value)
            : this()
        {
            this.Value = value;
        }

        /// <summary>
        /// Uses the base FromString to turn a display text into a code; the result is not checked.
        /// </summary>
        public ZoneDefinition(string value)
            : this()
        {
            this.FromString(value);
        }
    }
}
