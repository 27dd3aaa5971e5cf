/*
 * Represents one event register, whose only panel parameter is a contact ID code, and carries it
 * between user input, XML and panel messages. The parameter lives in the Members dictionary keyed
 * by its ParamIndex name. That name is also the XML element name and the lookup key when a read
 * response arrives, so renaming the enum member changes both the file format and the response
 * mapping. ID is the register number placed in each read or write message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using HomeAlarm.DataTypes;
using HomeAlarm.Exceptions;
using HomeAlarm.Protocol.Messages;

namespace HomeAlarm.Data.Elements
{
    class Event : BaseElement
    {
        /// <summary>
        /// The numeric value is the parameter index sent to the panel, and the name is the
        /// dictionary key.
        /// </summary>
        internal enum ParamIndex : int { ContactIDCode = 0x01 }

        public bool Forbidden;

        #region Properties
        /// <summary>
        /// An event with code 0 counts as disabled.
        /// </summary>
        public bool Enabled { get { return (ContactIDCode.Value == 0) ? false : true; } }

        /// <summary>
        /// The getter re-creates the member with value 0 if it was removed, so callers never see it
        /// missing. The setter replaces the stored field.
        /// </summary>
        public UInt16Field ContactIDCode
        {
            get
            {
                if (!this.Members.ContainsKey(ParamIndex.ContactIDCode.ToString()))
                    this.Members.Add(ParamIndex.ContactIDCode.ToString(), new UInt16Field(0, "^[0-9]*$", (byte)ParamIndex.ContactIDCode));


                return (UInt16Field)this.Members[ParamIndex.ContactIDCode.ToString()];
            }
            set{this.Members[ParamIndex.ContactIDCode.ToString()] = value;}
        }
        #endregion

        public Event()
        {
            // ushort.MaxValue stays as the ID unless a constructor taking an id overwrites it.
            this.ID = ushort.MaxValue;

            this.Members.Add(ParamIndex.ContactIDCode.ToString(), new UInt16Field(0, "^[0-9]*$", (byte)ParamIndex.ContactIDCode));

            this.Visible = new BoolField(true);
            this.MarkedToRemove = new BoolField(false);

            this.Forbidden = false;

            // SetDefaults runs last, so Event(id, code) must set the code after this() or it would
            // be zeroed.
            SetDefaults();
        }

        public Event(ushort id)
            : this()
        {
            this.ID = id;
        }

        public Event(ushort id, ushort code)
            : this()
        {
            this.ID = id;
            this.ContactIDCode.Value = code;
        }


        public void SetDefaults()
        {
            this.ContactIDCode.Value = 0;
        }

        #region Update Data
        /// <summary>
        /// Format is checked before parsing, so both failures throw the same EventException; on
        /// success the code is stored.
        /// </summary>
        public void UpdateEvent(string contactid)
        {
            if (!this.ContactIDCode.ValidateFormat(contactid))
                throw new EventException(Properties.Strings.InvalidEventContactIDCode);

            if (!this.ContactIDCode.FromString(contactid))
                throw new EventException(Properties.Strings.InvalidEventContactIDCode);
        }
        #endregion
        #region Load/Save Data
        /// <summary>
        /// Advances until the closing Event tag and routes each text node by the name of the
        /// element around it. ID is parsed with UInt16.Parse, which throws on text that is not a
        /// number from 0 to 65535. Member keys such as ContactIDCode go to the matching field.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool finished = false;
            string section = "";

            // Moves the reader to the content.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element.
                        section = reader.Name;
                        break;
                    case XmlNodeType.EndElement:
                        finished = (reader.Name == "Event");
                        section = "";
                        break;
                    case XmlNodeType.Text:
                        if (section == "ID") this.ID = UInt16.Parse(reader.Value);
                        else if (this.Members.ContainsKey(section)) this.Members[section].FromString(reader.Value);
                        else if (section == "Visible") this.Visible.FromString(reader.Value);
                        else if (section == "MarkedToRemove") this.MarkedToRemove.FromString(reader.Value);

                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
                if (finished)
                    break;
            }
            return reader;
        }

        /// <summary>
        /// Writes ID, Visible and MarkedToRemove, then one child per member named by its key, which
        /// is what Load expects to find.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("Event");

            writer.WriteElementString("ID", this.ID.ToString());
            writer.WriteElementString("Visible", this.Visible.ToString());
            writer.WriteElementString("MarkedToRemove", this.MarkedToRemove.ToString());

            foreach (var item in this.Members)
            {
                writer.WriteElementString(item.Key, item.Value.ToString());
            }

            writer.WriteEndElement();

            return writer;
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Casts the parameter number to ParamIndex and uses its name. A number with no enum member
        /// turns into its digits, matches no key and is ignored.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            if (this.Members.ContainsKey(((ParamIndex)msg.Parameter).ToString()))
            {
                this.Members[((ParamIndex)msg.Parameter).ToString()].FromArray(msg.ParameterValue.ToArray());
            }
        }

        /// <summary>
        /// Builds one read request per member, addressed to this register's ID with the member's
        /// parameter index; with a single member that is one message.
        /// </summary>
        internal IEnumerable<Protocol.Messages.Message> ReadParameters()
        {
            List<Protocol.Messages.Message> messages = new List<Protocol.Messages.Message>();

            ParameterReadMessage message;

            foreach (var item in this.Members.Values)
            {
                message = new ParameterReadMessage();
                message.Section = SectionType.Event;
                message.Register = this.ID;
                message.Parameter = item.ParameterIndex;

                messages.Add(message);
            }

            return messages;
        }

        /// <summary>
        /// Works like ReadParameters, but each message also carries the member's encoded value
        /// bytes.
        /// </summary>
        public List<Protocol.Messages.Message> WriteParameters()
        {
            List<Protocol.Messages.Message> messages = new List<Protocol.Messages.Message>();

            ParameterWriteMessage message;

            foreach (var item in this.Members.Values)
            {
                message = new ParameterWriteMessage();
                message.Section = SectionType.Event;
                message.Register = this.ID;
                message.Parameter = item.ParameterIndex;
                message.ParameterValue = item.ToList();

                messages.Add(message);
            }

            return messages;
        }
        #endregion
    }
}
