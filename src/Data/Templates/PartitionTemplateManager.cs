/*
 * Stores named partition templates in an encrypted file under the config path, independent of the
 * panel. Load decrypts that file and adds every "Partition" element found in it. Save serializes
 * all elements in memory, then replaces the file through a temporary backup. AddPartition makes
 * names unique by suffixing, whereas UpdatePartition refuses a clash. A refusal raises
 * NameAlreadyExists with the rejected ID and returns false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using HomeAlarm.Utils;
using System.Threading;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;

namespace HomeAlarm.Data.Templates
{
    public class PartitionTemplateManager : BaseDataManager
    {
        /// <summary>
        /// Save and Load pass these five values unchanged to RijndaelSimple, so a file can be read
        /// back only with the values it was written with.
        /// </summary>
        private const string passPhrase = "PASS_PHRASE_PLACEHOLDER";
        private const string saltValue = "SALT_VALUE_PLACEHOLDER";
        private const int passwordIterations = 2;
        private const string initVector = "IV_PLACEHOLDER16";
        private const int keySize = 128;

        #region | LOAD / SAVE |

        #region -> Load methods

        /// <summary>
        /// Returns false when the file is missing, and true after parsing it. Elements is not
        /// cleared first, so loaded templates are added to any already held.
        /// </summary>
        public bool Load()
        {
            string file = Constants.configPath + "partitionm.pst";
            if (!File.Exists(file))
            {
                return false;
            }
            else
            {
                string data = RijndaelSimple.Decrypt(File.ReadAllText(file), passPhrase, saltValue, passwordIterations, initVector, keySize);
                StringReader r = new StringReader(data);

                XmlReader xmlReader = XmlReader.Create(r);

                Partition p = new Partition();
                // Unlike the panel managers, there is no stop tag; the whole document is read and
                // "Partition" elements at any depth are loaded.
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if(!xmlReader.IsEmptyElement)
							if (xmlReader.Name == "Partition")
							{
								xmlReader = p.Load(xmlReader);
								AddElement(p);
								p = new Partition();
							}

                            break;
                    }
                }

                xmlReader.Close();

                return true;
            }
        }


        #endregion

        #region -> Save methods

        /// <summary>
        /// The XML is built fully in memory before the file is touched. If encryption or writing
        /// throws, the backup copy of the previous file is left in place. Returns true whenever it
        /// completes.
        /// </summary>
        public bool Save()
        {
            StringBuilder strBuilder = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(strBuilder);
            writer.WriteStartDocument();
            writer.WriteStartElement("PartitionModelManager");
            foreach (Partition p in Elements)
            {
                writer = p.Save(writer);
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();

            string file = Constants.configPath + "partitionm.pst";
            string backFile = string.Format("{0}\\backup_partition.pst", Constants.configPath);
            if (File.Exists(file))
            {
                // A backup left by an earlier save that did not finish is overwritten.
                File.Copy(file, backFile, true);
                File.Delete(file);
            }

             // The target was just deleted, so appending creates it with only the new content.
             File.AppendAllText(file, RijndaelSimple.Encrypt(strBuilder.ToString(), passPhrase, saltValue, passwordIterations, initVector, keySize));

             if (File.Exists(backFile)) File.Delete(backFile);

            return true;
        }


        #endregion

        #endregion

        /// <summary>
        /// Overwrites part.ID with the next free ID. If the name is taken, suffixes are tried on
        /// the original name: "Home" becomes "Home - 1", then "Home - 2", until one is free. Always
        /// returns true.
        /// </summary>
        public bool AddPartition(Partition part)
        {
            int index = 1;
            string nameBackup = part.TemplateName.Value;

            part.ID = GetNextAvailableID();

            while (GetElementByName(part.TemplateName.Value) != null)
            {
                part.TemplateName.Value = nameBackup + " - " + index.ToString();
                index++;
            }

            AddElement(part);
            return true;
        }

        /// <summary>
        /// An unknown ID is added through AddPartition, which assigns a new ID. A known ID replaces
        /// the stored element. Either path fails with NameAlreadyExists when a different element
        /// already has the same TemplateName.
        /// </summary>
        public bool UpdatePartition(Partition part)
        {
            Partition existing = (Partition)GetElementByID(part.ID);
            Partition sameName = (Partition)Elements.Find(el => el.ID != part.ID && (el as Partition).TemplateName.Value == part.TemplateName.Value);

            if(existing ==null)
            {
                if (sameName != null)
                {
                    OnNameExists(part.ID);

                    return false;
                }
                else
                {
                    AddPartition(part);
                    return true;
                }
            }
            else
            {
                if (sameName != null && sameName.ID != part.ID)
                {
                    OnNameExists(part.ID);

                    return false;
                }
                else
                {
                    UpdateElement(part);
                    return true;
                }
            }
        }

        /// <summary>
        /// Handler type for NameAlreadyExists, receiving the ID of the rejected partition.
        /// </summary>
        public delegate void ushortDelegate(ushort val);
        private ushortDelegate nameAlreadyExists;
        /// <summary>
        /// Each accessor retries the combine or remove until the field is unchanged between its
        /// read and the compare-exchange, so concurrent subscribers do not overwrite each other.
        /// </summary>
        public event ushortDelegate NameAlreadyExists
        {
            add
            {

                ushortDelegate orig;
                ushortDelegate compare;
                do
                {
                    orig = nameAlreadyExists;
                    ushortDelegate newDel = (ushortDelegate)Delegate.Combine(orig, value);
                    compare = Interlocked.CompareExchange(ref nameAlreadyExists, newDel, orig);
                }
                while (!object.ReferenceEquals(compare, orig));
            }
            remove
            {
                ushortDelegate orig;
                ushortDelegate compare;
                do
                {
                    orig = nameAlreadyExists;
                    ushortDelegate rmDel = (ushortDelegate)Delegate.Remove(orig, value);
                    compare = Interlocked.CompareExchange(ref nameAlreadyExists, rmDel, orig);
                }
                while (!object.ReferenceEquals(compare, orig));
            }
        }

        /// <summary>
        /// Calls every subscriber with val; nothing happens when there are none.
        /// </summary>
        public void OnNameExists(ushort val)
        {
            if(nameAlreadyExists !=null)
            {
                nameAlreadyExists(val);
            }
        }

        /// <summary>
        /// Returns the first element whose TemplateName equals name exactly under ordinal,
        /// case-sensitive string comparison, or null if none does.
        /// </summary>
        public Partition GetElementByName(string name)
        {
            int index = -1;
            for (int i = 0; i < Elements.Count; i++)
            {
                if (name == (Elements[i] as Partition).TemplateName.Value)
                {
                    index = i;
                    break;
                }
            }

            if (index > -1)
                return Elements[index] as Partition;

            return null;
        }
    }
}
