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
        public List<ushort> VisibleClients;
        
        public SoftwareUser()
        {
            ID = ushort.MaxValue;

            Admin = new BoolField(false);
            Username = new ASCIIField("");
            PasswordHash = new ASCIIField("");
            DateOfBirth = new ASCIIField("");

            VisibleClients = new List<ushort>();
        }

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
            PasswordHash.Value = CalculateHash(password);
        }

        private string CalculateHash(string password)
        {
            UnicodeEncoding encoding = new UnicodeEncoding();
            byte[] hashBytes;
            byte[] value = encoding.GetBytes(password);
            SHA512Managed hash = new SHA512Managed();
            string str = "";

            hashBytes = hash.ComputeHash(value);
            foreach (byte theByte in hashBytes)
            {
                str += String.Format("{0:x2}", theByte);
            }

            return str;
        }

        public bool CheckPassword(string password) {
            return (PasswordHash.Value == CalculateHash(password));
        }

        public XmlReader Load(XmlReader reader)
        {
            bool found = false;
            string tag = "";

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        tag = reader.Name;
                        break;
                    case XmlNodeType.EndElement:
                        found = reader.Name == "SoftwareUser";
                        tag = "";
                        break;
                    case XmlNodeType.Text:
                        if (tag == "ID") ID = ushort.Parse(reader.Value);
                        else if (tag == "Username") Username.FromString(reader.Value);
                        else if (tag == "PasswordHash") PasswordHash.FromString(reader.Value);
                        else if (tag == "DateOfBirth") DateOfBirth.FromString(reader.Value);
                        else if (tag == "Admin") Admin.FromString(reader.Value);
                        else if (tag == "VisibleClients")
                        {
                            VisibleClients = new List<ushort>();
                            var l = reader.Value.Split(',');
                            ushort clid;
                            foreach (string s in l)
                            {
                                if (s != "")
                                {
                                    clid = 0;
                                    if (ushort.TryParse(s, out clid))
                                    {
                                        VisibleClients.Add(clid);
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
            writer.WriteStartElement("SoftwareUser");
            writer.WriteElementString("ID", ID.ToString());
            writer.WriteElementString("Username", Username.ToString());
            writer.WriteElementString("PasswordHash", PasswordHash.ToString());
            writer.WriteElementString("DateOfBirth", DateOfBirth.ToString());
            writer.WriteElementString("Admin", Admin.ToString());
            string str = "";
            foreach (ushort id in VisibleClients)
            {
                str += id.ToString() + ",";
            }
            writer.WriteElementString("VisibleClients", str);
            writer.WriteEndElement();

            return writer;
        }
    }
}
