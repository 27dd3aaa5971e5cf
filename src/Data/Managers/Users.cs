/*
 * Keeps the alarm users in slots InitialID..LastID, whose passwords are PasswordLength digits held
 * as hex nibbles. CheckIfPasswordIsValid rejects a new password that is equal or adjacent to a
 * reserved value or to another user's password. Find asks the panel for each slot's password, and
 * HandleParameterChange creates users for slots that answer with a set password. SetPasswordLength
 * should run before Load, Find or HandleParameterChange, since each builds users at the current
 * length. Removal is flagged by MarkForRemoval and completed by WriteParameters after the defaults
 * are sent.
 */
using System;
using System.Collections.Generic;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls;
using HomeAlarm.Protocol.Messages;
using System.Xml;
using HomeAlarm.Utils;
using HomeAlarm.Data.Elements.Components;

namespace HomeAlarm.Data.Managers
{
    public class Users : BaseDataManager
    {
        /// <summary>
        /// Six-digit values, shortened to the current length by a right shift in
        /// CheckIfPasswordIsValid.
        /// </summary>
        private static uint[] ReservedPasswords = new uint[] { 0, 0x111111, 0x123456, 0x567890 };
        /// <summary>
        /// Either 4 or 6 digits; ComparePasswords special-cases only these two.
        /// </summary>
        public byte PasswordLength = 4;
        /// <summary>
        /// Find probes slots 5 through 50 inclusive, 46 reads.
        /// </summary>
        public ushort InitialID = 5;
        public ushort LastID = 50;

        public Users()
            : base()
        {
        }


        /// <summary>
        /// Only a UserTable triggers an add; rows for which the table returns no user are ignored.
        /// </summary>
        public override void table_DataChanged(CTableLayout table, int id)
        {
            if (table is UserTable)
            {
                User u = (table as UserTable).GetUserData(id);
                if (u != null)
                    AddElement(u);
            }
        }

        /// <summary>
        /// Returns false when password equals target, or is one above or below it, or is all nines
        /// for the current length. The neighbours are taken on the decimal digits, so a target of
        /// 0x1230 rejects 0x1229 and 0x1231.
        /// </summary>
        private bool ComparePasswords(uint target, uint password)
        {
            uint t = 0, p = 0;
            // Printing in hex and parsing as decimal turns each nibble into one decimal digit, so
            // 0x1230 becomes 1230. If any nibble is A to F, parsing fails and only the equality
            // and all-nines checks apply.
            bool digits = uint.TryParse(target.ToString("X"), out t) && uint.TryParse(password.ToString("X"), out p);
            if (password == target)
                return false;
            if (digits && p == (t + 1))
                return false;
            if (digits && p == (t - 1))
                return false;
            if (PasswordLength == 4 && password == 0x9999)
                return false;
            if (PasswordLength == 6 && password == 0x999999)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true only if every reserved value and every other user's password passes
        /// ComparePasswords. With length 4, entering 1235 fails against the reserved 0x123456
        /// shortened to 0x1234.
        /// </summary>
        public bool CheckIfPasswordIsValid(ushort id, string password)
        {
            // All-zero entries are accepted here, before the reserved list, whose 0 entry would
            // otherwise reject them.
            if (password == "0000" || password == "000000")
                return true;
            Password p = new Password(PasswordLength);
            if (p.FromString(password))
            {
                

                foreach (uint pass in ReservedPasswords)
                {
                    // The shift is (6 - PasswordLength) nibbles: 0 bits for six digits and 8 bits
                    // for four, so 0x567890 becomes 0x5678.
                    uint compare = pass >> ((6 - PasswordLength) * 4);

                    if (!ComparePasswords(compare, p.ToUInt()))
                        return false;
                }

                foreach (BaseElement u in Elements)
                {
                    // The user being edited is skipped, so keeping its own current password does
                    // not fail.
                    if (id != u.ID)
                    {
                        if (!ComparePasswords((u as User).Password.ToUInt(), p.ToUInt()))
                            return false;
                    }
                }                

                return true;
            }
            else
                return false;
        }

        #region | Save / Load |

        #region -> Load methods

        /// <summary>
        /// Users are built at the current PasswordLength, so the length must be set before loading.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {

            bool exitLoop = false;
            User u = new User(PasswordLength);

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Empty elements are skipped, so a self-closing "User" tag is never passed
                        // to User.Load.
                        if(!reader.IsEmptyElement)
                        if (reader.Name == "User")
                        {
                            reader = u.Load(reader);
                            AddElement(u);
                            u = new User(PasswordLength);
                        }

                        break;

                    case XmlNodeType.EndElement:

                        exitLoop = reader.Name == "Users";
                        break;

                    case XmlNodeType.Text:
                        break;

                    case XmlNodeType.Attribute:
                        break;

                    default:
                        break;
                }

