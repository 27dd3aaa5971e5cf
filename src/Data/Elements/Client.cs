/*
 * Holds one alarm client's record: customer details in a ClientInformation and the panel
 * configuration in a HomeAlarmSystem. Every constructor chains to the parameterless one, which
 * creates both. Load reads an XML file, decrypting it unless told otherwise, and hands the System
 * and ClientInformation subtrees to those objects. Save writes the same shape back, encrypted, to
 * a timestamped backup and copies that backup over the client file. The message builders gather
 * protocol messages from each configuration section, and HandleParameterChange routes a read
 * response back to the section that owns it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using HomeAlarm.Data.Managers;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Protocol;
using HomeAlarm.Utils;
using HomeAlarm.Data.Elements.Components;

namespace HomeAlarm.Data.Elements
{
    public class Client : BaseElement
    {
        /// <summary>
        /// Owns every configuration section: users, zones, PGMs, events, keyboards, both partitions
        /// and the general settings. The properties below only forward to it.
        /// </summary>
        private HomeAlarmSystem system;
        /// <summary>
        /// Backs every string property of the Client region; each getter and setter converts
        /// through the matching field's ToString and FromString.
        /// </summary>
        private ClientInformation clientInfo;
        #region Client

        public string Name
        {
            get { return clientInfo.Name.ToString(); }
            set { clientInfo.Name.FromString(value); }
        }

        public string CPF
        {
            get { return clientInfo.CPF.ToString(); }
            set { clientInfo.CPF.FromString(value); }
        }

        public bool IsCPF
        {
            get { return clientInfo.IsCPF; }
            set { clientInfo.IsCPF = value; }
        }

        public string Phone
        {
            get { return clientInfo.Phone.ToString(); }
            set { clientInfo.Phone.FromString(value); }
        }

        public string Address
        {
            get { return clientInfo.Address.ToString(); }
            set { clientInfo.Address.FromString(value); }
        }

        public string Number
        {
            get { return clientInfo.Number.ToString(); }
            set { clientInfo.Number.FromString(value); }
        }

        public string AddressCompl
        {
            get { return clientInfo.AddressCompl.ToString(); }
            set { clientInfo.AddressCompl.FromString(value); }
        }

        public string PhoneDDD
        {
            get { return clientInfo.PhoneDDD.ToString(); }
            set { clientInfo.PhoneDDD.FromString(value); }
        }

        public string Cell
        {
            get { return clientInfo.Cell.ToString(); }
            set { clientInfo.Cell.FromString(value); }
        }

        public string CellDDD
        {
            get { return clientInfo.CellDDD.ToString(); }
            set { clientInfo.CellDDD.FromString(value); }
        }

        public string CEP
        {
            get { return clientInfo.CEP.ToString(); }
            set { clientInfo.CEP.FromString(value); }
        }

        public string City
        {
            get { return clientInfo.City.ToString(); }
            set { clientInfo.City.FromString(value); }
        }

        public string State
        {
            get { return clientInfo.State.ToString(); }
            set { clientInfo.State.FromString(value); }
        }

        public string InstallDate
        {
            get { return clientInfo.InstallDate.ToString(); }
            set { clientInfo.InstallDate.FromString(value); }
        }

        public string EMail
        {
            get { return clientInfo.EMail.ToString(); }
            set { clientInfo.EMail.FromString(value); }
        }

        public string Version
        {
            get { return clientInfo.Version.ToString(); }
            // Only this setter forwards the version to Zones.SetVersion. Load fills clientInfo
            // through clientInfo.Load and does not pass through here.
            set { clientInfo.Version.FromString(value); Zones.SetVersion(value); }
        }

        /// <summary>
        /// These return the system's own objects, so changes made through them are written out with
        /// the system on the next Save.
        /// </summary>
        public Users Users { get { return system.Users; } }
        public Zones Zones { get { return system.Zones; } }
        public PGMs PGMs { get { return system.PGMs; } }
        public Events Events { get { return system.Events; } }
        public Keyboards Keyboards { get { return system.Keyboards; } }
        public Partition Partition1 { get { return system.Partition1; } }
        public Partition Partition2 { get { return system.Partition2; } }
        public GeneralConfiguration GeneralConfig { get { return system.GeneralConfig; } }

        #endregion

        /// <summary>
        /// Path of the last file loaded or saved. Load sets it before checking that the file
        /// exists, Save rebuilds it from ID, and Dispose deletes whatever it names.
        /// </summary>
        public string clientFilePath;

        /// <summary>
        /// Tries the file as encrypted first; if that throws and import is true, it reads the file
        /// again as plain XML. A failure in the second attempt is swallowed, leaving the defaults
        /// plus whatever the first attempt had already loaded.
        /// </summary>
        public Client(string clientpath, bool import)
            : this()
        {
            try
            {
                Load(clientpath, true);
            }
            catch
            {
                try
                {
                    if (import)
                        Load(clientpath, false);
                }
                catch
                { }
            }
        }
        public Client()
        {
            clientInfo = new ClientInformation();
            system = new HomeAlarmSystem();
        }
        /// <summary>
        /// Sets only the ID; nothing is read until Load() builds the file path from it.
        /// </summary>
        public Client(UInt16 ID)
            : this()
        {
            this.ID = ID;
        }
        
        /// <summary>
        /// Copies only the customer fields from another Client; the cast throws if element is not a
        /// Client. ID and system configuration are not copied. The change notification is raised
        /// and then Save runs, so each Update rewrites the file and adds a backup.
        /// </summary>
        public override void Update(BaseElement element)
        {
            Client client = (Client)element;
            Name = client.Name;
            CPF = client.CPF;
            IsCPF = client.IsCPF;
            Phone = client.Phone;
            Address = client.Address;
            Number = client.Number;
            AddressCompl = client.AddressCompl;
            PhoneDDD = client.PhoneDDD;
            Cell = client.Cell;
            CellDDD = client.CellDDD;
            CEP = client.CEP;
            City = client.City;
            State = client.State;
            InstallDate = client.InstallDate;
            EMail = client.EMail;
            Version = client.Version;

            OnElementChanged();
            Save();
        }
        public bool Load()
        {
            // Reads the default encrypted file named after the ID; with ID 12 that is
            // clientsPath\12.pst.
            return Load(String.Format("{0}\\{1}.pst", Constants.clientsPath, ID), true);
        }
        public bool Load(string path, bool crypto)
        {
            this.clientFilePath = path;
            // A missing file is not an error: the client keeps its current values and Load still
            // returns true.
            if (!File.Exists(clientFilePath))
                return true;

            // Decrypts with the same fixed parameters that Save encrypts with; with crypto false
            // the text is taken as plain XML.
            string filestring = crypto ? RijndaelSimple.Decrypt(File.ReadAllText(clientFilePath), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 128) : File.ReadAllText(clientFilePath);
            StringReader stringreader = new StringReader(filestring);
            string attNode = "";
            XmlReader xmlreader = XmlReader.Create(stringreader);
            while (xmlreader.Read())
            {
                switch (xmlreader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (!xmlreader.IsEmptyElement)
                        {
                            // The sub-loaders return the reader they advanced, and it replaces the
                            // local one. The second name check therefore looks at wherever the
                            // first loader stopped.
                            if (xmlreader.Name == "System")
                                xmlreader = system.Load(xmlreader);
                            if (xmlreader.Name == "ClientInformation")
                                xmlreader = clientInfo.Load(xmlreader);
                            // Remembers the open element so the Text node that follows can be
                            // matched; only text inside ID is used.
                            attNode = xmlreader.Name;
                        }
                        break;
                    case XmlNodeType.EndElement: attNode = ""; break;
                    // UInt16.Parse throws on text that is not a whole number from 0 to 65535, and
                    // that exception leaves Load.
                    case XmlNodeType.Text: if (attNode == "ID") ID = UInt16.Parse(xmlreader.Value); break;
                    case XmlNodeType.Attribute: break;
                }
            }
            xmlreader.Close();

            return true;
        }
        /// <summary>
        /// Builds the XML in memory, encrypts it, writes it as a backup, copies that backup over
        /// the client file, then prunes old backups. It returns true whenever it finishes; IO
        /// failures surface as exceptions.
        /// </summary>
        public bool Save()
        {
            StringBuilder builder = new StringBuilder();
            XmlWriter xmlwriter = XmlWriter.Create(builder);
            xmlwriter.WriteStartDocument();
            xmlwriter.WriteStartElement("Client");
            xmlwriter.WriteElementString("ID", ID.ToString());
            xmlwriter = clientInfo.Save(xmlwriter);
            // Load picks subtrees by element name, so the order in which clientInfo and system are
            // written does not matter for reading back.
            xmlwriter = system.Save(xmlwriter);
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndDocument();
            xmlwriter.Close();

            // The target is rebuilt from ID, so a client loaded from any other path, such as an
            // import, is saved into clientsPath.
            clientFilePath = String.Format("{0}\\{1}.pst", Constants.clientsPath, ID);

            if (!Directory.Exists(Constants.clientsPath + "\\backup"))
            {
                Directory.CreateDirectory(Constants.clientsPath + "\\backup");
            }

            // The backup name carries the time to the minute on a 24-hour clock, so two saves in
            // the same minute overwrite one backup.
            string backupPath = string.Format("{0}\\backup\\{1}_{2}.pst", Constants.clientsPath, ID, DateTime.Now.ToString("HH-mm-dd-MM-yy"));
            // Without this delete, AppendAllText would add to a backup already written in the same
            // minute instead of replacing it.
            if (File.Exists(backupPath))
                File.Delete(backupPath);

            File.AppendAllText(backupPath, RijndaelSimple.Encrypt(builder.ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 128));

            if (File.Exists(clientFilePath))
                File.Delete(clientFilePath);

            File.Copy(backupPath, clientFilePath);

            List<string> olds = new List<string>();
            foreach (string filepath in Directory.GetFiles(string.Format("{0}\\backup\\", Constants.clientsPath)))
            {
                // Days counts whole days, so a backup is removed only once it is at least eight
                // days old; a file 7 days 23 hours old gives Days 7 and is kept.
                if (DateTime.UtcNow.Subtract(File.GetCreationTimeUtc(filepath)).Days > 7)
                {
                    olds.Add(filepath);
                }
            }

            foreach (string filepath in olds)
            {
                if (File.Exists(filepath))
                    File.Delete(filepath);
            }

            return true;
        }

        /// <summary>
        /// Deletes the client's stored file from disk; files in the backup folder are left in
        /// place.
        /// </summary>
        public override void Dispose()
        {
            if (File.Exists(clientFilePath))
            {
                File.Delete(clientFilePath);
            }
        }

        /// <summary>
        /// General and Phone responses both go to the general configuration. For Partition,
        /// Register 1 or 2 picks the partition and other values are ignored. Other sections are
        /// dropped.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            switch (msg.Section)
            {
                case SectionType.General:
                case SectionType.Phone: GeneralConfig.HandleParameterChange(msg); break;
                case SectionType.Partition:
                    {
                        if (msg.Register == 1) Partition1.HandleParameterChange(msg);
                        else if (msg.Register == 2) Partition2.HandleParameterChange(msg);
                    } break;
                case SectionType.PGM: PGMs.HandleParameterChange(msg); break;
                case SectionType.User: Users.HandleParameterChange(msg); break;
                case SectionType.Zone: Zones.HandleParameterChange(msg); break;
                case SectionType.Keyboard: Keyboards.HandleParameterChange(msg); break;
                case SectionType.Event: Events.HandleParameterChange(msg); break;
                default: break;
            }
        }

        /// <summary>
        /// Collects the write messages of every section in this order and returns them in that
        /// order.
        /// </summary>
        internal List<Message> WriteParameters()
        {
            List<Message> messages = new List<Message>();
            messages.AddRange(GeneralConfig.WriteParameters());
            messages.AddRange(Partition1.WriteParameters());
            messages.AddRange(Partition2.WriteParameters());
            messages.AddRange(Zones.WriteParameters());
            messages.AddRange(Users.WriteParameters());
            messages.AddRange(PGMs.WriteParameters());
            messages.AddRange(Keyboards.WriteParameters());
            messages.AddRange(Events.WriteParameters());

            return messages;
        }
        internal List<Message> FindUserZonePGMKeyboards()
        {
            List<Message> messages = new List<Message>();
            messages.AddRange(Users.Find());
            messages.AddRange(Zones.Find());
            messages.AddRange(PGMs.Find());
            messages.AddRange(Keyboards.Find());
            return messages;
        }
        /// <summary>
        /// Covers the same sections as WriteParameters, but the partitions come before the general
        /// settings.
        /// </summary>
        internal List<Message> ReadParameters()
        {
            List<Message> messages = new List<Message>();
            messages.AddRange(Partition1.ReadParameters());
            messages.AddRange(Partition2.ReadParameters());
            messages.AddRange(GeneralConfig.ReadParameters());
            messages.AddRange(Users.ReadParameters());
            messages.AddRange(Zones.ReadParameters());
            messages.AddRange(PGMs.ReadParameters());
            messages.AddRange(Keyboards.ReadParameters());
            messages.AddRange(Events.ReadParameters());

            return messages;
        }

        /// <summary>
        /// Four messages in a fixed order: ping, enter test mode, read firmware version, exit test
        /// mode, so the version read falls inside test mode.
        /// </summary>
        internal List<Message> HM2xxSoftwareVersion()
        {
            return new List<Message>()
            {
                new TestCommandMessage(TestCommandMessage.CommandMode.Ping),
                new TestCommandMessage(TestCommandMessage.CommandMode.EnterTestMode),
                new TestCommandMessage(TestCommandMessage.CommandMode.ReadFwVersion),
                new TestCommandMessage(TestCommandMessage.CommandMode.ExitTestMode)
            };
        }
    }
}
