/*
 * Keeps the list of software users, persists it as an encrypted XML file, and answers login checks
 * by username and password. Load decrypts users.pst, hands each SoftwareUser section to
 * SoftwareUser.Load and adds the result through AddUser; Save serialises the same list through
 * SoftwareUser.Save and encrypts it back. Both directions pass identical key parameters to
 * RijndaelSimple, so those must change together. After loading, CheckAdmin makes sure at least one
 * admin exists, creating a default account and saving at once if none does.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using HomeAlarm.Data.Managers;
using HomeAlarm.Utils;

namespace HomeAlarm.Data.AccessControl
{
    public class SoftwareUserManager : BaseDataManager
    {
        /// <summary>
        /// Read from and written to the Enabled element of the file; no check in this class reads
        /// it.
        /// </summary>
        public bool Enabled = true;

        public SoftwareUserManager()
        {
        }

        /// <summary>
        /// Usernames are the unique key: a name already present makes this return false and leaves
        /// the list unchanged. The caller's ID is discarded and replaced by the highest ID plus
        /// one.
        /// </summary>
        public bool AddUser(SoftwareUser user)
        {
            var el = GetElementByName(user.Username.Value);
            if (el == null)
            {
                user.ID = GetNextAvailableID();
                AddElement(user);

                return true;
            }

            return false;
        }

        /// <summary>
        /// An ID not yet in the list falls through to AddUser, which assigns a new ID. Otherwise
        /// the stored object is replaced by this instance, unless its username already belongs to a
        /// different ID.
        /// </summary>
        public bool UpdateUser(SoftwareUser user)
        {
            var el = (SoftwareUser) GetElementByID(user.ID);
            if (el == null)        
                return AddUser(user);

            el = GetElementByName(user.Username.Value);
            if (el != null && el.ID != user.ID)
            {
                return false;
            }

            UpdateElement(user);

            return true;
        }

        /// <summary>
        /// Exact, case-sensitive match; the first user in ID order wins.
        /// </summary>
        private SoftwareUser GetElementByName(string name)
        {
            int index = -1;

            for (int i = 0; i < Elements.Count; i++)
                if (name == ((SoftwareUser) Elements[i]).Username.Value)
                {
                    index = i;
                    break;
                }

            if (index > -1) return (SoftwareUser) Elements[index];

            return null;
        }

        /// <summary>
        /// Returns null both for an unknown name and for a wrong password, so callers cannot tell
        /// the two apart.
        /// </summary>
        public SoftwareUser CheckUserPass(string user, string pass)
        {
            var u = GetElementByName(user);
            if (u == null)
                return null;

            if (u.CheckPassword(pass))
                return u;

            return null;
        }

        public bool Load()
        {
            string path = Constants.usersPath + "users.pst";

            // With no file, CheckAdmin adds and saves a default admin unless an admin is already
            // in memory.
            if (!File.Exists(path))
            {
                CheckAdmin();
                return true;
            }

            string xml = RijndaelSimple.Decrypt(File.ReadAllText(path),
                                                "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 128);
            var sr = new StringReader(xml);

            XmlReader reader = XmlReader.Create(sr);

            // A fresh object is created after each add because AddUser stores the instance itself,
            // not a copy.
            var user = new SoftwareUser();
            string section = "";

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (!reader.IsEmptyElement)
                        {
                            if (reader.Name == "SoftwareUser")
                            {
                                // SoftwareUser.Load reads up to that section's end tag; AddUser
                                // then overwrites the ID read from the file, and a user whose name
                                // is already present is silently dropped.
                                reader = user.Load(reader);
                                AddUser(user);
                                user = new SoftwareUser();
                            }
                            else
                            {
                                // Any other element name becomes the current section, so only text
                                // inside Enabled is parsed; bool.Parse throws on anything other
                                // than true or false.
                                section = reader.Name;
                            }
                        }
                        break;
                    case XmlNodeType.Text:
                        if (section == "Enabled") Enabled = bool.Parse(reader.Value);
                        break;
                }
            }


            reader.Close();

            CheckAdmin();

            return true;
        }

        public bool Save()
        {
            var sb = new StringBuilder();

            // The XML is built in memory so it can be encrypted as one string; Close must run
            // before sb.ToString() or buffered output would be missing.
            XmlWriter xml = XmlWriter.Create(sb);

            /* Write the Processing Instruction node */
            xml.WriteStartDocument();

            /* Write our root node */
            xml.WriteStartElement("SoftwareUserManager");

            xml.WriteElementString("Enabled", Enabled.ToString());

            foreach (var user in Elements)
            {
                xml = ((SoftwareUser) user).Save(xml);
            }

            xml.WriteEndElement();
            /* End the XML Document */
            xml.WriteEndDocument();

            xml.Close();

            string outPath = Constants.usersPath + "users.pst";
            string backupPath = string.Format("{0}\\backup.pst", Constants.usersPath);

            // The old file is copied to backup.pst and deleted only after the copy succeeds, and
            // the backup is removed only after the new file is written, so an exception while
            // encrypting or writing leaves the previous data in backup.pst.
            if (File.Exists(outPath))
            {
                File.Copy(outPath, backupPath, true);
                File.Delete(outPath);
            }

            File.AppendAllText(outPath,
                               RijndaelSimple.Encrypt(sb.ToString(), "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", 2, "IV_PLACEHOLDER16", 128));

            if (File.Exists(backupPath)) File.Delete(backupPath);

            return true;
        }

        private void CheckAdmin()
        {
            bool adminFound = false;
            SoftwareUser u;

            foreach (var el in Elements)
            {
                u = ((SoftwareUser) el);
                if (u.Admin.Value)
                {
                    adminFound = true;
                    break;
                }
            }

            if (!adminFound)
            {
                // CheckDefaultAdminOnly recognises this account while it is the only user and its
                // password is unchanged.
                u = new SoftwareUser();
                u.Username.Value = "admin";
                u.SetPassword("admin");
                u.Admin.Value = true;

                AddUser(u);
                // Saved immediately so the file holds an admin even if the caller never saves.
                Save();
            }
        }

        /// <summary>
        /// True only when exactly one user exists and it is an admin named admin whose password
        /// still matches the default that CheckAdmin sets.
        /// </summary>
        public bool CheckDefaultAdminOnly()
        {
            if (Elements.Count == 1)
            {
                var user = (SoftwareUser) Elements[0];
                return user.Admin.Value && user.Username.Value == "admin" && user.CheckPassword("admin");
            }
            return false;
        }
    }
}
