/*
 * Holds the full set of contact-ID event records and manages them as a collection. It builds the
 * default set, loads and saves it as an Events XML element, and fans protocol reads, writes and
 * replies out to each Event. PrepareForbiddenEvents must run first, because it sets the Forbidden
 * flags that ReadParameters and WriteParameters use to skip events. Contact-ID codes must be
 * unique across events, except 0 and 0x0078. Default codes, labels and the user-or-zone data kind
 * all come from fixed tables keyed by event ID.
 */
using System.Collections.Generic;
using HomeAlarm.Data.Elements;
using HomeAlarm.Protocol;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls;
using HomeAlarm.DataTypes;
using System.Xml;

namespace HomeAlarm.Data.Managers
{
    public class Events : BaseDataManager
    {
        /// <summary>
        /// Public ID bounds for events. Nothing in this class reads them.
        /// </summary>
        public ushort InitialID = 1;
        public ushort LastID = 65535;

        public Events()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Reacts only to EventTable sources and passes a non-null event for the changed row to
        /// AddElement.
        /// </summary>
        public override void table_DataChanged(CTableLayout table, int id)
        {
			if (table is EventTable)
			{
				Event evento = ((EventTable)table).GetEventData(id);
				if(evento != null)
				AddElement(evento);
			}
        }

        /// <summary>
        /// Reads sibling Event elements until the closing Events element. Each one is parsed by
        /// Event.Load into a fresh instance, so no state carries over between events.
        /// </summary>
        public XmlReader Load(XmlReader reader)
        {
			bool exit = false;

			Event ev = new Event();
			while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
						if (reader.Name == "Event")
						{
							reader = ev.Load(reader);

							// The same five IDs that LoadDefaults skips are dropped here, so a
							// file holding them does not reintroduce them.
							if (ev.ID != 27 && ev.ID != 29 && ev.ID != 32 && ev.ID != 24 && ev.ID != 25)
							{
								AddElement(ev);
							}
							ev = new Event();
						}
						break;

					case XmlNodeType.EndElement:
						exit = reader.Name == "Events";
                        break;

					case XmlNodeType.Text:
						break;
                }

                if(exit)
                    break;
            }

