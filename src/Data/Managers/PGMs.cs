/*
 * Keeps programmable outputs for slots InitialID..LastID and moves them between an XML section, a
 * UI table and panel protocol messages. Find asks each slot for its output type.
 * HandleParameterChange adds a PGM for every slot whose reply holds a non-zero type. Removal is
 * two-step: MarkForRemoval zeroes and hides an output, and the next WriteParameters sends those
 * values and then drops the output from Elements.
 */
using System;
using System.Collections.Generic;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls;
using HomeAlarm.Protocol.Messages;
using System.Xml;
using HomeAlarm.Utils;

namespace HomeAlarm.Data.Managers
{
    public class PGMs : BaseDataManager
    {
        public ushort InitialID = 1;
        /// <summary>
        /// Find probes slots 1 to 3 inclusive.
        /// </summary>
        public ushort LastID = 3;

        /// <summary>
        /// Only a PGMTable triggers an add; rows for which the table returns no PGM are ignored.
        /// </summary>
        public override void table_DataChanged(CTableLayout table, int id)
        {
            if (table is PGMTable)
            {
                PGM p = (table as PGMTable).GetPGMData(id);
                if (p != null)
                    AddElement(p);
            }
        }

        #region | Save / Load |

        /// <summary>
        /// Reads until the end tag named "PGMs" or the end of input, handing each "PGM" element to
        /// PGM.Load and continuing from the reader it returns.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
            bool exitLoop = false;
            PGM p = new PGM();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (reader.Name == "PGM")
                        {
                            reader = p.Load(reader);
                            AddElement(p);
                            // A fresh PGM keeps the next element from overwriting the one just
                            // stored.
                            p = new PGM();
                        }

                        break;

                    case XmlNodeType.EndElement:

                        exitLoop = reader.Name == "PGMs";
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
        public XmlWriter Save(XmlWriter writer)
        {
            writer.WriteStartElement("PGMs");
            foreach (PGM pgm in Elements)
            {
                writer = pgm.Save(writer);
            }
            writer.WriteEndElement();
            return writer;
        }


        #endregion

        #region | BASE PARAMETERS |

        #region -> Write methods

        /// <summary>
        /// Marked outputs are included so their zeroed settings are written; the backward loop then
        /// removes them without skipping entries.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement pgm in Elements)
            {
                foreach (Message ms in (pgm as PGM).WriteParameters())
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
        /// Probes are throwaway PGM instances; their replies are handled by HandleParameterChange.
        /// </summary>
        public List<Message> Find()
        {
            List<Message> parameters = new List<Message>();
            for (ushort i = InitialID; i <= LastID; i++)
            {
                parameters.Add((new PGM(i)).ReadOutputType());
            }
            return parameters;
        }

        public List<Message> ReadParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement pgm in Elements)
            {
                foreach (Message ms in (pgm as PGM).ReadParameters())
                {
                    parameters.Add(ms);
                }
            }
            return parameters;
        }

        #endregion

        #region -> Handle / Check methods

        /// <summary>
        /// A reply for an unknown slot creates a PGM only for the OutputType parameter with a
        /// single non-zero byte, so a type of 0 marks the slot unused.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            PGM pgm = (PGM)GetElementByID(msg.Register);

            if (pgm != null)
            {
                pgm.HandleParameterChange(msg);
                return;
            }
            else
            {
                if (msg.Parameter == (byte)PGM.ParamIndex.OutputType)
                {
                    if (msg.ParameterValue.Count == 1)
                    {
                        if (msg.ParameterValue[0] != 0)
                        {
                            pgm = new PGM(msg.Register);
                            pgm.HandleParameterChange(msg);
                            AddElement(pgm);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Setting OutputType to 0 before SetDefaults makes the written output read as unused, the
        /// same state HandleParameterChange ignores on discovery. The id must belong to a managed
        /// PGM.
        /// </summary>
        internal void MarkForRemoval(ushort id)
        {
            PGM pgm = (PGM)GetElementByID(id);

            pgm.Visible.Value = false;
            pgm.MarkedToRemove.Value = true;
            pgm.OutputType.Value = 0;
            pgm.SetDefaults();
        }

        #endregion

        #endregion
    }
}
