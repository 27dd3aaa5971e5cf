/*
 * Packs a zone's on/off options into one byte, one bit per option.
 */
namespace HomeAlarm.Data.Elements.Components
{
    public class ZoneAttributes : DataTypes.UpToEightBoolByteField
    {
        public ZoneAttributes()
            : base(0, 3)
        {
            this.Members.Add(new DataTypes.BoolByteField(Properties.Strings.Audible, 1));
            this.Members.Add(new DataTypes.BoolByteField(Properties.Strings.Chime, 4));
            this.Members.Add(new DataTypes.BoolByteField(Properties.Strings.Bypass, 8));
            this.Members.Add(new DataTypes.BoolByteField(Properties.Strings.Force, 16));
            this.Members.Add(new DataTypes.BoolByteField(Properties.Strings.SwingerShutdown, 32));
            this.Members.Add(new DataTypes.BoolByteField(Properties.Strings.Away, 128));

            // 0xBD is 1+4+8+16+32+128, so every listed option starts on; bits 0x02 and 0x40 have
            // no member and stay clear.
            this.SetValue(0xBD);
        }

        /// <summary>
        /// These are the same masks used for the Audible and Chime members above.
        /// </summary>
        internal byte AudibleWeight { get { return 0x01; } }
        internal byte ChimeWeight { get { return 0x04; } }

        /// <summary>
        /// Runs the default constructor first so the members exist, then replaces the default byte.
        /// </summary>
        public ZoneAttributes(byte value)
            : this()
        {
            this.SetValue(value);
        }
    }
}
