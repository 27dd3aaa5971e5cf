/*
 * Keeps the keypads known to the panel, each identified by a slot number in InitialID..LastID. It
 * moves them between an XML section, a table edited in the UI and panel protocol messages. Find
 * sends one KID read per slot, and HandleParameterChange adds a keyboard for each slot that
 * answers with a non-zero ID. MarkForRemoval only flags and resets a keyboard. The next
 * WriteParameters sends that keyboard's reset values and then drops it from Elements, so a removal
 * reaches the panel only if that call comes between.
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
    public class Keyboards : BaseDataManager
    {
        /// <summary>
        /// First slot probed by Find; the range is inclusive.
        /// </summary>
        public ushort InitialID = 1;
        /// <summary>
        /// Last slot probed by Find, so 1..4 yields four KID reads.
        /// </summary>
        public ushort LastID = 4;
        /// <summary>
        /// Reacts only to a KeyboardTable; rows for which the table returns no keyboard are
        /// ignored.
        /// </summary>
        public override void table_DataChanged(CTableLayout table, int id)
        {
            if (table is KeyboardTable)
            {
                Keyboard keyboard = (table as KeyboardTable).GetKeyboardData(id);
                if (keyboard != null)
                    AddElement(keyboard);
            }
        }

        #region | Save / Load |

        #region -> Load methods

        /// <summary>
        /// Consumes nodes until the end tag named "Keyboards" or the end of input. Each "Keyboard"
        /// start tag is passed to Keyboard.Load, which returns the reader to continue from. All
        /// other nodes, and end tags with other names, are skipped.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool exitLoop = false;
            Keyboard k = new Keyboard();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if(reader.Name == "Keyboard")
                        {
                            reader = k.Load(reader);
                            AddElement(k);
                            // A new instance is needed because the one just added stays in
                            // Elements; reusing it would overwrite the stored keyboard.
                            k = new Keyboard();
                        }

                        break;

                    case XmlNodeType.EndElement:

                        exitLoop = reader.Name == "Keyboards";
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

        /// <summary>
        /// Wraps every keyboard in a "Keyboards" element, the same name Load stops on.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("Keyboards");
            foreach (Keyboard kb in Elements)
            {
                writer = kb.Save(writer);
            }
            writer.WriteEndElement();
            return writer;
        }

        #endregion

        #endregion

        #region | BASE PARAMETERS |

        #region -> Write methods

        /// <summary>
        /// Marked keyboards still contribute messages here, carrying the defaults set by
        /// MarkForRemoval. Only after all messages are built are they removed, so swapping these
        /// two steps would leave removals unsent.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement kb in Elements)
            {
                foreach (Message ms in (kb as Keyboard).WriteParameters())
                {
                    parameters.Add(ms);
                }
            }
            // Walks backwards so RemoveAt does not shift an unvisited element into the current
            // index.
            for (int i = Elements.Count - 1; i >= 0; i--)
                if (Elements[i].MarkedToRemove.Value)
                    Elements.RemoveAt(i);
            return parameters;
        }

        #endregion

        #region -> Read methods

        /// <summary>
        /// Probe instances are not added to Elements; replies are expected to come back through
        /// HandleParameterChange.
        /// </summary>
        public List<Message> Find()
        {
            List<Message> parameters = new List<Message>();
            for (ushort i = InitialID; i <= LastID; i++)
            {
                parameters.Add((new Keyboard(i)).ReadKID());
            }
            return parameters;
        }

        public List<Message> ReadParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement kb in Elements)
            {
                foreach (Message ms in (kb as Keyboard).ReadParameters())
                {
                    parameters.Add(ms);
                }
            }
            return parameters;
        }

        #endregion

        #region -> Handle / Check methods

        /// <summary>
        /// A known slot simply forwards the reply. An unknown slot creates a keyboard only when the
        /// reply is the KeyboardID parameter with exactly three bytes, not all zero. For example,
        /// 00 00 00 means the slot is empty and is ignored.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            Keyboard kb = (Keyboard)GetElementByID(msg.Register);

            if (kb != null)
            {
                kb.HandleParameterChange(msg);
                return;
            }
            else
            {
                if (msg.Parameter == (byte)Keyboard.ParamIndex.KeyboardID)
                {
                    if (msg.ParameterValue.Count == 3)
                    {
                        if (msg.ParameterValue[0] != 0 || msg.ParameterValue[1] != 0 || msg.ParameterValue[2] != 0)
                        {
                            kb = new Keyboard(msg.Register);
                            kb.HandleParameterChange(msg);
                            AddElement(kb);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns true only when KID parses and no other keyboard (id excluded) holds the same
        /// non-zero value. It returns false on a parse failure or a clash. A value of 0 never
        /// clashes.
        /// </summary>
        internal bool CheckIfIDExists(ushort id, string KID)
        {
            KeyboardID kid = new KeyboardID(0);
            if (kid.FromString(KID))
            {
                foreach (BaseElement kb in Elements)
                {
                    Keyboard k = kb as Keyboard;
                    if (k.ID != id)
                    {
                        if (k.KID.Value == kid.Value && kid.Value != 0)
                            return false;
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Expects id to belong to a managed keyboard. The keyboard stays in Elements until
        /// WriteParameters has sent its defaults.
        /// </summary>
        internal void MarkForRemoval(ushort id)
        {
            Keyboard k = (Keyboard)GetElementByID(id);

            k.Visible.Value = false;
            k.MarkedToRemove.Value = true;
            k.SetDefaults();
        }

        #endregion

        #endregion
    }
}
