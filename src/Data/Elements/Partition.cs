/*
 * Holds one partition's settings: eleven panel parameters kept in the inherited Members dictionary
 * under their ParamIndex names, plus a template name that only goes to XML. The same dictionary
 * feeds XML, where each key is an element name, and the panel protocol, where each entry becomes
 * one read or write message with section Partition, this ID as register and the entry's parameter
 * index. For the two entry delays and the exit delay, a one-byte value is translated at the panel
 * boundary: 11 read from the panel is stored as 10, and 10 sent to the panel goes out as 11.
 * Partition 1 is kept enabled on creation and after each known parameter it receives.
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

namespace HomeAlarm.Data.Elements
{
    public class Partition : BaseElement
    {
        /// <summary>
        /// Numbered 1 to 11 in order. Each number is sent as the Parameter of protocol messages,
        /// and each name, via ToString, is a Members key and an XML element name, so renaming a
        /// member changes the saved file format; the delay rewrites test numbers 3, 4 and 5.
        /// </summary>
        internal enum ParamIndex
        {
            Enabled = 0x01,
            ArmModes,
            EntryDelayTime1,
            EntryDelayTime2,
            ExitDelayTime,
            ExitTimeRestartEnabled,
            AutoArmTime,
            AutoRearmTime,
            NoActivityAutoArmTime,
            IntelligentZoneTime,
            BellDings
        }


        /// <summary>
        /// Built with index 0 and kept outside Members, so only XML sees it, under the element name
        /// ModelName.
        /// </summary>
        public ASCIIField TemplateName;

        // Parameters in Partition section

        public BoolField Enabled
        {
            // Like every getter below, this re-adds a default entry if its key is missing, so it
            // never returns null; the setter replaces the stored object, and the new object's own
            // parameter index is what later read and write messages carry.
            get
            {
                if (!Members.ContainsKey(ParamIndex.Enabled.ToString()))
                    Members.Add(ParamIndex.Enabled.ToString(), new BoolField(false, (byte)ParamIndex.Enabled));

                return (BoolField)Members[ParamIndex.Enabled.ToString()];
            }
            set { Members[ParamIndex.Enabled.ToString()] = value; }
            

        }

        
        public PartitionArmModes ArmModes
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.ArmModes.ToString()))
                    Members.Add(ParamIndex.ArmModes.ToString(), new PartitionArmModes());

                return (PartitionArmModes)Members[ParamIndex.ArmModes.ToString()];
            }
            set { Members[ParamIndex.ArmModes.ToString()] = value; }

        }

        public MinMaxByteType EntryDelayTime1
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.EntryDelayTime1.ToString()))
                    Members.Add(ParamIndex.EntryDelayTime1.ToString(), new MinMaxByteType(10, 255, (byte)ParamIndex.EntryDelayTime1));

                return (MinMaxByteType)Members[ParamIndex.EntryDelayTime1.ToString()];
            }
            set { Members[ParamIndex.EntryDelayTime1.ToString()] = value; }
        }

        public MinMaxByteType EntryDelayTime2
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.EntryDelayTime2.ToString()))
                    Members.Add(ParamIndex.EntryDelayTime2.ToString(), new MinMaxByteType(10, 255, (byte)ParamIndex.EntryDelayTime2));

                return (MinMaxByteType)Members[ParamIndex.EntryDelayTime2.ToString()];
            }
            set { Members[ParamIndex.EntryDelayTime2.ToString()] = value; }
        }

        public MinMaxByteType ExitDelayTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.ExitDelayTime.ToString()))
                    Members.Add(ParamIndex.ExitDelayTime.ToString(), new MinMaxByteType(10, 255, (byte)ParamIndex.ExitDelayTime, 60));

                return (MinMaxByteType)Members[ParamIndex.ExitDelayTime.ToString()];
            }
            set { Members[ParamIndex.ExitDelayTime.ToString()] = value; }
        }

        public BoolField ExitTimeRestartEnabled
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.ExitTimeRestartEnabled.ToString()))
                    Members.Add(ParamIndex.ExitTimeRestartEnabled.ToString(), new BoolField(false, (byte)ParamIndex.ExitTimeRestartEnabled));

                return (BoolField)Members[ParamIndex.ExitTimeRestartEnabled.ToString()];
            }
            set { Members[ParamIndex.ExitTimeRestartEnabled.ToString()] = value; }
        }

        public Time AutoArmTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.AutoArmTime.ToString()))
                    Members.Add(ParamIndex.AutoArmTime.ToString(), new Time((byte)ParamIndex.AutoArmTime));

                return (Time)Members[ParamIndex.AutoArmTime.ToString()];
            }
            set { Members[ParamIndex.AutoArmTime.ToString()] = value; }
        }

        public MinMaxByteType AutoRearmTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.AutoRearmTime.ToString()))
                    Members.Add(ParamIndex.AutoRearmTime.ToString(), new MinMaxByteType(1, 255, (byte)ParamIndex.AutoRearmTime, 15));

                return (MinMaxByteType)Members[ParamIndex.AutoRearmTime.ToString()];
            }
            set { Members[ParamIndex.AutoRearmTime.ToString()] = value; }
        }

        public MinMaxByteType NoActivityAutoArmTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.NoActivityAutoArmTime.ToString()))
                    Members.Add(ParamIndex.NoActivityAutoArmTime.ToString(), new MinMaxByteType(30, 180, (byte)ParamIndex.NoActivityAutoArmTime));

                return (MinMaxByteType)Members[ParamIndex.NoActivityAutoArmTime.ToString()];
            }
            set { Members[ParamIndex.NoActivityAutoArmTime.ToString()] = value; }
        }

        public MinMaxByteType IntelligentZoneTime
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.IntelligentZoneTime.ToString()))
                    Members.Add(ParamIndex.IntelligentZoneTime.ToString(), new MinMaxByteType(30, 255, (byte)ParamIndex.IntelligentZoneTime));

                return (MinMaxByteType)Members[ParamIndex.IntelligentZoneTime.ToString()];
            }
            set { Members[ParamIndex.IntelligentZoneTime.ToString()] = value; }
        }

        public PartitionDings BellDings
        {
            get
            {
                if (!Members.ContainsKey(ParamIndex.BellDings.ToString()))
                    Members.Add(ParamIndex.BellDings.ToString(), new PartitionDings((byte)ParamIndex.BellDings));

                return (PartitionDings)Members[ParamIndex.BellDings.ToString()];
            }
            set { Members[ParamIndex.BellDings.ToString()] = value; }
        }



        public Partition()
        {
            // ushort.MaxValue marks a partition that has no real ID yet. Load or the id constructor
            // replaces it.
            ID = ushort.MaxValue;

            // Each field is built with its ParamIndex number, which the message builders read back
            // through ParameterIndex; the property getters above only re-create an entry when its
            // key is missing.
            this.Members.Add(ParamIndex.Enabled.ToString(), new BoolField(false, (byte)ParamIndex.Enabled));
            this.Members.Add(ParamIndex.ArmModes.ToString(), new PartitionArmModes());
            this.Members.Add(ParamIndex.EntryDelayTime1.ToString(), new MinMaxByteType(10, 255, (byte)ParamIndex.EntryDelayTime1, 30));
            this.Members.Add(ParamIndex.EntryDelayTime2.ToString(), new MinMaxByteType(10, 255, (byte)ParamIndex.EntryDelayTime2, 30));
            this.Members.Add(ParamIndex.ExitDelayTime.ToString(), new MinMaxByteType(10, 255, (byte)ParamIndex.ExitDelayTime, 60));
            this.Members.Add(ParamIndex.ExitTimeRestartEnabled.ToString(), new BoolField(false, (byte)ParamIndex.ExitTimeRestartEnabled));
            this.Members.Add(ParamIndex.AutoArmTime.ToString(), new Time((byte)ParamIndex.AutoArmTime));
            this.Members.Add(ParamIndex.AutoRearmTime.ToString(), new MinMaxByteType(1, 255, (byte)ParamIndex.AutoRearmTime, 15));
            this.Members.Add(ParamIndex.NoActivityAutoArmTime.ToString(), new MinMaxByteType(30, 180, (byte)ParamIndex.NoActivityAutoArmTime));
            this.Members.Add(ParamIndex.IntelligentZoneTime.ToString(), new MinMaxByteType(30, 255, (byte)ParamIndex.IntelligentZoneTime));
            this.Members.Add(ParamIndex.BellDings.ToString(), new PartitionDings((byte)ParamIndex.BellDings));

            TemplateName = new ASCIIField("", "^.*$", 0);
        }

        /// <summary>
        /// The parameterless constructor runs first, so every entry exists before ID is set; only
        /// partition 1 starts enabled, and any other ID keeps Enabled false.
        /// </summary>
        public Partition(ushort id)
            : this()
        {
            ID = id;


            // Just for MVP1
            if (id == 1) { Enabled.Value = true; }

        }

        /// <summary>
        /// Copies through Update, which skips Enabled, ID and TemplateName, so the copy keeps ID
        /// ushort.MaxValue, Enabled false and an empty template name.
        /// </summary>
        public Partition(Partition part)
            : this()
        {
            this.Update(part);
        }
        

        /// <summary>
        /// element must be a Partition: the as cast yields null for anything else, and the first
        /// read then throws a NullReferenceException. Only the ten values from ArmModes to
        /// BellDings are copied, into this object's existing fields rather than by replacing them;
        /// Enabled, ID and TemplateName keep their own values.
        /// </summary>
        public override void Update(BaseElement element)
        {
            Partition part = element as Partition;

            ArmModes.Value = part.ArmModes.Value;
            EntryDelayTime1.Value = part.EntryDelayTime1.Value;
            EntryDelayTime2.Value = part.EntryDelayTime2.Value;
            ExitDelayTime.Value = part.ExitDelayTime.Value;
            ExitTimeRestartEnabled.Value = part.ExitTimeRestartEnabled.Value;
            AutoArmTime.Value = part.AutoArmTime.Value;
            AutoRearmTime.Value = part.AutoRearmTime.Value;
            NoActivityAutoArmTime.Value = part.NoActivityAutoArmTime.Value;
            IntelligentZoneTime.Value = part.IntelligentZoneTime.Value;
            BellDings.Value = part.BellDings.Value;
        }


        /// <summary>
        /// Reads from inside a Partition element up to its end tag, assigning each text node to the
        /// element named by the latest non-empty start tag, and returns the reader positioned on
        /// that end tag so the caller can continue.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool exitLoop = false;
            string element = "";

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:    // this is executed when we find the start tag of the XML
                        // An empty start tag such as <ModelName/> produces no text node, so the
                        // remembered name is left as it was rather than pointing at an element
                        // with nothing to read.
                        if (!reader.IsEmptyElement)
                        {
                            element = reader.Name;
                        }

                        break;

                    case XmlNodeType.EndElement:
                        exitLoop = (reader.Name == "Partition");
                        // Clearing the name stops text after an end tag from being assigned to the
                        // element just closed; only the Partition end tag ends the loop.
                        element = "";
                        break;

                    case XmlNodeType.Text:  // this is executed when reading the data inside the element
                        // ID is tried first, then any Members key, then ModelName, and other names
                        // are ignored. A parameter's text reaches its field through that field's
                        // own FromString, and UInt16.Parse throws on an ID that is not a 16-bit
                        // number.
                        if (element == "ID") { ID = UInt16.Parse(reader.Value); }
                        else if (Members.ContainsKey(element)) { Members[element].FromString(reader.Value); }
                        else if (element == "ModelName") { TemplateName.FromString(reader.Value); }
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
                if (exitLoop) { break; }
            }
            return reader;
        }


        /// <summary>
        /// Writes ID and ModelName first, then one element per Members entry named by its key,
        /// which are exactly the names Load routes, so a saved partition loads back with the same
        /// values; Enabled is a Members entry and is saved with the rest.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("Partition");
            writer.WriteElementString("ID", ID.ToString());
            writer.WriteElementString("ModelName", TemplateName.ToString());

            foreach (KeyValuePair<string, DataType> member in Members)
            {
                writer.WriteElementString(member.Key, member.Value.ToString());
            }

            writer.WriteEndElement();

            return writer;
        }
        

        /// <summary>
        /// Rewrites the incoming message in place before its value is stored. For parameters 3, 4
        /// and 5, when the value is exactly one byte and that byte is 11, it becomes 10. Example: a
        /// read response for ExitDelayTime carrying one byte 11 is stored as 10, while one byte 12
        /// or a two-byte value passes untouched; every other parameter is left alone.
        /// </summary>
        private void WorkAroundDownloadParameterIfNecessary(ParameterReadResponseMessage param)
        {
            if (param.Parameter == (byte)ParamIndex.EntryDelayTime1 || param.Parameter == (byte)ParamIndex.EntryDelayTime2 || param.Parameter == (byte)ParamIndex.ExitDelayTime)      // entry delay and exit delay
            {
                if (param.ParameterLength == 1)
                {
                    if (param.ParameterValue[0] == 11)
                    {
                        param.ParameterValue[0] = 10;
                        param.ParameterLength = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores parameter numbers without a Members entry: the number is cast to ParamIndex and
        /// named, and an undefined one such as 12 names as "12", which matches no key. For a known
        /// parameter, the delay rewrite runs first and the bytes then go to the field's FromArray.
        /// Afterwards partition 1 is forced back to enabled, so a response setting Enabled to false
        /// for ID 1 is stored and at once overwritten with true.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage param)
        {

            if (Members.ContainsKey(((ParamIndex)param.Parameter).ToString()))
            {
                WorkAroundDownloadParameterIfNecessary(param);

                Members[((ParamIndex)param.Parameter).ToString()].FromArray(param.ParameterValue.ToArray());

                // Just for MVP1
                if (ID == 1 && !Enabled.Value) Enabled.Value = true;

            }

        }
        
        /// <summary>
        /// The mirror of the download rewrite: for parameters 3, 4 and 5 with a one-byte value of
        /// 10, the outgoing byte becomes 11, so a delay of 10 that is sent and read back arrives as
        /// 10 again. Other values and parameters are sent unchanged.
        /// </summary>
        private void WorkAroundUploadParameterIfNecessary(ParameterWriteMessage param)
        {


            if (param.Parameter == (byte)ParamIndex.EntryDelayTime1 || param.Parameter == (byte)ParamIndex.EntryDelayTime2 || param.Parameter == (byte)ParamIndex.ExitDelayTime)      // entry delay and exit delay
            {
                if (param.ParameterLength == 1)
                {
                    if (param.ParameterValue[0] == 10)
                    {
                        param.ParameterValue[0] = 11;
                        param.ParameterLength = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one write message per Members entry with section Partition, this ID as register,
        /// the entry's parameter index and its bytes from ToList; TemplateName is not a Members
        /// entry and is never sent.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> msgList = new List<Message>();
            ParameterWriteMessage msg;

            foreach (DataType member in Members.Values)
            {
                msg = new ParameterWriteMessage();
                msg.Section = SectionType.Partition;
                msg.Register = ID;
                msg.Parameter = member.ParameterIndex;
                msg.ParameterValue = member.ToList();

                // The rewrite acts on the message's own list after ToList produced it, so the
                // stored field keeps 10 while only the outgoing message carries 11.
                WorkAroundUploadParameterIfNecessary(msg);

                msgList.Add(msg);
            }

            return msgList;
        }


        /// <summary>
        /// Builds one read request per Members entry with section Partition and this ID as
        /// register, with no value attached; the 11-to-10 rewrite is applied by
        /// HandleParameterChange, which takes a read response.
        /// </summary>
        public List<Message> ReadParameters()
        {
            List<Message> msgList = new List<Message>();
            ParameterReadMessage msg;

            foreach (DataType member in Members.Values)
            {
                msg = new ParameterReadMessage();
                msg.Section = SectionType.Partition;
                msg.Register = ID;
                msg.Parameter = member.ParameterIndex;
                msgList.Add(msg);
            }

            return msgList;
        }
    }
}
