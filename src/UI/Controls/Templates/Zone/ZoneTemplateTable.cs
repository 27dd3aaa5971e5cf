/*
 * Shows zone templates as a seven-column grid, one row per zone, and keeps the grid in step with a
 * ZoneTemplateManager. LoadElements builds the header row with Create, fills one row per manager
 * element through UpdateScreen, and hooks ElementChanged and DataChanged; Unload detaches them.
 * UpdateScreen creates a row's controls on first use and afterwards only rewrites their values.
 * GetZoneData reads a row back into a copy of the stored zone. RemoveElement deletes a row from
 * both the manager and the grid, then saves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.Data.Elements;
using HomeAlarm.DataTypes;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.Templates;

namespace HomeAlarm.UI.Controls.Templates.Zone
{
    using Zone = HomeAlarm.Data.Elements.Zone;

    class ZoneTemplateTable: CTableLayout
    {

        /// <summary>
        /// Clear runs first so that reloading does not duplicate the header. The column indexes 0
        /// to 6 used here are the same ones UpdateScreen fills for each zone row.
        /// </summary>
        public void Create()
        {
            Clear();

            AddHeaderLabel("lblHeaderZoneID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderZoneName", Strings.Name, 1);
            AddHeaderLabel("lblHeaderZonePartition", Strings.Partition, 2);
            AddHeaderLabel("lblHeaderZoneDefinition", Strings.Definition, 3);
            AddHeaderLabel("lblHeaderZoneAttributes", Strings.Attributes, 4);
            AddHeaderLabel("lblHeaderZoneSensorType", Strings.SensorType, 5);
            AddHeaderLabel("lblHeaderZoneRemove", Strings.Remove, 6);
        }
        public void Unload()
        {
            // Only a ZoneTemplateManager had table_DataChanged attached by LoadElements, so only
            // then are there handlers to detach.
            if(dataManager!= null && dataManager is ZoneTemplateManager)
            {
                DataChanged -= (dataManager as ZoneTemplateManager).table_DataChanged;
                dataManager.ElementChanged -= UpdateElement;
                dataManager = null;
            }
        }
        internal override void LoadElements(BaseDataManager manager)
        {
            Create();
            dataManager = manager;
            // Removing before adding keeps a single subscription when LoadElements runs again on
            // the same manager, since removing a handler that is not attached does nothing.
            // DataChanged below uses the same pairing.
            dataManager.ElementChanged -= UpdateElement;
            dataManager.ElementChanged += UpdateElement;
            // Layout is suspended for the whole fill, so the grid lays out once rather than once
            // per added control.
            SuspendLayout();
            for (int i = 0; i < dataManager.Elements.Count; i++)
            {
                BaseElement element = dataManager.Elements[i];
                // AddRow takes the element ID and returns the new row index, and UpdateScreen then
                // fills that empty row with fresh controls.
                UpdateScreen(element, AddRow(element.ID));
            }
            ResumeLayout();
            DataChanged -= (dataManager as ZoneTemplateManager).table_DataChanged;
            DataChanged += (dataManager as ZoneTemplateManager).table_DataChanged;
        }
        internal bool AddZone(Zone zone, bool wireless)
        {
            // The wireless flag is set before the manager stores the zone. zone.ID is read only
            // after the manager's AddZone, so the row carries whatever ID the zone has at that
            // point.
            zone.IsWireless = wireless;

            SuspendLayout();

            (dataManager as ZoneTemplateManager).AddZone(zone);
            UpdateScreen(zone, AddRow(zone.ID));

            ResumeLayout();

            // This always returns true, so the form saves after every Yes or No.
            return true;
        }
        /// <summary>
        /// Returns null when any of columns 1 to 5 is empty in the row, when the row's ID is 0, or
        /// when the manager has no element with that ID. Otherwise it returns a copy that carries
        /// the row's edited values.
        /// </summary>
        internal Zone GetZoneData(int row)
        {
            ushort id = FetchIDFromRow(row);
            Zone zone = (Zone)dataManager.GetElementByID(id);

            if (GetControlFromPosition(1, row) == null ||
                GetControlFromPosition(2, row) == null ||
                GetControlFromPosition(3, row) == null ||
                GetControlFromPosition(4, row) == null ||
                GetControlFromPosition(5, row) == null ||
                id == 0 || zone == null) return null;
            else
            {
                //Name, Partition and Definifion
                try
                {
                    // Any exception from the casts or from UpdateZone is swallowed, and the zone
                    // is still returned with whatever state it has. The row's values go on a
                    // copy, so the stored zone keeps its name when the manager refuses it.
                    zone = new Zone(zone);
                    zone.UpdateZone(
                        ((CTextBox)GetControlFromPosition(1, row)).Text,
                        ((ComboBox)GetControlFromPosition(2, row)).Text,
                        ((ComboBox)GetControlFromPosition(3, row)).Text,
                        ((MultipleCheckboxTable)GetControlFromPosition(4, row)).Value,
                        ((ComboBox)GetControlFromPosition(5, row)).Text,
                        "000000");
                }
                catch
                {
                }

                return zone;
            }
        }
        public override void UpdateScreen(BaseElement element)
        {
            // Looks up the row by the element's ID, then fills it through the overload below.
            UpdateScreen(element, FindRowFromID(element.ID));
        }
        public override void UpdateScreen(BaseElement element, int row)
        {
            if (!(element is Zone)) return;

            Zone zone = (Zone)element;

            // i advances with ++i, so each region below fills the next column. The order must
            // match the header columns set up in Create.
            int i = 0;

            #region ID
            // A null control marks a cell that is not filled yet. Controls are therefore created
            // once per row and only their values change on later updates. Each control's name
            // embeds the zone ID.
            Label controlID = (Label)GetControlFromPosition(i, row);
            if (controlID == null)
            {
                controlID = AddLabel(String.Format("lblZoneID{0}", zone.ID), i, row);
            }
            controlID.Text = zone.ID.ToString();
            #endregion

            #region Name
            CTextBox controlName = (CTextBox)GetControlFromPosition(++i, row);
            if (controlName == null)
            {
                controlName = AddTextBox(String.Format("tbZoneName{0}", zone.ID), i, row, false);
            }
            controlName.Text = zone.Name.ToString();
            #endregion

            #region Partition
            ComboBox controlPartition = (ComboBox)GetControlFromPosition(++i, row);
            if (controlPartition == null)
            {
                controlPartition = AddComboBox(String.Format("cbZonePartition{0}", zone.ID), i, row);
                controlPartition.Width = 100;
                // The choices come from the zone's Members values and are added only when the box
                // is created, so later updates keep the original list and set only Text.
                foreach (string partition in zone.Partition.Members.Values)
                {
                    controlPartition.Items.Add(partition);
                }
            }
            controlPartition.Text = zone.Partition.ToString();
            #endregion 

            #region Definition
            ComboBox controlDefinition = (ComboBox)GetControlFromPosition(++i, row);
            if (controlDefinition == null)
            {
                controlDefinition = AddComboBox(String.Format("cbZoneDefinition{0}", zone.ID), i, row);
                controlDefinition.Width = 170;
                foreach (string definition in zone.Definition.Members.Values)
                {
                    controlDefinition.Items.Add(definition);
                }
            }
            controlDefinition.Text = zone.Definition.ToString();
            #endregion

            #region Attributes
            MultipleCheckboxTable controlAttributes = (MultipleCheckboxTable)GetControlFromPosition(++i, row);
            if (controlAttributes == null)
            {
                controlAttributes = AddCheckboxTable(String.Format("mctAttributes{0}", zone.ID), i, row);
                // Each attribute becomes a checkbox with its weight, and the table's Value is then
                // set from zone.Attributes.Value.
                foreach (BoolByteField boolByte in zone.Attributes.Members)
                {
                    controlAttributes.AddCheckbox(boolByte.Name, boolByte.Weight);
                }
            }
            controlAttributes.Value = zone.Attributes.Value;
            #endregion

            #region Sensor type
            ComboBox controlSensorType = (ComboBox)GetControlFromPosition(++i, row);
            if (controlSensorType == null)
            {
                controlSensorType = AddComboBox(String.Format("cbZoneSensorType{0}", zone.ID), i, row);
                controlSensorType.Width = 170;
                foreach (string sensorType in zone.SensorType.Members.Values)
                {
                    controlSensorType.Items.Add(sensorType);
                }
            }
            controlSensorType.Text = zone.SensorType.ToString();
            #endregion

            #region Remove
            ImageButton controlRemove = (ImageButton)GetControlFromPosition(++i, row);
            if (controlRemove == null)
            {
                // The remove button is added once and wired to RemoveElement, which finds the row
                // from the sender.
                controlRemove = AddImageButton(String.Format("btnZoneRemove{0}", zone.ID), i, row, Resources.bt_empty);
                controlRemove.Click += new EventHandler(RemoveElement);
            }
            #endregion
        }

        protected override void RemoveElement(object sender, EventArgs e)
        {
            if (
                sender is Control)
            {
                if (
                    MessageBox.Show(Strings.RemoveZoneTemplate,
                    Strings.RemoveTitle,
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    // The row comes from the clicked button's cell, and its ID is read before
                    // RemoveRow deletes that row.
                    int row = GetRow((Control)sender);
                    if (dataManager != null)
                    {
                        dataManager.RemoveElement(FetchIDFromRow(row));
                    }
                    // The save that follows runs after the row is gone, so it persists the manager
                    // without the removed element.
                    SuspendLayout();
                    RemoveRow(row);
                    ResumeLayout();
                    (dataManager as ZoneTemplateManager).Save();
                }
            }
        }
    }
}
