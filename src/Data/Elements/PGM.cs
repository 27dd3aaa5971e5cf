/*
 * Holds one programmable output: a name, Visible and MarkedToRemove flags, and five panel
 * parameters kept in the inherited Members dictionary under their ParamIndex names. That one
 * dictionary drives both persistence and the panel: XML uses each key as an element name, and the
 * protocol gets one read or write message per entry, carrying section PGM, this ID as register and
 * the entry's parameter index. UpdatePGM applies user-typed text after validating it,
 * HandleParameterChange applies a value read from the panel and recomputes the visibility flags,
 * and Load and Save round-trip everything through XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HomeAlarm.Data.Elements.Components;
using System.Windows.Forms;

using HomeAlarm.DataTypes;
using System.Xml;
using HomeAlarm.Protocol.Messages;
using Message = HomeAlarm.Protocol.Messages.Message;

using HomeAlarm.Exceptions;
using HomeAlarm.Properties;


namespace HomeAlarm.Data.Elements
{
    internal class PGM : BaseElement
    {

        /// <summary>
        /// OutputType is 1, Zone is 3, and the rest follow as 4, 5 and 6. Each number is sent as
        /// the Parameter of protocol messages, and each name, via ToString, is a Members key and an
        /// XML element name, so renaming a member changes the saved file format.
        /// </summary>
        internal enum ParamIndex
        {
            OutputType = 0x01,
            Zone = 0x03,
            StartTime,
            StopTime,
            Duration
        };

        /// <summary>
        /// Built with parameter index 0 and kept outside Members, so it is saved to XML but never
        /// requested from or written to the panel.
        /// </summary>
        public ASCIIField Name;

        //
        // PGM section
        //
        public PGMOutputType OutputType
        {
            // Each getter here re-adds its default entry if the key is missing, so it never
            // returns null; each setter replaces the stored object, and the replacement's own
            // parameter index is what later messages carry.
            get
            {
                if (!Members.ContainsKey(ParamIndex.OutputType.ToString()))
                    Members.Add(ParamIndex.OutputType.ToString(), new PGMOutputType());

                return (PGMOutputType)Members[ParamIndex.OutputType.ToString()];
            }
            set { Members[ParamIndex.OutputType.ToString()] = value; }
        }

        public UInt8Field Zone
        {
            get
            {
                // The pattern admits one or two digits, so zone text can run from 0 to 99 before
                // UpdatePGM applies its range check.
                if (!Members.ContainsKey(ParamIndex.Zone.ToString()))
                    Members.Add(ParamIndex.Zone.ToString(), new UInt8Field(0, "^[0-9]{1,2}$", (byte)ParamIndex.Zone));

                return (UInt8Field)Members[ParamIndex.Zone.ToString()];
            }
            set { Members[ParamIndex.Zone.ToString()] = value; }
        }

        public Time StartTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.StartTime.ToString()))
                    Members.Add(ParamIndex.StartTime.ToString(), new Time((byte)ParamIndex.StartTime));

                return (Time)Members[ParamIndex.StartTime.ToString()];
            }
            set { Members[ParamIndex.StartTime.ToString()] = value; }
        }

        public Time StopTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.StopTime.ToString()))
                    Members.Add(ParamIndex.StopTime.ToString(), new Time((byte)ParamIndex.StopTime));

                return (Time)Members[ParamIndex.StopTime.ToString()];
            }
            set { Members[ParamIndex.StopTime.ToString()] = value; }
        }

        public UInt16Field Duration
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.Duration.ToString()))
                    Members.Add(ParamIndex.Duration.ToString(), new UInt16Field(0, "^[0-9]*$", (byte)ParamIndex.Duration));

                return (UInt16Field)Members[ParamIndex.Duration.ToString()];
            }
            set { Members[ParamIndex.Duration.ToString()] = value; }
        }
        

        // This constructor is needed for XML loader.
        public PGM()
        {
            // Load sets ID from the ID element, and PGM(ushort) overwrites it after this body
            // runs.
            ID = ushort.MaxValue;
            Name = new ASCIIField("", "^.*$", 0);
            
            // Each field is built with its ParamIndex number, which the message builders read back
            // through ParameterIndex.
            this.Members.Add(ParamIndex.OutputType.ToString(), new PGMOutputType());
            this.Members.Add(ParamIndex.Zone.ToString(), new UInt8Field(0, "^[0-9]{1,2}$", (byte)ParamIndex.Zone));
            this.Members.Add(ParamIndex.StartTime.ToString(), new Time((byte)ParamIndex.StartTime));
            this.Members.Add(ParamIndex.StopTime.ToString(), new Time((byte)ParamIndex.StopTime));
            this.Members.Add(ParamIndex.Duration.ToString(), new UInt16Field(0, "^[0-9]*$", (byte)ParamIndex.Duration));

            Visible = new BoolField(true);
            MarkedToRemove = new BoolField(false);

            // Overrides the values just created, giving Zone 1, OutputType 0, both times 0 and
            // Duration 10.
            SetDefaults();

        }


        /// <summary>
        /// The parameterless constructor runs first, so all members and defaults exist before ID is
        /// set.
        /// </summary>
        public PGM(ushort id)
            : this()
        {
            ID = id;
        }

        public void SetDefaults()
        {
            this.Zone.Value = 1;
            this.OutputType.Value = 0;
            this.StartTime.Value = 0;
            this.StopTime.Value = 0;
            this.Duration.Value = 10;
        }



        /// <summary>
        /// Checks the format of all four numeric inputs before parsing any of them, so malformed
        /// text throws a PGMException while every field still holds its old value. The parse step
        /// then stores start time, stop time and duration in that order, throwing on the first
        /// failure.
        /// </summary>
        public void UpdatePGM(string name, string outputType, string zone, string startTime, string stopTime, string duration, int minZone, int maxZone)
        {
            if (!this.StartTime.ValidateFormat(startTime)) throw new PGMException(Strings.InvalidTimeFormat);
            if (!this.StopTime.ValidateFormat(stopTime)) throw new PGMException(Strings.InvalidTimeFormat);
            if (!this.Duration.ValidateFormat(duration)) throw new PGMException(Strings.InvalidPGMDuration);
            if (!this.Zone.ValidateFormat(zone)) throw new PGMException(Strings.InvalidZone);



            if (!this.StartTime.FromString(startTime)) throw new PGMException(Strings.InvalidTimeFormat);
            if (!this.StopTime.FromString(stopTime)) throw new PGMException(Strings.InvalidTimeFormat);
            if (!this.Duration.FromString(duration)) throw new PGMException(Strings.InvalidPGMDuration);

            // Zone is parsed and then checked against minZone..maxZone inclusive; when it is out
            // of range, the saved old value is put back before throwing. Example: old zone 5,
            // bounds 1 to 32, input "40" passes the pattern and parses, fails the range check, and
            // the zone is 5 again.
            byte oldvalue = this.Zone.Value;
            if (!this.Zone.FromString(zone)) throw new PGMException(Strings.InvalidZone);
                        
            if(this.Zone.Value < minZone || this.Zone.Value > maxZone)
            {
                this.Zone.Value = oldvalue;
                throw new PGMException(Strings.InvalidZone);
            }
            // Name and output type are applied last, only after every numeric input has been
            // accepted.
            this.Name.FromString(name);
            this.OutputType.FromString(outputType);
        }


        /// <summary>
        /// Reads from inside a PGM element up to its end tag and returns the reader positioned on
        /// that end tag.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool exitLoop = false;
            string lastelement = "";

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:    // this is executed when we find the start tag of the XML
                        // Remembers the latest start tag so the following text node can be routed
                        // to that field.
                        lastelement = reader.Name;
                        break;

                    case XmlNodeType.EndElement:
                        exitLoop = (reader.Name == "PGM");
                        // Clearing the name keeps text that follows an end tag from being applied
                        // to the element just closed.
                        lastelement = "";
                        break;

                    case XmlNodeType.Text:  // this is executed when reading the data inside the element
                        // ID and Name are matched before the Members keys, and unknown element
                        // names are ignored; UInt16.Parse throws on an ID that is not a 16-bit
                        // number.
                        if (lastelement == "ID") { this.ID = UInt16.Parse(reader.Value); }
                        else if (lastelement == "Name") { this.Name.FromString(reader.Value); }
                        else if (Members.ContainsKey(lastelement)) { Members[lastelement].FromString(reader.Value); }
                        else if (lastelement == "Visible") { this.Visible.FromString(reader.Value); }
                        else if (lastelement == "MarkedToRemove") { this.MarkedToRemove.FromString(reader.Value); }
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
                if (exitLoop) { break; }
            }
            return reader;
        }

        public XmlWriter Save(XmlWriter writer)
        {
            // Writes exactly the names Load routes: ID, Name, Visible, MarkedToRemove, then one
            // element per Members entry named by its key.
            writer.WriteStartElement("PGM");
            writer.WriteElementString("ID", this.ID.ToString());
            writer.WriteElementString("Name", this.Name.ToString());
            writer.WriteElementString("Visible", this.Visible.ToString());
            writer.WriteElementString("MarkedToRemove", this.MarkedToRemove.ToString());
            
            foreach (KeyValuePair<string, DataType> member in this.Members)
            {
                writer.WriteElementString(member.Key, member.Value.ToString());
            }

            writer.WriteEndElement();

            return writer;
        }
        

        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {

            // The parameter number is cast to ParamIndex and named. An undefined number such as 2
            // names as "2", which matches no key, so that value is dropped.
            if (Members.ContainsKey(((PGM.ParamIndex)msg.Parameter).ToString()))
            {
                Members[((PGM.ParamIndex)msg.Parameter).ToString()].FromArray(msg.ParameterValue.ToArray());
            }

            // Runs for every response, known or not: a nonzero output type makes the PGM visible
            // and clears MarkedToRemove, while output type 0 hides it and marks it for removal.
            this.MarkedToRemove.Value = !(this.Visible.Value = (this.OutputType.Value != 0));

        }

        /// <summary>
        /// Builds a single read request for the output type alone, with section PGM and this ID as
        /// register.
        /// </summary>
        internal Message ReadOutputType()
        {
            return new ParameterReadMessage()
            {
                Section = SectionType.PGM,
                Register = ID,
                Parameter = (byte)PGM.ParamIndex.OutputType
            };
        }


        /// <summary>
        /// One read request per Members entry; Name, Visible and MarkedToRemove are not Members
        /// entries and so are never requested.
        /// </summary>
        internal IEnumerable<Message> ReadParameters()
        {
            List<Message> msgList = new List<Message>();
            ParameterReadMessage msg;

            foreach (DataType member in Members.Values)
            {
                msg = new ParameterReadMessage();
                msg.Section = SectionType.PGM;
                msg.Register = ID;
                msg.Parameter = member.ParameterIndex;
                msgList.Add(msg);
            }

            return msgList;
        }


        /// <summary>
        /// One write message per Members entry, carrying the entry's bytes from ToList unchanged.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> msgList = new List<Message>();
            ParameterWriteMessage msg;
            
            foreach (DataType member in Members.Values)
            {
                msg = new ParameterWriteMessage();
                msg.Section = SectionType.PGM;
                msg.Register = ID;
                msg.Parameter = member.ParameterIndex;
                msg.ParameterValue = member.ToList();

                msgList.Add(msg);
            }

            return msgList;
        }

    }
}