            return reader;
        }

        /// <summary>
        /// Every element is cast to Event, so the collection must hold only Event instances.
        /// </summary>
        public XmlWriter Save(XmlWriter writer)
        {
			writer.WriteStartElement("Events");

			foreach (BaseElement e in Elements)
			{
				writer = ((Event)e).Save(writer);
			}

			writer.WriteEndElement();

			return writer;
        }
        #region Handling parameters

        /// <summary>
        /// Clears every Forbidden flag first, so repeated calls reflect only the latest version.
        /// Checks are cumulative. With 0x0A05, only 39 is forbidden. With 0x0900, both thresholds
        /// apply and 37, 38 and 39 are forbidden.
        /// </summary>
        public void PrepareForbiddenEvents(ushort version)
        {
			foreach (BaseElement e in Elements)
			{
				((Event)e).Forbidden = false;
			}


            if(version < 0x0A00)
            {
                foreach (BaseElement e in Elements)
                {
                    switch (((Event)e).ID)
                    {
                        case 37:
                        case 38:
                            ((Event)e).Forbidden = true;
                            break;
                    }
                }
            }

			if (version < 0x0B00)
			{
				foreach (BaseElement e in Elements)
				{
					switch (((Event)e).ID)
					{
						case 39:
							((Event)e).Forbidden = true;
							break;
					}
				}
			}
        }

		/// <summary>
		/// Returns forbidden event IDs as decimal strings, in collection order. The list is empty
		/// when none are forbidden.
		/// </summary>
		public List<string> ListForbiddenEvents()
		{
			List<string> lst = new List<string>();
			foreach (BaseElement e in Elements)
			{
				if (((Event)e).Forbidden)
				{
					lst.Add(((Event)e).ID.ToString());
				}
			}
			return lst;
		}

        /// <summary>
        /// Forbidden events are skipped. After the messages are built, elements marked for removal
        /// are dropped from the collection, so they still contribute messages this one last time.
        /// Removal runs backwards so RemoveAt does not shift indices that have not been visited
        /// yet.
        /// </summary>
        public List<Message> WriteParameters()
        {
            List<Message> messages = new List<Message>();

            foreach (BaseElement e in Elements)
            {
                if (((Event)e).Forbidden)
                    continue;

                foreach (Message m in ((Event)e).WriteParameters())
                {
                    messages.Add(m);
                }
            }

			for (int i = Elements.Count - 1; i >= 0; --i)
				if (Elements[i].MarkedToRemove.Value)
					Elements.RemoveAt(i);
            return messages;
        }

        public List<Message> ReadParameters()
        {
            List<Message> messages = new List<Message>();

            foreach (BaseElement e in Elements)
            {
                if (((Event)e).Forbidden)
                    continue;

                foreach (Message m in ((Event)e).ReadParameters())
                {
                    messages.Add(m);
                }
            }
            return messages;
        }

        /// <summary>
        /// Routes a reply by its register number to the event with that ID. Replies for unknown IDs
        /// are ignored.
        /// </summary>
        internal void HandleParameterChange(ParameterReadResponseMessage msg)
        {
            Event ev = (Event)GetElementByID(msg.Register);
			if (ev != null)
			{
				ev.HandleParameterChange(msg);
			}
        }
        #endregion

        /// <summary>
        /// A code string that UInt16Field cannot parse counts as invalid.
        /// </summary>
        public bool CheckContactID(string code, ushort id)
        {
            UInt16Field parsedCode = new UInt16Field(0);
            if (!parsedCode.FromString(code))
                return false;

            return IsValidContactID(parsedCode.Value, id);
        }

        /// <summary>
        /// 0 and 0x0078 are accepted without checking uniqueness. Any other code is valid only if
        /// no other event holds it; the event with the given id is excluded, so it can keep its own
        /// code. For example, checking 120 for id 38 fails while event 4 holds 120.
        /// </summary>
        public bool IsValidContactID(ushort code, ushort id)
        {
            if (code == 0)
                return true;

            if (code == 0x0078)
                return true;

            foreach (BaseElement e in Elements)
            {
                if (((Event)e).ContactIDCode.Value == code && e.ID != id)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the ID of another event that already holds id's default code. It returns 0 when
        /// there is none or when id has no default; event IDs start at 1, so 0 cannot be mistaken
        /// for an event.
        /// </summary>
        public ushort GetElementUsingDefaultCode(ushort id)
        {
            ushort defaultCode = DefaultCodeByID(id);

            if (defaultCode == 0)
                return 0;

            foreach (BaseElement e in Elements)
            {
                if (((Event)e).ContactIDCode.Value == defaultCode && e.ID != id)
                    return e.ID;
            }

            return 0;
        }

        /// <summary>
        /// Falls back to 0 when the default code is already taken by another event. IDs 4 and 38
        /// both default to 120, so whichever is checked second gets 0 if the other already holds
        /// it.
        /// </summary>
        public ushort GetDefaultCode(ushort id)
        {
            ushort code = DefaultCodeByID(id);
            if (!IsValidContactID(code, id))
                code = 0;
            return code;
        }

        /// <summary>
        /// IDs without a case return 0: 24, 25, 27, 29, 32, 0 and anything above 39.
        /// </summary>
        public static ushort DefaultCodeByID(ushort id)
        {
            ushort rv = 0;
            switch (id)
            {
                case 1:
                    rv = 100;
                    break;
                case 2:
                    rv = 110;
                    break;
                case 3:
                    rv = 115;
                    break;
                case 4:
                    rv = 120;
                    break;
                case 5:
                    rv = 121;
                    break;
                case 6:
                    rv = 130;
                    break;
                case 7:
                    rv = 133;
                    break;
                case 8:
                    rv = 144;
                    break;
                case 9:
                    rv = 301;
                    break;
                case 10:
                    rv = 302;
                    break;
                case 11:
                    rv = 305;
                    break;
                case 12:
                    rv = 306;
                    break;
                case 13:
                    rv = 311;
                    break;
                case 14:
                    rv = 321;
                    break;
                case 15:
                    rv = 351;
                    break;
                case 16:
                    rv = 354;
                    break;
                case 17:
                    rv = 381;
                    break;
                case 18:
                    rv = 384;
                    break;
                case 19:
                    rv = 401;
                    break;
                case 20:
                    rv = 403;
                    break;
                case 21:
                    rv = 408;
                    break;
                case 22:
                    rv = 409;
                    break;
                case 23:
                    rv = 410;
                    break;
                case 26:
                    rv = 421;
                    break;
                case 28:
                    rv = 456;
                    break;
                case 30:
                    rv = 570;
                    break;
                case 31:
                    rv = 602;
                    break;
                case 33:
                    rv = 625;
                    break;
                case 34:
                    rv = 626;
                    break;
                case 35:
                    rv = 627;
                    break;
                case 36:
                    rv = 628;
                    break;

                case 37:
                    rv = 107;
                    break;
                case 38:
                    rv = 120;
                    break;

                case 39:
                    rv = 406;
                    break;
            }
            return rv;
        }

        /// <summary>
        /// Labels come from the localized Strings resources. Unmapped IDs return an empty string.
        /// </summary>
        public static string GetLabel(ushort id)
        {
            switch (id)
            {
                case 1:
                    return Strings.EventMedicalPanic;
                case 2:
                    return Strings.Event24HFireViolation;
                case 3:
                    return Strings.EventFirePanic;
                case 4:
                    return Strings.EventPolicePanic;
                case 5:
                    return Strings.EventClientUnderDuress;
                case 6:
                    return Strings.EventZoneViolationTISI;
                case 7:
                    return Strings.EventZone24HSD;
                case 8:
                    return Strings.EventZoneTampering;
                case 9:
                    return Strings.EventACPowerFailure;
                case 10:
                    return Strings.EventCentralBatteryFailure;
                case 11:
                    return Strings.EventSystemReset;
                case 12:
                    return Strings.EventProgrammingChange;
                case 13:
                    return Strings.EventCentralBatteryMissing;
                case 14:
                    return Strings.EventBuzzerProblem;
                case 15:
                    return Strings.EventTelephoneLineProblem;
                case 16:
                    return Strings.EventCentralCommunicationProblem;
                case 17:
                    return Strings.EventWirelessSensorCommunicationProblem;
                case 18:
                    return Strings.EventWirelessSensorLowPower;
                case 19:
                    return Strings.EventUserDisarm;
                case 20:
                    return Strings.EventCentralAutoArm;
                case 21:
                    return Strings.EventOneTouchArmStayAway;
                case 22:
                    return Strings.EventRemoteControlDisarmed;
                case 23:
                    return Strings.EventRemoteAccessDownloadUpload;
                case 26:
                    return Strings.EventAccessNotAllowedLockedKeyboard;
                case 28:
                    return Strings.EventPartialArmStayBypassForced;
                
                case 30:
                    return Strings.EventZoneBypassed;
                case 31:
                    return Strings.EventPeriodicTest;
                case 33:
                    return Strings.EventDateTimeUserConfigured;
                case 34:
                    return Strings.EventDateTimeChanged;
                case 35:
                    return Strings.EventProgrammingModeEntry;
                case 36:
                    return Strings.EventProgrammingModeExit;
                case 37:
                    return Strings.EventSilentPanic;
                case 38:
                    return Strings.EventAudiblePanicWithIdentifiedUser;

				case 39:
                    return Strings.EventCancelationReport;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Classifies an event by its default code, not by its ID. Listed codes are user events and
        /// everything else is a zone event, including IDs with no default code. For example, ID 5
        /// maps to 121 and is a user event, while ID 1 maps to 100 and is a zone event.
        /// </summary>
        public static ContactIDDataType GetDataType(ushort id)
        {
            switch (DefaultCodeByID(id))
            {
                case 121:
				case 401:
				case 403:
				case 406:
				case 408:
				case 409:
				case 410:
				case 421:
				case 456:
				case 625:
                    return ContactIDDataType.User;
            }

            return ContactIDDataType.Zone;
        }

        /// <summary>
        /// Builds events 1 to 39, skipping five IDs, for 34 events in all. Each default code is
        /// checked against the events added before it, so a duplicate default falls back to 0.
        /// </summary>
        private void LoadDefaults()
        {
            for (ushort i = 1; i <= 39; ++i)
            {
                if (i == 27 || i == 29 || i == 32 || i == 24 || i == 25)
                    continue;

                AddElement(new Event(i, GetDefaultCode(i)));
            }
        }

        public enum ContactIDDataType
        {
            Zone, User
        }
    }
}
