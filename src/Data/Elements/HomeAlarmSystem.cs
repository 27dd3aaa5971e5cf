/*
 * Keeps a panel's complete configuration in one object: a general configuration plus managers for
 * users, zones, partitions, PGMs, keyboards and events, saved and loaded as a single System XML
 * element. Save writes the general configuration and then each manager in a fixed order. Load
 * walks the reader and hands each non-empty child element, picked by name, to the matching
 * manager's Load, then continues with the reader that call returns until the System end tag. The
 * users manager takes its password length from the general configuration at that moment, so the
 * general configuration must come earlier in the stream. Partition1 and Partition2 create their
 * partitions on first access.
 */
using System;
using HomeAlarm.Protocol;
using HomeAlarm.Data.Managers;


using System.Xml;
using System.Windows.Forms;

namespace HomeAlarm.Data.Elements
{
    internal class HomeAlarmSystem
    {
        /// <summary>
        /// Created in the constructor and filled in place by Load; the Users branch of Load reads
        /// its password length from this instance.
        /// </summary>
        private GeneralConfiguration generalConfig;

        /// <summary>
        /// The manager fields are created once in the constructor and never reassigned in this
        /// class, so the properties hand out the same instances that Load fills and Save writes.
        /// </summary>
        private Managers.Users users;
        private Managers.Zones zones;
        /// <summary>
        /// Partitions has no plain property; callers reach it through Partition1 and Partition2.
        /// </summary>
        private Managers.Partitions partitions;
        private Managers.PGMs pgms;
        private Managers.Keyboards keyboards;
        private Managers.Events events;

        

        public Managers.Users Users
        {
            get
            {
                return this.users;
            }
        }

        public Managers.Zones Zones
        {
            get
            {
                return this.zones;
            }
        }
        
        public Managers.PGMs PGMs
        {
            get
            {
                return this.pgms;
            }
        }
        public Managers.Keyboards Keyboards
        {
            get
            {
                return this.keyboards;
            }
        }
        public Managers.Events Events
        {
            get
            {
                return this.events;
            }
        }


        /// <summary>
        /// Looks up partition ID 1 and, when the manager has none, creates one and adds it. Even
        /// reading this property can therefore add an element that Save later writes. A new
        /// Partition(1) starts enabled.
        /// </summary>
        public Partition Partition1
        {
            get
            {
                Partition p1 = (Partition)this.partitions.GetElementByID(1);

                if (p1 == null)
                {
                    p1 = new Partition(1);
                    this.partitions.AddElement(p1);
                }
                return p1;
                      
            }
        }
        /// <summary>
        /// Same lookup-or-create as Partition1 but for ID 2; a new Partition(2) keeps Enabled
        /// false.
        /// </summary>
        public Partition Partition2
        {
            get
            {
                Partition p2 = (Partition)this.partitions.GetElementByID(2);

                if (p2 == null)
                {
                    p2 = new Partition(2);
                    this.partitions.AddElement(p2);
                }
                return p2;
                      
            }
        }


        public GeneralConfiguration GeneralConfig
        {
            get
            {
                // Falls back to a fresh default instance when the field is null.
                if (this.generalConfig == null) this.generalConfig = new GeneralConfiguration();

                return this.generalConfig;
            }
        }

        
        public HomeAlarmSystem()
        {
            this.generalConfig = new GeneralConfiguration();

            this.users = new HomeAlarm.Data.Managers.Users();
            this.zones = new HomeAlarm.Data.Managers.Zones();
            this.partitions = new HomeAlarm.Data.Managers.Partitions();
            this.pgms = new HomeAlarm.Data.Managers.PGMs();
            this.keyboards = new HomeAlarm.Data.Managers.Keyboards();
            this.events = new Managers.Events();
        }



        /// <summary>
        /// Reads from the current position through the System end tag and returns the reader
        /// positioned on that end tag, so the caller continues after the whole System element.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool exitLoop = false;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:    // this is executed when we find the start tag of the XML
                        // Empty elements such as <Zones/> are skipped, so the matching manager
                        // keeps whatever it already holds.
                        if (!reader.IsEmptyElement)
                        {
                            if (reader.Name == "Users")
                            {
                                // The general configuration is saved first, so its password
                                // length is known before the users load.
                                this.users.PasswordLength = this.generalConfig.PasswordLength.Value;

                                reader = this.users.Load(reader);

                            }
                            else if (reader.Name == "Zones")
                            {

                                reader = this.zones.Load(reader);
                                
                            }
                            else if (reader.Name == "PGMs")
                            {

                                reader = this.pgms.Load(reader);
                                
                            }
                            else if (reader.Name == "Partitions")
                            {

                                reader = this.partitions.Load(reader);
                                
                            }
                            else if (reader.Name == "GeneralConfiguration")
                            {
                                
                                reader = generalConfig.Load(reader);
                                
                            }
                            else if (reader.Name == "Keyboards")
                            {
                                
                                reader = keyboards.Load(reader);
                                
                            }
                            else if (reader.Name == "Events")
                            {
                                
                                reader = events.Load(reader);
                                
                            }
                        }
                        break;

                    case XmlNodeType.EndElement:
                        // Only the System end tag stops the loop; end tags of children or of
                        // unrecognized elements are passed over.
                        exitLoop = (reader.Name == "System");
                        break;

                    case XmlNodeType.Text:  // this is executed when reading the data inside the element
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
            // Children are written in this order, which is the order Load meets them;
            // GeneralConfiguration goes first for the reason given in Load.
            writer.WriteStartElement("System");

            writer = this.generalConfig.Save(writer);
            writer = this.users.Save(writer);
            writer = this.zones.Save(writer);
            writer = this.partitions.Save(writer);
            writer = this.pgms.Save(writer);
            writer = this.keyboards.Save(writer);
            writer = this.events.Save(writer);

            writer.WriteEndElement();

            return writer;
        }
    }
}
