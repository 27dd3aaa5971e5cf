/*
 * Models a user-rights byte as four named flags, ArmOnly, Bypass, Force and Stay, registered with
 * bit masks 1, 2, 4 and 8.
 */
using System;

using HomeAlarm.DataTypes;
using HomeAlarm.Protocol.Messages;

namespace HomeAlarm.Data.Elements.Components
{
    class UserRights : UpToEightBoolByteField
    {
        public Boolean ArmOnly = false;
        public Boolean Bypass = false;
        public Boolean Force = false;
        public Boolean Stay = false;

        public UserRights() : base(0, 2)
        {
            Members.Add(new BoolByteField(Properties.Strings.ArmOnly, 1));
            Members.Add(new BoolByteField(Properties.Strings.Bypass, 2));
            Members.Add(new BoolByteField(Properties.Strings.Force, 4));
            Members.Add(new BoolByteField(Properties.Strings.Stay, 8));
        }

        /// <summary>
        /// Chaining to this() runs first, so the four flag members already exist when SetValue
        /// receives the byte.
        /// </summary>
        public UserRights(Byte rights) : this()
        {
            this.SetValue(rights);
        }
    }
}
