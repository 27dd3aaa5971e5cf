/*
 * Holds the panel's general settings and phone numbers as typed fields in the shared Members
 * dictionary, keyed by the names of the two index enums. The constructor fills every key, and the
 * properties read or replace those entries, re-creating a default when one is missing. Load and
 * Save move the values to and from a GeneralConfiguration XML element as text. ReadParameters and
 * WriteParameters turn the values into protocol messages, and HandleParameterChange applies read
 * responses back by number. Calling PrepareForbiddenMembers with the panel version before building
 * messages keeps the names it records out of those messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using HomeAlarm.Data.Elements.Components;
using HomeAlarm.DataTypes;
using HomeAlarm.Protocol.Messages;

namespace HomeAlarm.Data.Elements
{
    public class GeneralConfiguration : BaseElement
    {
        /// <summary>
        /// Names of members that ReadParameters and WriteParameters leave out, filled by
        /// PrepareForbiddenMembers. As a sorted set it ignores duplicates and keeps the names in
        /// alphabetical order. Load and Save do not consult it.
        /// </summary>
        internal SortedSet<String> ForbiddenMembers = new SortedSet<String>();

        /// <summary>
        /// Every property below follows one pattern: the getter adds a default under the enum name
        /// when the key is absent and then casts the stored entry. The setter replaces the entry
        /// under that name, so Load, Save and the message builders all see the new object.
        /// </summary>
        public UInt16Field SubscriberID {
            get
            {
                if (!Members.ContainsKey(ParamIndex.SubscriberID.ToString()))
                    Members.Add(ParamIndex.SubscriberID.ToString(), new UInt16Field(0, @"^[.]*$", (byte)ParamIndex.SubscriberID, 16));
                return (UInt16Field)Members[ParamIndex.SubscriberID.ToString()];
            }
            set
            {
                Members[ParamIndex.SubscriberID.ToString()] = value;
            }
        }

        public Date3Bytes Date
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.Date.ToString()))
                    Members.Add(ParamIndex.Date.ToString(), new Date3Bytes((byte)ParamIndex.Date));
                return (Date3Bytes)Members[ParamIndex.Date.ToString()];
            }
            set
            {
                Members[ParamIndex.Date.ToString()] = value;
            }
        }

        public Time3Bytes Time
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.Time.ToString()))
                    Members.Add(ParamIndex.Time.ToString(), new Time3Bytes((byte)ParamIndex.Time));
                return (Time3Bytes)Members[ParamIndex.Time.ToString()];
            }
            set
            {
                Members[ParamIndex.Time.ToString()] = value;
            }
        }

        public PasswordLength PasswordLength
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.PasswordLength.ToString()))
                    Members.Add(ParamIndex.PasswordLength.ToString(), new PasswordLength((byte)ParamIndex.PasswordLength));
                return (PasswordLength)Members[ParamIndex.PasswordLength.ToString()];
            }
            set
            {
                Members[ParamIndex.PasswordLength.ToString()] = value;
            }
        }

        public PanicType KeypadPanic
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.KeypadPanic.ToString()))
                    Members.Add(ParamIndex.KeypadPanic.ToString(), new PanicType((byte)ParamIndex.KeypadPanic));
                return (PanicType)Members[ParamIndex.KeypadPanic.ToString()];
            }
            set
            {
                Members[ParamIndex.KeypadPanic.ToString()] = value;
            }
        }

        public MinMaxByteType BellCutOffTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.BellCutOffTime.ToString()))
                    Members.Add(ParamIndex.BellCutOffTime.ToString(), new MinMaxByteType(0, 255, (byte)ParamIndex.BellCutOffTime, 4));
                return (MinMaxByteType)Members[ParamIndex.BellCutOffTime.ToString()];
            }
            set
            {
                Members[ParamIndex.BellCutOffTime.ToString()] = value;
            }
        }

        public MinMaxByteType SwingerShutdown
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.SwingerShutdown.ToString()))
                    Members.Add(ParamIndex.SwingerShutdown.ToString(), new MinMaxByteType(1, 15, (byte)ParamIndex.SwingerShutdown, 5));
                return (MinMaxByteType)Members[ParamIndex.SwingerShutdown.ToString()];
            }
            set
            {
                Members[ParamIndex.SwingerShutdown.ToString()] = value;
            }
        }

        public BoolField HornType
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.HornType.ToString()))
                    Members.Add(ParamIndex.HornType.ToString(), new BoolField(false, (byte)ParamIndex.HornType));
                return (BoolField)Members[ParamIndex.HornType.ToString()];
            }
            set
            {
                Members[ParamIndex.HornType.ToString()] = value;
            }
        }

        public Interval WirelessKeepAliveTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.WirelessKeepAliveTime.ToString()))
                    Members.Add(ParamIndex.WirelessKeepAliveTime.ToString(), new Interval((byte)ParamIndex.WirelessKeepAliveTime, 1536));
                return (Interval)Members[ParamIndex.WirelessKeepAliveTime.ToString()];
            }
            set
            {
                Members[ParamIndex.WirelessKeepAliveTime.ToString()] = value;
            }
        }

        public BoolField ForcedDialing
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.ForcedDialing.ToString()))
                    Members.Add(ParamIndex.ForcedDialing.ToString(), new BoolField(false, (byte)ParamIndex.ForcedDialing));
                return (BoolField)Members[ParamIndex.ForcedDialing.ToString()];
            }
            set
            {
                Members[ParamIndex.ForcedDialing.ToString()] = value;
            }
        }

        public Time3Bytes PeriodicTestEventTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.PeriodicTestEventTime.ToString()))
                    Members.Add(ParamIndex.PeriodicTestEventTime.ToString(), new Time3Bytes((byte)ParamIndex.PeriodicTestEventTime, "12:00:00"));
                return (Time3Bytes)Members[ParamIndex.PeriodicTestEventTime.ToString()];
            }
            set
            {
                Members[ParamIndex.PeriodicTestEventTime.ToString()] = value;
            }
        }

        public MinMaxByteType PeriodicTestDaysInterval
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.PeriodicTestDaysInterval.ToString()))
                    Members.Add(ParamIndex.PeriodicTestDaysInterval.ToString(), new MinMaxByteType(1, 7, (byte)ParamIndex.PeriodicTestDaysInterval, 1));
                return (MinMaxByteType)Members[ParamIndex.PeriodicTestDaysInterval.ToString()];
            }
            set
            {
                Members[ParamIndex.PeriodicTestDaysInterval.ToString()] = value;
            }
        }

        /// <summary>
        /// Phone entries are keyed by PhoneParamIndex names in the same Members dictionary as the
        /// general settings, so names in the two enums must stay distinct.
        /// </summary>
        public PhoneNumber Central1
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Central1.ToString()))
                    Members.Add(PhoneParamIndex.Central1.ToString(), new PhoneNumber( (byte)PhoneParamIndex.Central1));
                return (PhoneNumber)Members[PhoneParamIndex.Central1.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Central1.ToString()] = value;
            }
        }

        public PhoneNumber Central2
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Central2.ToString()))
                    Members.Add(PhoneParamIndex.Central2.ToString(), new PhoneNumber((byte)PhoneParamIndex.Central2));
                return (PhoneNumber)Members[PhoneParamIndex.Central2.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Central2.ToString()] = value;
            }
        }

        public PhoneNumber Modem
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Modem.ToString()))
                    Members.Add(PhoneParamIndex.Modem.ToString(), new PhoneNumber((byte)PhoneParamIndex.Modem));
                return (PhoneNumber)Members[PhoneParamIndex.Modem.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Modem.ToString()] = value;
            }
        }

        public PhoneNumber Contato1
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Contato1.ToString()))
                    Members.Add(PhoneParamIndex.Contato1.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato1));
                return (PhoneNumber)Members[PhoneParamIndex.Contato1.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Contato1.ToString()] = value;
            }
        }

        public PhoneNumber Contato2
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Contato2.ToString()))
                    Members.Add(PhoneParamIndex.Contato2.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato2));
                return (PhoneNumber)Members[PhoneParamIndex.Contato2.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Contato2.ToString()] = value;
            }
        }

        public PhoneNumber Contato3
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Contato3.ToString()))
                    Members.Add(PhoneParamIndex.Contato3.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato3));
                return (PhoneNumber)Members[PhoneParamIndex.Contato3.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Contato3.ToString()] = value;
            }
        }

        public PhoneNumber Contato4
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Contato4.ToString()))
                    Members.Add(PhoneParamIndex.Contato4.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato4));
                return (PhoneNumber)Members[PhoneParamIndex.Contato4.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Contato4.ToString()] = value;
            }
        }

        public PhoneNumber Contato5
        {
            get
            {
                if (!Members.ContainsKey(PhoneParamIndex.Contato5.ToString()))
                    Members.Add(PhoneParamIndex.Contato5.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato5));
                return (PhoneNumber)Members[PhoneParamIndex.Contato5.ToString()];
            }
            set
            {
                Members[PhoneParamIndex.Contato5.ToString()] = value;
            }
        }

        /// <summary>
        /// Registers all twelve general settings and all eight phone entries, so every name in both
        /// enums is a key. WriteParameters and ReadParameters index Members directly by those names
        /// and rely on this.
        /// </summary>
        public GeneralConfiguration() : base() 
        {
            Members.Add(ParamIndex.SubscriberID.ToString(), new UInt16Field( 0, @"^[.]*$", (byte)ParamIndex.SubscriberID, 16));
            Members.Add(ParamIndex.Date.ToString(), new Date3Bytes((byte)ParamIndex.Date));
            Members.Add(ParamIndex.Time.ToString(), new Time3Bytes((byte)ParamIndex.Time));
            Members.Add(ParamIndex.PasswordLength.ToString(), new PasswordLength((byte)ParamIndex.PasswordLength));
            Members.Add(ParamIndex.KeypadPanic.ToString(), new PanicType((byte)ParamIndex.KeypadPanic));
            Members.Add(ParamIndex.BellCutOffTime.ToString(), new MinMaxByteType(1, 255, (byte)ParamIndex.BellCutOffTime, 4));
            Members.Add(ParamIndex.SwingerShutdown.ToString(), new MinMaxByteType(1, 15, (byte)ParamIndex.SwingerShutdown, 5));
            Members.Add(ParamIndex.HornType.ToString(), new BoolField(true, (byte)ParamIndex.HornType));
            Members.Add(ParamIndex.WirelessKeepAliveTime.ToString(), new Interval((byte)ParamIndex.WirelessKeepAliveTime, 1536));
            Members.Add(ParamIndex.ForcedDialing.ToString(), new BoolField(false, (byte)ParamIndex.ForcedDialing));
            Members.Add(ParamIndex.PeriodicTestEventTime.ToString(), new Time3Bytes((byte)ParamIndex.PeriodicTestEventTime, "12:00:00"));
            Members.Add(ParamIndex.PeriodicTestDaysInterval.ToString(), new MinMaxByteType(1, 7, (byte)ParamIndex.PeriodicTestDaysInterval, 1));

            Members.Add(PhoneParamIndex.Central1.ToString(), new PhoneNumber((byte)PhoneParamIndex.Central1));
            Members.Add(PhoneParamIndex.Central2.ToString(), new PhoneNumber((byte)PhoneParamIndex.Central2));
            Members.Add(PhoneParamIndex.Modem.ToString(), new PhoneNumber((byte)PhoneParamIndex.Modem));
            Members.Add(PhoneParamIndex.Contato1.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato1));
            Members.Add(PhoneParamIndex.Contato2.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato2));
            Members.Add(PhoneParamIndex.Contato3.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato3));
            Members.Add(PhoneParamIndex.Contato4.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato4));
            Members.Add(PhoneParamIndex.Contato5.ToString(), new PhoneNumber((byte)PhoneParamIndex.Contato5));
        }

        /// <summary>
        /// Reads forward until the closing GeneralConfiguration tag and returns the reader left on
        /// that tag. Each non-empty start tag sets the name that the following text belongs to, and
        /// any end tag clears it, so text after a closing tag is not credited to that element.
        /// Unknown names are ignored, and empty elements leave their member unchanged, so a partial
        /// file updates only the settings it contains. If the closing tag never arrives, reading
        /// continues to the end of the input.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool done = false;
            string name = "";

            // The first Read moves past the current node, so the caller can pass a reader
            // positioned on or just before the GeneralConfiguration start tag.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element.
                        if (!reader.IsEmptyElement)
                        {
                            name = reader.Name;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        // Any end tag clears the name, but only the GeneralConfiguration end tag
                        // stops the loop, through the check after the switch.
                        done = reader.Name == "GeneralConfiguration";
                        name = "";
                        break;

                    case XmlNodeType.Text:
                        // SubscriberID goes through its property, which re-creates the entry if it
                        // is missing. Other names update only keys that are already present, and
                        // each member parses the text itself through FromString.
                        if (name == "SubscriberID") SubscriberID.FromString(reader.Value);
                        else if (Members.ContainsKey(name)) Members[name].FromString(reader.Value);
                        break;

                    case XmlNodeType.Attribute:
                        break;
                }

                // Breaking here leaves the reader on the closing tag, so the caller resumes right
                // after this element.
                if (done) break;
            }
            return reader;
        }

        /// <summary>
        /// Writes one child element per member, named by its key and holding its ToString text,
        /// inside a GeneralConfiguration element, and Load matches those same names on the way
        /// back. Forbidden members are still written. The writer is returned for chaining and is
        /// neither flushed nor closed here.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("GeneralConfiguration");
            foreach (var pair in Members)
            {
                writer.WriteElementString(pair.Key, pair.Value.ToString());
            }
            writer.WriteEndElement();
            return writer;
        }

        /// <summary>
        /// The numbers are General-section parameter numbers, and each member is built with its
        /// number cast to byte. Enum.GetNames returns names in value order, so general messages go
        /// out from SubscriberID (9) up to PeriodicTestDaysInterval (20).
        /// </summary>
        enum ParamIndex : int {
            SubscriberID        = 9,
            PasswordLength      = 10,
            KeypadPanic         = 11,
            BellCutOffTime      = 12,
            SwingerShutdown     = 13,
            HornType            = 14,
            Date                = 15,
            Time                = 16,
            PeriodicTestEventTime = 17,
            WirelessKeepAliveTime = 18,
            ForcedDialing       = 19,
            PeriodicTestDaysInterval = 20
        };

        /// <summary>
        /// The numbers are Phone-section register numbers, unlike ParamIndex: phone messages carry
        /// them in Register and fix Parameter at 1.
        /// </summary>
        enum PhoneParamIndex : int
        {
            Central1 = 1,
            Central2 = 2,
            Modem = 3,
            Contato1 = 4,
            Contato2 = 5,
            Contato3 = 6,
            Contato4 = 7,
            Contato5 = 8
        };

        /// <summary>
        /// Applies a read response to the matching member by turning its number back into an enum
        /// name. General responses are matched by Parameter and phone responses by Register, the
        /// same fields ReadParameters fills. A number with no enum name converts to digits, so 25
        /// becomes "25", matches no key and is ignored. Responses from other sections are ignored
        /// too.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            if (msg.Section == SectionType.General)
            {
                if (Members.ContainsKey( ((ParamIndex)msg.Parameter).ToString()))
                {
                    Members[ ((ParamIndex)msg.Parameter).ToString() ].FromArray( msg.ParameterValue.ToArray() );
                }
            }
            else if (msg.Section == SectionType.Phone)
            {
                if (Members.ContainsKey( ((PhoneParamIndex)msg.Register).ToString() ))
                {
                    Members[ ((PhoneParamIndex)msg.Register).ToString() ].FromArray(msg.ParameterValue.ToArray());
                }
            }
        }

        /// <summary>
        /// Rebuilds the forbidden set for a panel version. Clear comes first, so a later call with
        /// a higher version lifts earlier exclusions. The two checks are independent: 0x0905
        /// forbids all three names, 0x0A05 forbids only PeriodicTestDaysInterval, and 0x0B00 or
        /// higher forbids none.
        /// </summary>
        public void PrepareForbiddenMembers(ushort version)
        {
            ForbiddenMembers.Clear();

            if (version < 0x0A00)
            {
                ForbiddenMembers.Add(ParamIndex.WirelessKeepAliveTime.ToString());
                ForbiddenMembers.Add(ParamIndex.ForcedDialing.ToString());
            }

            if (version < 0x0B00)
            {
                ForbiddenMembers.Add(ParamIndex.PeriodicTestDaysInterval.ToString());
            }
        }

        /// <summary>
        /// Returns a new list in alphabetical order, for example ForcedDialing,
        /// PeriodicTestDaysInterval, WirelessKeepAliveTime for a version below 0x0A00. Changing the
        /// list does not alter the set.
        /// </summary>
        public List<String> ListForbiddenMembers()
        {
            return ForbiddenMembers.ToList<string>();
        }

        /// <summary>
        /// Builds one write message per allowed member: general settings first in ascending
        /// parameter number, then phone entries by register. Members is indexed directly, so a
        /// missing key throws instead of being skipped. Each message carries the member's current
        /// bytes from ToList, and with no forbidden names the result holds 20 messages.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> list = new List<Message>();

            string[] names = Enum.GetNames(typeof(ParamIndex));
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];

                if (ForbiddenMembers.Contains(name)) continue;

                ParameterWriteMessage msg = new ParameterWriteMessage();
                msg.Section = SectionType.General;
                // General settings use register 1 and put the member's number in Parameter. The
                // phone loop below swaps these two roles.
                msg.Register = 1;
                msg.Parameter = Members[name].ParameterIndex;
                msg.ParameterValue = Members[name].ToList();
                list.Add(msg);
            }

            names = Enum.GetNames(typeof(PhoneParamIndex));
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];

                // Phone names are checked against the forbidden set as well, although
                // PrepareForbiddenMembers adds only general names.
                if (ForbiddenMembers.Contains(name)) continue;

                ParameterWriteMessage msg = new ParameterWriteMessage();
                msg.Section = SectionType.Phone;
                msg.Parameter = 1;
                msg.Register = Members[name].ParameterIndex;
                msg.ParameterValue = Members[name].ToList();
                list.Add(msg);
            }

            return list;
        }

        /// <summary>
        /// Uses the same order and addressing as WriteParameters but sends no values.
        /// HandleParameterChange matches responses by the same Parameter and Register fields set
        /// here.
        /// </summary>
        public List<Message> ReadParameters()
        {
            List<Message> list = new List<Message>();

            string[] names = Enum.GetNames(typeof(ParamIndex));
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];

                if (ForbiddenMembers.Contains(name)) continue;

                ParameterReadMessage msg = new ParameterReadMessage();
                msg.Section = SectionType.General;
                msg.Register = 1;
                msg.Parameter = Members[name].ParameterIndex;
                list.Add(msg);
            }

            names = Enum.GetNames(typeof(PhoneParamIndex));
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];

                if (ForbiddenMembers.Contains(name)) continue;

                ParameterReadMessage msg = new ParameterReadMessage();
                msg.Section = SectionType.Phone;
                msg.Parameter = 1;
                msg.Register = Members[name].ParameterIndex;
                list.Add(msg);
            }

            return list;
        }
    }
}
