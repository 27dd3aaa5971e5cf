/*
 * Models one user record of the device as typed parameters kept in the inherited Members map, with
 * Name, Visible and MarkedToRemove held outside that map. Values come in from the UI through
 * UpdateUser, from an XML file through Load and from device replies through HandleParameterChange.
 * They go out through Save and as read or write messages built from each member's ParameterIndex.
 * Visibility follows the password: once a reply arrives, a default password hides the user and
 * marks it for removal.
 */
using System.Collections.Generic;
using HomeAlarm.DataTypes;
using System.Xml;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Data.Elements.Components;
using HomeAlarm.Exceptions;

namespace HomeAlarm.Data.Elements
{
    class User : BaseElement
    {
        /// <summary>
        /// Protocol parameter numbers for a user register. Their names are also the Members keys
        /// and the XML element names, which lets Save and Load round-trip the members.
        /// </summary>
        internal enum ParamIndex
        {
            Password = 1,
            Rights = 2,
            Partition = 3,
        }

        public ASCIIField Name;

        /// <summary>
        /// The getter re-creates a missing member so it never returns null. That fallback is built
        /// with length argument 4, not the psl the constructor used.
        /// </summary>
        public Password Password
        {
            get 
            {
                if (!Members.ContainsKey(ParamIndex.Password.ToString()))
                    Members.Add(ParamIndex.Password.ToString(), new Password(4));

                return (Password)Members[ParamIndex.Password.ToString()]; 
            }
            set 
            { 
                Members[ParamIndex.Password.ToString()] = value; 
            }
        }

        public UserRights Rights
        {
            get 
            {
                if (!Members.ContainsKey(ParamIndex.Rights.ToString()))
                    Members.Add(ParamIndex.Rights.ToString(), new UserRights());
                return (UserRights)Members[ParamIndex.Rights.ToString()]; 
            }
            set 
            { 
                Members[ParamIndex.Rights.ToString()] = value; 
            }
        }

        public UserPartition Partition
        {
            get 
            {
                if (!Members.ContainsKey(ParamIndex.Partition.ToString()))
                    Members.Add(ParamIndex.Partition.ToString(), new UserPartition());
                return (UserPartition)Members[ParamIndex.Partition.ToString()]; 
            }
            set 
            { 
                Members[ParamIndex.Partition.ToString()] = value; 
            }
        }

        /// <summary>
        /// ID stays ushort.MaxValue until a caller assigns one. All three members are added here,
        /// and SetDefaults then overwrites their values.
        /// </summary>
        public User(byte psl)
        {
            ID = ushort.MaxValue;
            Name = new ASCIIField("", "^.*$", 0);

            Members.Add(ParamIndex.Partition.ToString(), new UserPartition());
            Members.Add(ParamIndex.Password.ToString(), new Password(psl));
            Members.Add(ParamIndex.Rights.ToString(), new UserRights());

            Visible = new BoolField(true);
            MarkedToRemove = new BoolField(false);
            SetDefaults();
        }

        public User(ushort id, byte psl)
            : this(psl)
        {
            ID = id;
        }

        /// <summary>
        /// Resets password, rights and partition only; Name, Visible and MarkedToRemove are left as
        /// they are.
        /// </summary>
        public void SetDefaults()
        {
            Password.SetDefault();
            Rights.Value = 0;
            Partition.Value = 99;
        }

        /// <summary>
        /// Both password checks run before anything is assigned, so a rejected password throws
        /// InvalidPasswordException and leaves name, rights and partition unchanged.
        /// </summary>
        public void UpdateUser(string name, string password, byte rights, string partition)
        {
            if (!Password.ValidateFormat(password))
                throw new InvalidPasswordException();

            if (!Password.FromString(password))
                throw new InvalidPasswordException();

            Name.FromString(name);
            Rights.SetValue(rights);
            Partition.FromString(partition);
        }

        /// <summary>
        /// Consumes child nodes until the closing User element and returns the reader positioned
        /// there. Each text node is routed by the most recent start element's name; ushort.Parse
        /// throws on a missing, malformed or out-of-range ID.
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
                        exit = (reader.Name == "User");
                        parameter = "";
                        break;

                    case XmlNodeType.Text:
                        if (parameter == "ID")
                            ID = ushort.Parse(reader.Value);
                        else if (parameter == "Name")
                            Name.FromString(reader.Value);
                        else if (Members.ContainsKey(parameter))
                            Members[parameter].FromString(reader.Value);
						else if (parameter == "Visible")
							Visible.FromString(reader.Value);

						else if (parameter == "MarkedToRemove")
							MarkedToRemove.FromString(reader.Value);
						break;
                }

				if (exit)
                    break;
            }

			// A user saved as marked for removal comes back with default password, rights and
			// partition, though the stored Name is kept.
			if (MarkedToRemove.Value)
				SetDefaults();

			return reader;
        }

        /// <summary>
        /// Element names written here are the same ones Load matches, including the Members keys.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("User");

            writer.WriteElementString("ID", ID.ToString());
            writer.WriteElementString("Name", Name.ToString());
            writer.WriteElementString("Visible", Visible.ToString());
			writer.WriteElementString("MarkedToRemove", MarkedToRemove.ToString());

			foreach (KeyValuePair<string,DataType> p in Members)
                writer.WriteElementString(p.Key, p.Value.ToString());
                
			writer.WriteEndElement();

            return writer;
        }

		internal void HandleParameterChange(ParameterReadResponseMessage msg)
		{
            if (Members.ContainsKey(((ParamIndex)msg.Parameter).ToString()))
            {
				Members[((ParamIndex)msg.Parameter).ToString()].FromArray(msg.ParameterValue.ToArray());
            }
 
			// Visible becomes true only for a non-default password, and MarkedToRemove is always
			// its inverse. For example, a default password sets Visible false and MarkedToRemove
			// true. Replies for unknown parameter numbers skip the member update but still
			// recompute these flags.
			MarkedToRemove.Value = !(Visible.Value = !Password.IsDefault);
		}

        /// <summary>
        /// Reads only the password, which is enough for HandleParameterChange to decide visibility.
        /// </summary>
        internal Message ReadPassword()
        {
            return new ParameterReadMessage()
            {
                Section = SectionType.User,
                Register = ID,
                Parameter = (byte)User.ParamIndex.Password
            };
        }

        /// <summary>
        /// One read request per member, with the parameter number taken from the member's own
        /// ParameterIndex rather than its map key.
        /// </summary>
        internal IEnumerable<Message> ReadParameters()
        {
            List<Message> messages = new List<Message>();
            foreach (DataType d in Members.Values)
            {
                ParameterReadMessage message = new ParameterReadMessage();

                message.Section = SectionType.User;
                message.Register = ID;
                message.Parameter = d.ParameterIndex;

                messages.Add(message);
            }
            return messages;
        }

		/// <summary>
		/// Each write message carries the member's current value through ToList, addressed by this
		/// user's ID.
		/// </summary>
		public List<Message> WriteParameters()
		{
			List<Message> messages = new List<Message>();
			foreach (DataType d in Members.Values)
			{
				ParameterWriteMessage message = new ParameterWriteMessage();

				message.Section = SectionType.User;
				message.Register = ID;
				message.Parameter = d.ParameterIndex;
				message.ParameterValue = d.ToList();

				messages.Add(message);
			}
			return messages;
		}
    }
}
