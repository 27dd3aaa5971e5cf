/*
 * Defines the selectable PGM output modes, codes 0 to 8, each mapped to a localized display string
 * on top of MultiChoiceField. The Is* checks come in pairs: the parameterless one tests the
 * current Value, and the string one tests a display text, such as one picked in a list before it
 * is stored.
 */
namespace HomeAlarm.Data.Elements.Components
{
    class PGMOutputType : DataTypes.MultiChoiceField
    {
        public PGMOutputType()
            : base("PGMOutputType", 1)
        {
            this.Members.Add(0, Properties.Strings.Null);
            this.Members.Add(1, Properties.Strings.AlarmActivated);
            this.Members.Add(2, Properties.Strings.PartitionArmedAway);
            this.Members.Add(3, Properties.Strings.SystemReady);
            this.Members.Add(4, Properties.Strings.CourtesyPulse);
            this.Members.Add(5, Properties.Strings.SystemTamper);
            this.Members.Add(6, Properties.Strings.PartitionArmedStay);
            this.Members.Add(7, Properties.Strings.ProgrammedTime);
            this.Members.Add(8, Properties.Strings.RemoteControl);
        }

        /// <summary>
        /// Compares the display text for the current Value rather than the code, and returns false
        /// when Value is not one of the listed codes. IsSystemTamper and IsCourtesyPulse work the
        /// same way.
        /// </summary>
        public bool IsProgrammedTime()
        {
            if (!Members.ContainsKey(this.Value))
                return false;

            return this.Members[this.Value] == Properties.Strings.ProgrammedTime;
        }

        public bool IsProgrammedTime(string text)
        {
            return text == Properties.Strings.ProgrammedTime;
        }

        public bool IsSystemTamper()
        {
            if (!Members.ContainsKey(this.Value))
                return false;

            return this.Members[this.Value] == Properties.Strings.SystemTamper;
        }

        public bool IsSystemTamper(string text)
        {
            return text == Properties.Strings.SystemTamper;
        }

        public bool IsCourtesyPulse()
        {
            if (!Members.ContainsKey(this.Value))
                return false;

            return this.Members[this.Value] == Properties.Strings.CourtesyPulse;
        }

        public bool IsCourtesyPulse(string text)
        {
            return text == Properties.Strings.CourtesyPulse;
        }


        public PGMOutputType(byte value)
            : this()
        {
            this.Value = value;
        }

        /// <summary>
        /// Maps display text back to a code through the base FromString; its result is ignored
        /// here.
        /// </summary>
        public PGMOutputType(string value)
            : this()
        {
            this.FromString(value);
        }
    }
}
