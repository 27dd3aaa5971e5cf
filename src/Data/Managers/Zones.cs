/*
 * Keeps alarm zones, numbered in three consecutive ranges: wired, wireless and keyboard.
 * SetVersion switches those ranges, and all instances share them because they are static. The
 * wired and keyboard ranges are each split in half. The lower half holds real zones, and each
 * upper-half ID pairs with the real ID Delta below it. CheckDoubleSensorType creates or retires
 * that partner when a real zone's double sensor setting changes. Discovery, XML load and save, and
 * the two-step removal otherwise follow the other element managers.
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
    public class Zones : BaseDataManager
    {
        /// <summary>
        /// The lowest and highest zone numbers across all three ranges, cast to byte.
        /// </summary>
        public byte MinZone { get { return (byte)InitialWiredID; } }
        public byte MaxZone { get { return (byte)LastKeyboardID; } }

        /// <summary>
        /// Static and mutated by SetVersion, so one call changes ranges for every Zones instance
        /// and for the static helpers.
        /// </summary>
        public static ushort InitialWiredID = 1;
        public static ushort LastWiredID = 20;
        public static ushort InitialWirelessID = 21;
        public static ushort LastWirelessID = 40;
        public static ushort InitialKeyboardID = 41;
        public static ushort LastKeyboardID = 48;

        /// <summary>
        /// Half the range size, rounded down. For 1..20 it gives (20 + 1 - 1) / 2 = 10, and for
        /// 41..48 it gives 4.
        /// </summary>
        public static ushort Delta(ushort initial, ushort last)
        {
            return (ushort)((last + 1 - initial) / 2);
        }

        /// <summary>
        /// The last ID of the lower half: 1 - 1 + 10 = 10 for wired zones, 41 - 1 + 4 = 44 for
        /// keyboard zones.
        /// </summary>
        public static ushort LastRealID(ushort initial, ushort last)
        {
            return (ushort)(initial - 1 + Delta(initial, last));
        }

        public static ushort LastRealWiredID
        {
            get
            {
                return LastRealID(InitialWiredID, LastWiredID);
            }
        }

        public static ushort LastRealKeyboardID
        {
            get
            {
                return LastRealID(InitialKeyboardID, LastKeyboardID);
            }
        }

        /// <summary>
        /// True only for the upper half of the wired or keyboard range. With the HM220RF ranges, 15
        /// and 45 are virtual, while 10, 44 and any wireless ID are not.
        /// </summary>
        public static bool IsVirtual (ushort id)
        {
            if (id >= InitialWiredID && id <= LastWiredID)
            {
                return id > LastRealWiredID;
            }
            else if (id >= InitialKeyboardID && id <= LastKeyboardID)
            {
                return id > LastRealKeyboardID;
            }

            return false;
        }

        public Zones()
            : base()
        { }

        /// <summary>
        /// Only the HM220RF enum name and "HM210RF" are recognised; any other string leaves the
        /// current ranges untouched. Under HM210RF the wired range splits at 5 and the keyboard
        /// range at 26.
        /// </summary>
        public void SetVersion(string version)
        {
            if(version == ProductIdentificationNumber.HM220RF.ToString())
            {
                InitialWiredID = 1;
                LastWiredID = 20;
                InitialWirelessID = 21;
                LastWirelessID = 40;
                InitialKeyboardID = 41;
                LastKeyboardID = 48;

            }
            else if (version == "HM210RF")
            {
                InitialWiredID = 1;
                LastWiredID = 10;
                InitialWirelessID = 11;
                LastWirelessID = 22;
                InitialKeyboardID = 23;
                LastKeyboardID = 30;
            }
        }

        /// <summary>
        /// Returns true when sensorID parses and no other wireless zone already holds the same
        /// non-zero value; a parse failure returns false. Zones whose IsWireless is false are never
        /// compared.
        /// </summary>
        internal bool CheckIfSensorIDExists(ushort id, string sensorID)
        {
            ZoneSensorID parsedID = new ZoneSensorID(0);
            if (parsedID.FromString(sensorID))
            {
                foreach (BaseElement z in Elements)
                {
                    Zone zn = z as Zone;
                    if (zn.IsWireless && zn.ID != id)
                    {
                        if (zn.SensorID.Value == parsedID.Value && parsedID.Value != 0)
                            return false;
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Only a ZoneTable triggers an add; rows for which the table returns no zone are ignored.
        /// </summary>
        public override void table_DataChanged(CTableLayout table, int id)
        {
            if (table is ZoneTable)
            {
                Zone z = (table as ZoneTable).GetZoneData(id);
                if (z != null)
                    AddElement(z);
            }
        }


        #region | Save / Load |

        #region -> Load methods

        /// <summary>
        /// Reads until the end tag named "Zones" or the end of input. Empty "Zone" elements are
        /// skipped, and each other "Zone" element gets a fresh instance.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {

            bool exitLoop = false;
            Zone z = new Zone();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if(!reader.IsEmptyElement)
                        if (reader.Name == "Zone")
                        {
                            reader = z.Load(reader);
                            AddElement(z);
                            z = new Zone();
                        }

                        break;

                    case XmlNodeType.EndElement:

                        exitLoop = reader.Name == "Zones";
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
            writer.WriteStartElement("Zones");
            foreach (Zone zone in Elements)
            {
                writer = zone.Save(writer);
            }
            writer.WriteEndElement();
            return writer;
        }


        #endregion

        #endregion

        #region | BASE PARAMETERS |

        #region -> Write methods

        /// <summary>
        /// Marked zones, including virtual partners retired by CheckDoubleSensorType, are sent
        /// first and then removed.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement zone in Elements)
            {
                foreach (Message ms in (zone as Zone).WriteParameters())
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

        public List<Message> ReadParameters()
        {
            List<Message> parameters = new List<Message>();
            foreach (BaseElement zone in Elements)
            {
                foreach (Message ms in (zone as Zone).ReadParameters())
                {
                    parameters.Add(ms);
                }
            }
            return parameters;
        }

        /// <summary>
        /// Probes every ID in all three ranges, virtual halves included. Under HM220RF this is 20 +
        /// 20 + 8 = 48 reads.
        /// </summary>
        public List<Message> Find()
        {
            List<Message> parameters = new List<Message>();
            for (ushort i = InitialWiredID; i <= LastWiredID; i++)
            {
                parameters.Add((new Zone(i)).ReadDefinition());
            }
            for (ushort i = InitialWirelessID; i <= LastWirelessID; i++)
            {
                parameters.Add((new Zone(i)).ReadDefinition());
            }
            for (ushort i = InitialKeyboardID; i <= LastKeyboardID; i++)
            {
                parameters.Add((new Zone(i)).ReadDefinition());
            }
            return parameters;
        }

        #endregion

        #region -> Handle / Check methods

        /// <summary>
        /// A reply for an unknown register creates a zone only for the Definition parameter with a
        /// single non-zero byte.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            Zone z = (Zone)GetElementByID(msg.Register);

            if (z != null)
            {
                z.HandleParameterChange(msg);
                return;
            }
            else
            {
                if (msg.Parameter == (byte)Zone.ParamIndex.Definition)
                {
                    if (msg.ParameterValue.Count == 1)
                    {
                        if (msg.ParameterValue[0] != 0)
                        {
                            z = new Zone(msg.Register);
                            z.HandleParameterChange(msg);
                            AddElement(z);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The partner is resolved first, while the zone still holds its current settings. If the
        /// zone has a double sensor type, that call may even add the partner before it is marked
        /// here. Returns the marked partner, or null when there is none.
        /// </summary>
        internal Zone MarkForRemoval(ushort id)
        {
            Zone z = (Zone)GetElementByID(id);


            Zone z2 = CheckDoubleSensorType(z);

            z.Visible.Value = false;
            z.MarkedToRemove.Value = true;

            z.SetDefaults();

            if(z2 !=null)
            {
                z2.Visible.Value = false;
                z2.MarkedToRemove.Value = true;
                z2.SetDefaults();
                return z2;
            }

            return null;
        }

        /// <summary>
        /// Applies only to real zones in the wired or keyboard range; virtual and wireless zones
        /// return null. The partner is zone.ID plus Delta, so wired 3 pairs with 13 and keyboard 42
        /// with 46 under HM220RF.
        /// </summary>
        internal Zone CheckDoubleSensorType(Zone zone)
        {
            if ((zone.ID >= InitialWiredID && zone.ID <= LastWiredID) || (zone.ID >= InitialKeyboardID && zone.ID <= LastKeyboardID))
            {                
                if (!IsVirtual(zone.ID))
                {
                    ushort id = 0;
                    if (zone.ID >= InitialWiredID && zone.ID <= LastWiredID)
                    {
                        id = (ushort)(zone.ID + Delta(InitialWiredID, LastWiredID));
                    }
                    else if (zone.ID >= InitialKeyboardID && zone.ID <= LastKeyboardID)
                    {
                        id = (ushort)(zone.ID + Delta(InitialKeyboardID, LastKeyboardID));
                    }

                    if (zone.HasDoubleSensorType)
                    {
                        Zone vz = (Zone)GetElementByID(id);

                        // A partner already marked for removal is not revived; a new Zone is
                        // created and added in its place.
                        if (vz == null || vz.MarkedToRemove.Value)
                        {
                            vz = new Zone(id);
                            AddElement(vz);
                        }

                        // The partner copies the real zone's sensor type on every call, not only
                        // when it is created.
                        vz.SensorType.Value = zone.SensorType.Value;

                        return vz;
                    }
                    else
                    {
                        // Without a double sensor type, an existing partner is hidden, flagged and
                        // given definition 0, then returned. If no partner exists, null is
                        // returned.
                        Zone vz = (Zone)GetElementByID(id);
                        if (vz != null)
                        {
                            vz.MarkedToRemove.Value = true;
                            vz.Visible.Value = false;
                            vz.Definition.Value = 0;
                        }
                        return vz;
                    }
                }

                
            }

            return null;
        }
        #endregion

        #endregion
    }
}
