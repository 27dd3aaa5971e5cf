/*
 * Keeps the alarm partitions and moves them between an XML section and panel write messages. Load
 * guarantees at least two partitions, padding with new ones when the file holds fewer. Partitions
 * are never removed here, so WriteParameters sends every partition and keeps them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Data.Elements;
using System.Xml;

namespace HomeAlarm.Data.Managers
{
    class Partitions : BaseDataManager
    {
        public Partitions()
            : base()
        { }

        /// <summary>
        /// Only Partition instances are passed to UpdateElement; `is` is false for null, so null
        /// and other element types are ignored.
        /// </summary>
        public void PartitionPanel_OnSave(BaseElement element)
        {
            if (element is Partition)
            {
                if (element != null)
                    UpdateElement(element);
            }
        }

        #region | Save / Load |

        /// <summary>
        /// Reads until the end tag named "Partitions" or the end of input, loading each "Partition"
        /// element with a fresh instance.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool exitLoop = false;
            Partition p = new Partition();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (reader.Name == "Partition")
                        {
                            reader = p.Load(reader);
                            AddElement(p);
                            p = new Partition();
                        }
                        break;

                    case XmlNodeType.EndElement:

                        exitLoop = reader.Name == "Partitions";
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

            // Pads to two partitions using the next free IDs. For example, a file with one
            // partition gets one more, and an empty section gets two.
            while(Elements.Count < 2)
            {
                AddElement(new Partition(GetNextAvailableID()));
            }

            return reader;
        }

        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("Partitions");

            foreach (Partition p in Elements)
            {
                writer = p.Save(writer);
            }

            writer.WriteEndElement();
            return writer;
        }


        #endregion

        #region | BASE PARAMETERS |

        #region -> Write methods

        /// <summary>
        /// Unlike the other managers, nothing is removed after building the messages.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement p in Elements)
            {
                foreach (Message ms in (p as Partition).WriteParameters())
                {
                    parameters.Add(ms);
                }
            }
            return parameters;
        }

        #endregion

        #endregion
    }
}
