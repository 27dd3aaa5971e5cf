/*
 * Models one zone record as typed parameters in the inherited Members map, with a Name, a keyboard
 * flag and a wireless flag held outside it. The wireless flag is derived from the ID through SetID
 * and can be overridden. Every change to it is pushed into the SensorType member, whose allowed
 * values depend on it. Data moves the same way as for other elements: UpdateZone from the UI, Load
 * and Save for XML, and HandleParameterChange for device replies. ReadParameters and
 * WriteParameters build protocol messages; ReadParameters leaves out SensorID for wired zones.
 */
using System.Collections.Generic;
using HomeAlarm.DataTypes;
using System.Xml;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.Elements.Components;

namespace HomeAlarm.Data.Elements
{
    public class Zone : BaseElement
    {
        /// <summary>
        /// Protocol parameter numbers for a zone register. Their names double as Members keys and
        /// XML element names.
        /// </summary>
        internal enum ParamIndex
        {
            Partition      = 1,
            Definition     = 2,
            Attributes     = 3,
            SensorType     = 4,
            SensorID       = 5,
        }

        /// <summary>
        /// Backing field for IsWireless. Write through the property so SensorType is updated too.
        /// </summary>
        bool Wireless = false;

        public ASCIIField Name;
        private bool isKeyboard;

        public ZonePartition Partition
        {
            get 
            {
                if (!Members.ContainsKey(ParamIndex.Partition.ToString()))
                    Members.Add(ParamIndex.Partition.ToString(), new ZonePartition());
                return (ZonePartition)Members[ParamIndex.Partition.ToString()]; 
            }
            set 
            { 
                Members[ParamIndex.Partition.ToString()] = value; 
            }
        }

        public ZoneAttributes Attributes
        {
            get 
            {
                if (!Members.ContainsKey(ParamIndex.Attributes.ToString()))
                    Members.Add(ParamIndex.Attributes.ToString(), new ZoneAttributes());
                return (ZoneAttributes)Members[ParamIndex.Attributes.ToString()]; 
            }
            set 
            { 
                Members[ParamIndex.Attributes.ToString()] = value; 
            }
        }

        public ZoneDefinition Definition
        {
            get 
            {
                if (!Members.ContainsKey(ParamIndex.Definition.ToString()))
                    Members.Add(ParamIndex.Definition.ToString(), new ZoneDefinition());
                return (ZoneDefinition)Members[ParamIndex.Definition.ToString()];
            }
            set
            { 
                Members[ParamIndex.Definition.ToString()] = value; 
            }
        }

        /// <summary>
        /// The lazy fallback builds the sensor type with the current wireless flag, so it matches
        /// the zone's kind.
        /// </summary>
        public ZoneSensorType SensorType
        {
            get 
            {
                if (!Members.ContainsKey(ParamIndex.SensorType.ToString()))
                    Members.Add(ParamIndex.SensorType.ToString(), new ZoneSensorType(IsWireless));
                return (ZoneSensorType)Members[ParamIndex.SensorType.ToString()]; 
            }
            set 
            { 
                Members[ParamIndex.SensorType.ToString()] = value; 
            }
        }

        public ZoneSensorID SensorID
        {
            get 
            {
                // ZoneSensorID takes its own parameter number as a constructor argument.
                if (!Members.ContainsKey(ParamIndex.SensorID.ToString()))
                    Members.Add(ParamIndex.SensorID.ToString(), new ZoneSensorID((byte)ParamIndex.SensorID));
                return (ZoneSensorID)Members[ParamIndex.SensorID.ToString()]; 
            }
            set 
            { 
                Members[ParamIndex.SensorID.ToString()] = value; 
            }
        }

        /// <summary>
        /// Use this instead of assigning ID directly, so the wireless flag follows the ID. An ID
        /// inside the inclusive range from Zones.InitialWirelessID to Zones.LastWirelessID makes
        /// the zone wireless, and any other ID makes it wired. Setting the flag also updates the
        /// sensor type member.
        /// </summary>
        public void SetID(ushort id)
        {
            ID = id;
            IsWireless = (ID <= Zones.LastWirelessID && ID >= Zones.InitialWirelessID) ? true : false;
        }

