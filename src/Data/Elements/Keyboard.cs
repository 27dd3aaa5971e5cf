/*
 * Represents one keyboard register, with a keyboard ID that is sent to and read from the panel and
 * a Name that is kept only locally. As in Event, the ID parameter is stored in Members under its
 * ParamIndex name. That name doubles as the XML element name and the key matched when a read
 * response comes in. A read response also sets Visible and MarkedToRemove from the ID, so the
 * panel's answer decides whether the keyboard is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using HomeAlarm.DataTypes;
using HomeAlarm.Data.Elements.Components;
using HomeAlarm.Protocol.Messages;

namespace HomeAlarm.Data.Elements
{
    class Keyboard : BaseElement
    {
        internal enum ParamIndex : int { KeyboardID = 0x01}

        /// <summary>
        /// Name goes to XML only; ReadParameters and WriteParameters send nothing for it.
        /// </summary>
        public ASCIIField Name;

        #region Properties

        /// <summary>
        /// Re-creates the KeyboardID member if it is missing, so KID never returns null.
        /// </summary>
        public KeyboardID KID
        {
            get
            {
                if (!this.Members.ContainsKey(ParamIndex.KeyboardID.ToString()))
                    this.Members.Add(ParamIndex.KeyboardID.ToString(), new KeyboardID((byte)ParamIndex.KeyboardID));

                return (KeyboardID)this.Members[ParamIndex.KeyboardID.ToString()];
            }
            set { this.Members[ParamIndex.KeyboardID.ToString()] = value; }
        }
        #endregion

        public Keyboard()
        {
            // ushort.MaxValue is kept as the ID until Keyboard(id) overwrites it; SetDefaults is
            // not called here.
            this.ID = ushort.MaxValue;

            this.Name = new ASCIIField("", "^.*$", 0);

            this.Members.Add(ParamIndex.KeyboardID.ToString(), new KeyboardID((byte)ParamIndex.KeyboardID));

            this.Visible = new BoolField(true);
            this.MarkedToRemove = new BoolField(false);
        }

        public Keyboard(ushort id)
            : this()
        {
            this.ID = id;
        }

        public void SetDefaults()
        {
            this.KID.Value = 0;
        }

        #region Update Data
        /// <summary>
        /// The results of both FromString calls are ignored, so text the fields refuse raises no
        /// exception here, unlike UpdateEvent.
        /// </summary>
        public void UpdateKeyboard(string name, string id)
        {
            this.Name.FromString(name);

            this.KID.FromString(id);
        }
        #endregion

        #region Load/Save Data
        /// <summary>
        /// Reads children until the closing Keyboard tag. ID goes through UInt16.Parse, Name is
        /// checked before Members, and any member key such as KeyboardID is handed to that field's
        /// FromString.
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
                        finished = (reader.Name == "Keyboard");
                        section = "";
                        break;
                    case XmlNodeType.Text:
                        if (section == "ID") this.ID = UInt16.Parse(reader.Value);
                        else if (section == "Name") this.Name.FromString(reader.Value);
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
        /// The child names written here are the ones Load matches, with members named by their
        /// dictionary key.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("Keyboard");

            writer.WriteElementString("ID", this.ID.ToString());
            writer.WriteElementString("Name", this.Name.ToString());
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
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            if (this.Members.ContainsKey(((ParamIndex)msg.Parameter).ToString()))
            {
                this.Members[((ParamIndex)msg.Parameter).ToString()].FromArray(msg.ParameterValue.ToArray());
            }

            // A KID of 0 after a response hides the keyboard and marks it for removal; any other
            // value shows it and clears the mark. This runs even when the parameter number matched
            // no member.
            this.Visible.Value = (this.KID.Value != 0) ;
            this.MarkedToRemove.Value = !this.Visible.Value;
        }

        /// <summary>
        /// Builds a single read request for the keyboard ID only, addressed by this register's ID.
        /// </summary>
        internal Message ReadKID()
        {
            return new ParameterReadMessage()
                {
                    Section = SectionType.Keyboard,
                    Register = this.ID,
                    Parameter = (byte)ParamIndex.KeyboardID
                };
        }

        /// <summary>
        /// Builds one read request per member, each with this ID as the register and the member's
        /// parameter index.
        /// </summary>
        internal IEnumerable<Protocol.Messages.Message> ReadParameters()
        {
            List<Protocol.Messages.Message> messages = new List<Protocol.Messages.Message>();

            ParameterReadMessage message;
            
            foreach (var item in this.Members.Values)
            {
                message = new ParameterReadMessage();
                message.Section = SectionType.Keyboard;
                message.Register = this.ID;
                message.Parameter = item.ParameterIndex;

                messages.Add(message);
            }

            return messages;
        }

        /// <summary>
        /// Uses the same addressing as ReadParameters, with each member's encoded bytes as the
        /// value.
        /// </summary>
        public System.Collections.Generic.List<Message> WriteParameters()
        {
            List<Protocol.Messages.Message> messages = new List<Protocol.Messages.Message>();

            ParameterWriteMessage message;

            foreach (var item in this.Members.Values)
            {
                message = new ParameterWriteMessage();
                message.Section = SectionType.Keyboard;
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
