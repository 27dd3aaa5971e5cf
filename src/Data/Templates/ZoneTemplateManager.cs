/*
 * Keeps the zone templates in the base manager's element list, loads them from and saves them to
 * an encrypted XML file in the configuration folder, and keeps template names unique. Load
 * decrypts the file with RijndaelSimple, hands each Zone element to a new Zone to read, and adds
 * it. Save writes every element under one root element, encrypts the text and replaces the file,
 * keeping a backup while it does so. Edits from a ZoneTemplateTable reach UpdateZone through
 * table_DataChanged. UpdateZone adds the zone, updates it, or raises NameAlreadyExists when
 * another template already has the name.
 */
namespace HomeAlarm.Data.Templates
{
    using System.Text;
    using System.Xml;
    using System.IO;
    using HomeAlarm.Data.Elements;
    using HomeAlarm.Data.Managers;
    using HomeAlarm.Utils;
    using HomeAlarm.UI.Controls;
    using HomeAlarm.UI.Controls.Templates.Zone;

    public class ZoneTemplateManager : BaseDataManager
    {
        /// <summary>
        /// Delegate para o nome do Modelo de Zona nao poder ser alterado
        /// </summary>
        public delegate void ushortDelegate(ushort val);

        /// <summary>
        /// Evento de nome nao pode ser alterado
        /// </summary>
        public event ushortDelegate NameAlreadyExists;

        /// <summary>
        /// Returns false only when the file is missing. Once the file exists it returns true even
        /// if decryption or parsing throws; the exception is swallowed and any zones read before it
        /// stay added.
        /// </summary>
        public bool Load()
        {
            string file = Constants.configPath + "zonem.zallelor";
            
            if (!File.Exists(file))
                return false;

            try
            {
                XmlReader reader = null;
                // Le arquivo encriptado
                string output = RijndaelSimple.Decrypt(File.ReadAllText(file), "PASSPHRASE_HERE", "SALT_HERE", 2, "INIT_VECTOR_0001", 128);
                StringReader buffer = new StringReader(output);
                reader = XmlReader.Create(buffer);


                // A new Zone is created after each one is added, so every stored element is its
                // own object.
                Zone zone = new Zone();

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // A self-closing element has no content to read, so an empty Zone
                            // element is skipped rather than loaded.
                            if (reader.IsEmptyElement)
                                break;

                            if (reader.Name == "Zone")
                            {
                                // Zone.Load returns the reader to go on with, and the loop keeps
                                // reading from whatever reader it returns.
                                reader = zone.Load(reader);
                                AddElement(zone);
                                zone = new Zone();
                            }
                            break;
                    }
                }
                reader.Close();
            }
            catch
            {
            }
            return true;
        }


        /// <summary>
        /// Always returns true; exceptions from writing, copying or deleting files are not caught
        /// here.
        /// </summary>
        public bool Save() {
            StringBuilder buffer = new StringBuilder();

            XmlWriter writer = XmlWriter.Create(buffer);

            writer.WriteStartDocument();

            writer.WriteStartElement("ZoneModelManager");

            foreach (Zone zone in Elements)
                writer = zone.Save(writer);

            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();

            string file = Constants.configPath + "zonem.zallelor";
            string backup = string.Format("{0}\\backup_zone.zallelor", Constants.configPath);

            // The current file is copied to the backup before deletion, so a crash between
            // deleting and writing leaves a copy on disk; a backup left by such a crash is
            // overwritten.
            if (File.Exists(file))
            {
                File.Copy(file, backup, true);
                File.Delete(file);
            }

            // The file was deleted above, or never existed, so appending creates it with only the
            // new encrypted text.
            File.AppendAllText(file, RijndaelSimple.Encrypt(buffer.ToString(), "PASSPHRASE_HERE", "SALT_HERE", 2, "INIT_VECTOR_0001", 128));

            // The backup is removed only after the new file is written; if the write throws, the
            // backup stays on disk.
            if (File.Exists(backup))
                File.Delete(backup);

            return true;
        }

        /// <summary>
        /// Adiciona um novo Modelo de Zona
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        public bool AddZone(Zone zone)
        {
            // The ID is assigned before the name check. A taken name gets " - n" added to the
            // original name, with n starting at 1, so a name already used with suffix 1 becomes
            // "Sala - 2", not "Sala - 1 - 1". Always returns true.
            int i = 1;
            string originalname = zone.Name.Value;

            zone.ID = GetNextAvailableID();

            while (GetElementByName(zone.Name.Value) != null)
            {
                zone.Name.Value = originalname + " - " + i.ToString();
                i++;
            }

            AddElement(zone);

            return true;
        }

        /// <summary>
        /// Atualiza um modelo de zona existente
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        public void UpdateZone(Zone zone)
        {
            // An ID not yet in the list is handled as a new template, and AddZone then overwrites
            // the zone's ID with the next free one.
            Zone templateZone = (Zone)GetElementByID(zone.ID);

            if (templateZone == null)
            {
                AddZone(zone);
                return;
            }

            // Checks the name only after the ID is found, so renaming to a name held by a
            // different template raises the event with the incoming zone's ID and stores nothing.
            templateZone = GetElementByName(zone.Name.Value);

            if (templateZone != null && templateZone.ID != zone.ID)
            {
                OnNameExists(zone.ID);
                return;
            }

            UpdateElement(zone);

            return;
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public void OnNameExists(ushort val)
        {
            if (NameAlreadyExists != null)
            {
                NameAlreadyExists(val);
            }
        }

        /// <summary>
        /// Returns the first element whose name is exactly equal, case-sensitive, or null. Every
        /// element is cast to Zone, so an element of another type throws InvalidCastException.
        /// </summary>
        public Zone GetElementByName(string name)
        {
            int index = -1;

            for (int i = 0; i < Elements.Count; i++)
            {
                if (name == ((Zone)Elements[i]).Name.Value)
                {
                    index = i;
                    break;
                }
            }

            if (index > -1)
                return ((Zone)Elements[index]);
            else
                return null;
        }

        /// <summary>
        /// Only ZoneTemplateTable edits are handled, and a null zone from GetZoneData is ignored.
        /// </summary>
        public override void table_DataChanged(CTableLayout table, int id)
        {
            if (table is ZoneTemplateTable)
            {
                Zone zone = ((ZoneTemplateTable)table).GetZoneData(id);

                if (zone != null)
                    UpdateZone(zone);
            }
        }

        public ZoneTemplateManager() : base()
        {
        }

    }
}