        /// <summary>
        /// The setter always calls UpdateSensorTypes. It either creates the SensorType member for
        /// the new state or tells the existing one to switch with SetWireless.
        /// </summary>
        public bool IsWireless
        {
            get 
            { 
                return Wireless;
            }
            set 
            { 
                Wireless = value;
                UpdateSensorTypes();
            }
        }

        public bool IsKeyboard
        {
            get { return isKeyboard; }
            set { isKeyboard = value; }
        }

        /// <summary>
        /// Decided by Zones.IsVirtual from the ID alone, so it changes whenever SetID does.
        /// </summary>
        public bool IsVirtual
        {
            get { return Zones.IsVirtual(ID); }
        }

        public bool HasDoubleSensorType
        {
            get { return SensorType.IsDoubleSensor; }
        }


        /// <summary>
        /// SetDefaults runs here while IsWireless is still false, so a new zone gets the wired
        /// default sensor type. A later SetID only calls SetWireless on it and does not re-run
        /// SetDefaults.
        /// </summary>
        public Zone()
        {
            ID = ushort.MaxValue;
			IsKeyboard = false;
			Name = new ASCIIField("", "^.*$", 0);

            Members.Add(ParamIndex.Partition.ToString(), new ZonePartition());
            Members.Add(ParamIndex.Definition.ToString(), new ZoneDefinition());
            Members.Add(ParamIndex.Attributes.ToString(), new ZoneAttributes());
            Members.Add(ParamIndex.SensorType.ToString(), new ZoneSensorType(IsWireless));
            Members.Add(ParamIndex.SensorID.ToString(), new ZoneSensorID((byte)ParamIndex.SensorID));

            Visible = new BoolField(true);
            MarkedToRemove = new BoolField(false);
            SetDefaults();
        }

        public Zone(ushort id)
            :this()
        {
            SetID(id);
        }

        /// <summary>
        /// Copies parameter values and flags from z, but not Name. SetID derives the wireless flag
        /// from the ID, and the explicit IsWireless assignment on the last line then replaces it
        /// with z's actual flag.
        /// </summary>
        public Zone(Zone z)
            : this()
        {
            Visible.Value = z.Visible.Value;
            SensorType.Value = z.SensorType.Value;
            Partition.Value = z.Partition.Value;
            SetID(z.ID);
            Definition.Value = z.Definition.Value;
            Attributes.Value = z.Attributes.Value;
            SensorID.Value = z.SensorID.Value;
            IsKeyboard = z.IsKeyboard;
            IsWireless = z.IsWireless;
        }

        /// <summary>
        /// The sensor type default depends on IsWireless: 0x0B for a wireless zone, 0x01 for a
        /// wired one. The other values are fixed.
        /// </summary>
        public void SetDefaults()
        {
            Partition.Value = 1;
            Definition.Value = 0;
            SensorID.Value = 0;
            Attributes.Value = 0xBD;

            if (IsWireless)
                SensorType.Value = 0x0B;
            else
                SensorType.Value = 0x01;
        }

        /// <summary>
        /// Guarantees that SensorType exists and agrees with the wireless flag. It can run before
        /// the constructor has added the member, so it creates the member when missing.
        /// </summary>
        private void UpdateSensorTypes()
        {
            if (!Members.ContainsKey(ParamIndex.SensorType.ToString()))
            {
                Members.Add(ParamIndex.SensorType.ToString(), new ZoneSensorType(IsWireless));
            }
            else
            {
                ((ZoneSensorType)Members[ParamIndex.SensorType.ToString()]).SetWireless(IsWireless);
            }
        }

        /// <summary>
        /// Each string goes through the member's own FromString. Any boolean those calls return is
        /// discarded here.
        /// </summary>
        internal void UpdateZone(string name, string partition, string definition, byte attributes, string sensorType, string sensorID)
        {
            Name.FromString(name);
            Partition.FromString(partition);
            Attributes.SetValue(attributes);
            Definition.FromString(definition);
            SensorType.FromString(sensorType);
            SensorID.FromString(sensorID);
        }