                if (exitLoop)
                {
                    break;
                }
            }

            return reader;

        }


        #endregion

        #region -> Save methods

        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("Users");
            foreach (User user in Elements)
            {
                writer = user.Save(writer);
            }
            writer.WriteEndElement();
            return writer;
        }

        #endregion

        #endregion

        #region | BASE PARAMETERS |

        #region -> Write methods

        /// <summary>
        /// Removed users are sent with their defaults first and only then dropped, walking
        /// backwards so RemoveAt skips nothing.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement user in Elements)
            {
                foreach (Message ms in (user as User).WriteParameters())
                {
                    parameters.Add(ms);
                }
            }
            for (int i = Elements.Count - 1; i >= 0; i--)
                if (Elements[i].MarkedToRemove.Value)
                    Elements.RemoveAt(i);
            return parameters;
        }

        #endregion

        #region -> Read methods

        /// <summary>
        /// Each probe is a throwaway User at the current length; replies go through
        /// HandleParameterChange.
        /// </summary>
        public List<Message> Find()
        {
            List<Message> parameters = new List<Message>();
            for (ushort i = InitialID; i <= LastID; i++)
            {
                parameters.Add((new User(i, PasswordLength)).ReadPassword());
            }
            return parameters;
        }

        public List<Message> ReadParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement user in Elements)
            {
                foreach (Message ms in (user as User).ReadParameters())
                {
                    parameters.Add(ms);
                }
            }
            return parameters;
        }

        #endregion

        #region -> Handle / Check methods

        /// <summary>
        /// A known slot forwards the reply; an unknown slot may create a user only from a Password
        /// reply.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            User user = (User)GetElementByID(msg.Register);

            if (user != null)
            {
                user.HandleParameterChange(msg);
                return;
            }
            else
            {
                if (msg.Parameter == (byte)User.ParamIndex.Password)
                {
                    // Two bytes hold four digits and three bytes hold six. A 0xFF byte in the
                    // first PasswordLength/2 bytes that the panel sent means the slot is empty.
                    if (msg.ParameterValue.Count == 2 || msg.ParameterValue.Count == 3)
                    {
                        bool passwordSet = true;
                        for (int i = 0; i < PasswordLength / 2 && i < msg.ParameterValue.Count; i++)
                        {
                            if (msg.ParameterValue[i] == 0xFF)
                            {
                                passwordSet = false;
                                break;
                            }
                        }

                        if (passwordSet)
                        {
                            user = new User(msg.Register, PasswordLength);
                            user.HandleParameterChange(msg);
                            AddElement(user);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the length for users created later and resizes the password of every user
        /// already held.
        /// </summary>
        public void SetPasswordLength(byte psl)
        {
            PasswordLength = psl;
            foreach (BaseElement user in Elements)
            {
                (user as User).Password.SetLength(psl);
            }
        }

        /// <summary>
        /// The id must belong to a managed user; the user is dropped from Elements by the next
        /// WriteParameters.
        /// </summary>
        internal void MarkForRemoval(ushort id)
        {
            User u = (User)GetElementByID(id);

            u.Visible.Value = false;
            u.MarkedToRemove.Value = true;


            u.SetDefaults();
        }

        #endregion

        #endregion
    }
}
