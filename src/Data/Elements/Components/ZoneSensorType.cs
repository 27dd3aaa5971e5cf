/*
 * Lists the sensor types a zone can use, from one of two sets: wired codes 1 to 10 and wireless
 * codes 11 and 12. The constructor picks the set and a starting Value, and SetWireless swaps the
 * set later. The checks below classify the current code.
 */
namespace HomeAlarm.Data.Elements.Components
{
    public class ZoneSensorType : DataTypes.MultiChoiceField
    {
        public ZoneSensorType(bool wireless)
            : base("ZoneSensorTypes", 4)
        {
            // Value starts at the first code of the chosen set: 1 for wired, 11 for wireless.
            if (!wireless)
            {
                this.Members.Add(1, Properties.Strings.SNC);
                this.Members.Add(2, Properties.Strings.SNCEOL);
                this.Members.Add(3, Properties.Strings.SNCZR);
                this.Members.Add(4, Properties.Strings.SNCZRT);
                this.Members.Add(5, Properties.Strings.SNCZREOLT);
                this.Members.Add(6, Properties.Strings.SNOZREOLT);
                this.Members.Add(7, Properties.Strings.DNCZRSR);
                this.Members.Add(8, Properties.Strings.DNCZRSRT);
                this.Members.Add(9, Properties.Strings.DNCZRSREOLT);
                this.Members.Add(10, Properties.Strings.DNCPRZR);
                this.Value = 0x01;
            }
            else
            {
                this.Members.Add(11, Properties.Strings.PIRSensor);
                this.Members.Add(12, Properties.Strings.MagneticSensor);
                this.Value = 11;
            }
        }

        /// <summary>
        /// Rebuilds the list for the other set but leaves Value as it was. After a switch, Value
        /// can hold a code from the old set until the caller assigns a new one.
        /// </summary>
        internal void SetWireless(bool wireless)
        {
            this.Members.Clear();

            if (!wireless)
            {
                this.Members.Add(1, Properties.Strings.SNC);
                this.Members.Add(2, Properties.Strings.SNCEOL);
                this.Members.Add(3, Properties.Strings.SNCZR);
                this.Members.Add(4, Properties.Strings.SNCZRT);
                this.Members.Add(5, Properties.Strings.SNCZREOLT);
                this.Members.Add(6, Properties.Strings.SNOZREOLT);
                this.Members.Add(7, Properties.Strings.DNCZRSR);
                this.Members.Add(8, Properties.Strings.DNCZRSRT);
                this.Members.Add(9, Properties.Strings.DNCZRSREOLT);
                this.Members.Add(10, Properties.Strings.DNCPRZR);
            }
            else
            {
                this.Members.Add(11, Properties.Strings.PIRSensor);
                this.Members.Add(12, Properties.Strings.MagneticSensor);
            }
        }

        /// <summary>
        /// True for codes 7 through 10, the last four wired entries.
        /// </summary>
        internal bool IsDoubleSensor
        {
            get
            {
                if (this.Value <= 10 && this.Value >= 7)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 0x0B is 11, the first wireless code; the string overload compares against its display
        /// text instead.
        /// </summary>
        internal bool IsPIR()
        {
            return this.Value == 0x0B;
        }

        internal bool IsPIR(string p)
        {
            return p == Properties.Strings.PIRSensor;
        }
    }
}
