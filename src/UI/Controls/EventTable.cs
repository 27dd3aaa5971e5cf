/*
 * Edits a manager's events in a four-column grid: ID, an enabled checkbox, an editable contact ID
 * code and a name. LoadElements binds the table to a manager, subscribing UpdateElement to its
 * ElementChanged and the manager's table_DataChanged to this table's DataChanged; Unload removes
 * both. GetEventData writes a row's typed contact ID back into its event once the manager has
 * checked it for duplicates. The enabled checkbox handler resets the event's code, passes the
 * event to the manager's UpdateElement and then redraws the row.
 */
using System;
using System.Windows.Forms;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.Exceptions;
using HomeAlarm.Properties;

namespace HomeAlarm.UI.Controls
{
    internal class EventTable : CTableLayout
    { 
        public void Create()
        {
            Clear();

            AddHeaderLabel("lblHeaderEventID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderEventEnabled", Strings.Enabled, 1);
            AddHeaderLabel("lblHeaderEventContactID", Strings.ContactID, 2);
            AddHeaderLabel("lblHeaderEventName", Strings.Name, 3);
        }

        public void Unload()
        {
            // Unbinding happens only for an Events manager; any other manager stays attached.
            if(dataManager!=null && dataManager is Events)
            { 
                DataChanged -= ((Events)dataManager).table_DataChanged;
                dataManager.ElementChanged -= UpdateElement;
                dataManager = null;
            }
        }

        internal override void LoadElements(BaseDataManager manager)
        {
            Create();

            dataManager = manager;
            // Removing each handler before adding it keeps a single subscription when the same
            // manager is loaded again, since removing a handler that was never added does nothing.
            dataManager.ElementChanged -= UpdateElement;
            dataManager.ElementChanged += UpdateElement;

            for (int i = 0; i < dataManager.Elements.Count; i++)
            {
                BaseElement element = dataManager.Elements[i];
                UpdateScreen(element);
            }

            DataChanged -= manager.table_DataChanged;
            DataChanged += manager.table_DataChanged;

        }

        /// <summary>
        /// Returns null when the row has no contact box or its ID is 0, and also when another event
        /// already uses the typed code. In that case the stored code is redrawn, and the box is
        /// focused with its text selected for retyping. If UpdateEvent throws an EventException,
        /// the message is shown and the row redrawn, but the element is still returned.
        /// </summary>
        internal Event GetEventData(int row)
        {
            ushort id = FetchIDFromRow(row);

            Event element = (Event)dataManager.GetElementByID(id);

            if (GetControlFromPosition(2, row) == null || id==0)
                return null;

            try
            {
                if (((Events)dataManager).CheckContactID(((CNumericTextBox)GetControlFromPosition(2, row)).Text, element.ID) == true)
                {
                    element.UpdateEvent(((CNumericTextBox)GetControlFromPosition(2, row)).Text);
                }
                else
                {
                    MessageBox.Show(Strings.EventDuplicateContactID);
                    UpdateScreen(element);
                    ((CNumericTextBox)GetControlFromPosition(2, row)).Focus();
                    ((CNumericTextBox)GetControlFromPosition(2, row)).SelectAll();
                    return null;
                }
            }
            catch (EventException e)
            {
                MessageBox.Show(e.Message);
                UpdateScreen(element);
            }

            return element;
        }


        public override void UpdateScreen(BaseElement element)
        {
            UpdateScreen(element, FindRowFromID(element.ID));
        }

        public override void UpdateScreen(BaseElement element, int row)
        {
 
            // Non-events and hidden events draw nothing. SuspendLayout is called only on the
            // drawing path, so it always pairs with the ResumeLayout at the end.
            if (!(element is Event) || !element.Visible.Value)
            {
                return;
            }else
                SuspendLayout();

            Event e = (Event)element;

            int column = 0;


            Label lblID = (Label)GetControlFromPosition(column, row);
            if (lblID == null)
            {
                lblID = AddLabel(string.Format("lblEventID{0}", e.ID), column, row);
            }
            lblID.Text = e.ID.ToString();

            CheckBox enabled = (CheckBox)GetControlFromPosition(++column, row);
            if (enabled == null)
            {
                enabled = AddCheckBox(string.Format("cbEventEnabled{0}", e.ID), column, row);
                // The handler is attached once, when the checkbox is created. Setting Checked
                // below also fires it, which is why the handler ignores a state that equals the
                // event's Enabled.
                enabled.CheckedChanged += this.enabled_CheckedChanged;
            }       
            enabled.Checked = e.Enabled;

            CNumericTextBox tbEventContactID = (CNumericTextBox)GetControlFromPosition(++column, row);
            if (tbEventContactID == null)
            {
                tbEventContactID = AddTextBox(string.Format("tbEventContactID{0}", e.ID), column, row, 4);
            }
            tbEventContactID.Text = e.ContactIDCode.ToString();
            // The contact ID can be edited only while the event is enabled.
            tbEventContactID.Enabled = e.Enabled;

            Label lblName = (Label)GetControlFromPosition(++column, row);
            if (lblName == null)
            {
                lblName = AddLabel(string.Format("tbEventName{0}", e.ID), column, row);
            }
            lblName.Text = Data.Managers.Events.GetLabel(e.ID);

            ResumeLayout();
        }

        #region Events

        void enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                Event eventData = (Event)dataManager.GetElementByID(FetchIDFromRow(GetRow((CheckBox)sender)));
                
                if (eventData != null)
                {
                    bool enable = ((CheckBox)sender).Checked;
                    // Only a real change is handled, which stops the loop when UpdateScreen sets
                    // Checked to the stored value.
                    if (enable != eventData.Enabled)
                    {
                        if (enable)
                        {
                            // Enabling loads this event's default contact ID code. When that
                            // default is 0, the manager is asked for another event ID, and a
                            // nonzero answer is shown to the user in a message.
                            eventData.ContactIDCode.Value = ((Events)dataManager).GetDefaultCode(eventData.ID);

                            if(eventData.ContactIDCode.Value==0)
                            {
                                ushort firstUsingCode = ((Events)dataManager).GetElementUsingDefaultCode(eventData.ID);
                                if (firstUsingCode != 0)
                                {
                                    MessageBox.Show(string.Format(Strings.EventsOtherEventUsingDefaultCode, firstUsingCode));
                                }
                            }
                        }
                        else
                        {
                            // Disabling restores the event's defaults instead.
                            eventData.SetDefaults();
                        }

                        ((Events)dataManager).UpdateElement(eventData);
                        UpdateScreen(eventData);
                    }
                }
            }
        }
        #endregion
    }
}
