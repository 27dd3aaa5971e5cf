/*
 * Holds one software login account (username, password hash, date of birth, admin flag and the IDs
 * of the clients it may see) and moves it to and from XML. SetPassword and CheckPassword both go
 * through CalculateHash, so the stored string carries its own format: "salt$hex" for salted hashes
 * and bare hex for older unsalted ones. Load takes a reader already positioned on a SoftwareUser
 * start tag, reads the child elements that Save writes, and hands the reader back on the matching
 * end tag.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using HomeAlarm.DataTypes;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;

namespace HomeAlarm.Data.AccessControl
{
    public class SoftwareUser : BaseElement
    {
        public ASCIIField Username;
        public ASCIIField PasswordHash;
        public ASCIIField DateOfBirth;
        public BoolField Admin;
        /// <summary>
        /// Client IDs this user may see; Save writes them as a comma-separated list with a trailing
        /// comma, so {3, 7} becomes 3,7, on disk.
        /// </summary>
        public List<ushort> VisibleClients;
        
        public SoftwareUser()
        {
            // Starts at ushort.MaxValue; SoftwareUserManager.AddUser overwrites it with the next
            // free ID.
            ID = ushort.MaxValue;

            Admin = new BoolField(false);
            Username = new ASCIIField("");
            PasswordHash = new ASCIIField("");
            DateOfBirth = new ASCIIField("");

            VisibleClients = new List<ushort>();
        }

        /// <summary>
        /// Copies every value except ID, which stays ushort.MaxValue from the chained constructor;
        /// the client IDs are copied one by one so the two users never share a list.
        /// </summary>
        public SoftwareUser(SoftwareUser user)
            : this()
        {
            Admin.Value = user.Admin.Value;
            Username.Value = user.Username.Value;
            PasswordHash.Value = user.PasswordHash.Value;
            DateOfBirth.Value = user.DateOfBirth.Value;

            VisibleClients = new List<ushort>();

            foreach (ushort clID in user.VisibleClients)
            {
                VisibleClients.Add(clID);
            }
        }

        public SoftwareUser(ushort id)
            : this()
        {
            ID = id;
        }

        public void SetPassword(string password)
        {
            // Each password gets its own random salt, kept in front of the hash as "salt$hash".
            byte[] salt = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(salt);
            // Base64 of 16 bytes is 24 characters and never contains '$', so CheckPassword can
            // split the stored value at '$' into exactly two parts.
            PasswordHash.Value = CalculateHash(password, Convert.ToBase64String(salt));
        }

        /// <summary>
        /// With a salt, PBKDF2 (HMAC-SHA-512); without one, the single unsalted SHA-512 that older
        /// user files hold, so their passwords still log in.
        /// </summary>
        private string CalculateHash(string password, string salt)
        {
            // UnicodeEncoding is UTF-16 little-endian, so two bytes per character are hashed;
            // changing the encoding would stop every stored hash from matching.
            UnicodeEncoding encoding = new UnicodeEncoding();
            byte[] hashBytes;
            byte[] value = encoding.GetBytes(password);
            SHA512Managed hash = new SHA512Managed();
            string str = "";

            // PBKDF2 is asked for 64 bytes, the same length as a SHA-512 digest, so both branches
            // give 128 lowercase hex digits (two per byte).
            hashBytes = salt == null ? hash.ComputeHash(value)
                : new Rfc2898DeriveBytes(value, Convert.FromBase64String(salt), 100000, HashAlgorithmName.SHA512).GetBytes(64);
            foreach (byte theByte in hashBytes)
            {
                str += String.Format("{0:x2}", theByte);
            }

            return salt == null ? str : salt + "$" + str;
        }

        public bool CheckPassword(string password) {
            // A value with no '$' splits into one part and is checked as an unsalted SHA-512; a
            // salted value is rehashed with its own stored salt, and the full strings are
            // compared.
            string[] parts = PasswordHash.Value.Split('$');
            return (PasswordHash.Value == CalculateHash(password, parts.Length == 2 ? parts[0] : null));
        }

        public XmlReader Load(XmlReader reader)
        {
            // found becomes true on the SoftwareUser end tag; that stops the loop and leaves the
            // reader on that tag for the caller.
            bool found = false;
            string tag = "";

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Text nodes are matched against the most recent start tag; an end tag
                        // clears it so later text is not assigned to the previous field.
                        tag = reader.Name;
                        break;
                    case XmlNodeType.EndElement:
                        found = reader.Name == "SoftwareUser";
                        tag = "";
                        break;
                    case XmlNodeType.Text:
                        // ushort.Parse throws on a missing or out-of-range number, unlike the
                        // TryParse used for client IDs below.
                        if (tag == "ID") ID = ushort.Parse(reader.Value);
                        else if (tag == "Username") Username.FromString(reader.Value);
                        else if (tag == "PasswordHash") PasswordHash.FromString(reader.Value);
                        else if (tag == "DateOfBirth") DateOfBirth.FromString(reader.Value);
                        else if (tag == "Admin") Admin.FromString(reader.Value);
                        else if (tag == "VisibleClients")
                        {
                            // The list is rebuilt rather than appended to, so reading into an
                            // existing user replaces its clients.
                            VisibleClients = new List<ushort>();
                            // Splitting "3,7," gives "3", "7" and an empty piece from the trailing
                            // comma; empty pieces and pieces that fail to parse are skipped.
                            var ids = reader.Value.Split(',');
                            ushort clientID;
                            foreach (string s in ids)
                            {
                                if (s != "")
                                {
                                    clientID = 0;
                                    if (ushort.TryParse(s, out clientID))
                                    {
                                        VisibleClients.Add(clientID);
                                    }
                                }
                            }
                        }
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
                if (found)
                {
                    break;
                }
            }
            return reader;
        }

        public XmlWriter Save(XmlWriter writer)
        {
            // Each value becomes its own child element inside SoftwareUser, which is the layout
            // Load walks until it reaches the SoftwareUser end tag.
            writer.WriteStartElement("SoftwareUser");
            writer.WriteElementString("ID", ID.ToString());
            writer.WriteElementString("Username", Username.ToString());
            writer.WriteElementString("PasswordHash", PasswordHash.ToString());
            writer.WriteElementString("DateOfBirth", DateOfBirth.ToString());
            writer.WriteElementString("Admin", Admin.ToString());
            string ids = "";
            foreach (ushort id in VisibleClients)
            {
                ids += id.ToString() + ",";
            }
            writer.WriteElementString("VisibleClients", ids);
            writer.WriteEndElement();

            return writer;
        }
    }
}