        /// <summary>
        /// Consumes nodes until the closing Zone element. The nested else-if chain checks, in
        /// order: ID, Name, Members keys, Visible, MarkedToRemove, Wireless, Keyboard.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool exit = false;
            string parameter = "";
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        parameter = reader.Name;
                        break;

                    case XmlNodeType.EndElement:
                        exit = (reader.Name == "Zone");
                        parameter = "";
                        break;

                    case XmlNodeType.Text:
                        // ID goes through SetID, which derives the wireless flag. Save writes ID
                        // before Wireless, so a saved Wireless value read later overrides the
                        // derived one.
                        if (parameter == "ID")
                            SetID(ushort.Parse(reader.Value));
                        else if (parameter == "Name")
                            Name.FromString(reader.Value);
                        else if (Members.ContainsKey(parameter))
                            Members[parameter].FromString(reader.Value);
						else if (parameter == "Visible")
							Visible.FromString(reader.Value);
                        else
							if(parameter == "MarkedToRemove")
								MarkedToRemove.FromString(reader.Value);
						else
							if (parameter == "Wireless")
								IsWireless = bool.Parse(reader.Value);
						else
							if (parameter == "Keyboard")
								IsKeyboard = bool.Parse(reader.Value);
						break;
                }

                if (exit)
                    break;
            }

            return reader;
        }

        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("Zone");

            writer.WriteElementString("ID", ID.ToString());
            writer.WriteElementString("Name", Name.ToString());
            writer.WriteElementString("Visible", Visible.ToString());
			writer.WriteElementString("MarkedToRemove", MarkedToRemove.ToString());
			// bool.ToString writes True or False, which bool.Parse in Load accepts.
			writer.WriteElementString("Wireless", Wireless.ToString());
			writer.WriteElementString("Keyboard", IsKeyboard.ToString());
            foreach (KeyValuePair<string, DataType> kvp in Members)
                writer.WriteElementString(kvp.Key, kvp.Value.ToString());

            writer.WriteEndElement();

            return writer;
        }

		internal void HandleParameterChange(ParameterReadResponseMessage msg)
		{
            if (Members.ContainsKey(((ParamIndex)msg.Parameter).ToString()))
            {
                Members[((ParamIndex)msg.Parameter).ToString()].FromArray(msg.ParameterValue.ToArray());
            }
            // Visible is true exactly when Definition is non-zero, and MarkedToRemove is its
            // inverse. For example, Definition 0 gives Visible false and MarkedToRemove true. The
            // flags are recomputed even when the reply's parameter is not a member.
            MarkedToRemove.Value = !(Visible.Value = !(Definition.Value == 0));
		}

        /// <summary>
        /// Reads only the definition, which is enough for HandleParameterChange to decide
        /// visibility.
        /// </summary>
        internal Message ReadDefinition()
        {
            return new ParameterReadMessage()
            {
                 Section = SectionType.Zone,
                 Register = ID,
                 Parameter = (byte)Zone.ParamIndex.Definition
            };
        }

        internal IEnumerable<Message> ReadParameters()
        {
            List<Message> messages = new List<Message>();
            foreach (DataType d in Members.Values)
            {
                // Wired zones do not request SensorID. WriteParameters still sends it for them.
                if (!IsWireless && d.ParameterIndex == (byte)Zone.ParamIndex.SensorID)
                    continue;

                ParameterReadMessage message = new ParameterReadMessage();

                message.Section = SectionType.Zone;
                message.Register = ID;
                message.Parameter = d.ParameterIndex;

                messages.Add(message);
            }
            return messages;
        }

		public List<Message> WriteParameters()
		{
			List<Message> messages = new List<Message>();
			foreach (DataType d in Members.Values)
			{
				ParameterWriteMessage message = new ParameterWriteMessage();

				message.Section = SectionType.Zone;
				message.Register = ID;
				message.Parameter = d.ParameterIndex;
				message.ParameterValue = d.ToList();

				messages.Add(message);
			}
			return messages;
		}
	}
}
