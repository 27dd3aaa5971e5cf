/*
 * Shows the zones of a Zones data manager as an editable grid, one row per zone not marked for
 * removal, and keeps related cells consistent while the user edits. LoadElements binds to the
 * manager and adds a row per zone. UpdateScreen creates or refreshes a row's controls, and
 * GetZoneData reads a row back into its zone after checking wireless sensor IDs. Handlers on the
 * definition and sensor-type combo boxes disable or force attribute checkboxes and add or remove
 * options in the other combo box; zones with a double sensor type also bring their paired zone's
 * row in or out. The model button builds a new zone under a name typed into ZoneTemplateNameDialog
 * and raises ZoneTemplateCreated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using HomeAlarm.DataTypes;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.UI.Controls.Zone;
using ZoneElement = HomeAlarm.Data.Elements.Zone;

namespace HomeAlarm.UI.Controls
{
    /// <summary>
    /// The column layout used throughout: 0 ID, 1 name, 2 partition, 3 definition, 4 attributes, 5
    /// sensor type, 6 sensor ID, 7 model button, 8 remove button.
    /// </summary>
    internal class ZoneTable : CTableLayout
    { // ZoneTable
        public delegate void ZoneTemplateDelegate(ZoneElement zone);
        /// <summary>
        /// Backing delegate for ZoneTemplateCreated; it is null while nobody is subscribed.
        /// </summary>
        private ZoneTemplateDelegate zoneTemplateCreated;

        #region Constructors
        public ZoneTable()
            : base()
        {
        } // ZoneTable
        #endregion

        #region Table Creation
        /// <summary>
        /// Clears the grid and writes the header row; these column indexes must match the ones used
        /// by UpdateScreen, GetZoneData and the change handlers.
        /// </summary>
        public void Create()
        { // Create
            Clear();

            AddHeaderLabel("lblHeaderZoneID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderZoneName", Strings.Name, 1);
            AddHeaderLabel("lblHeaderZonePartition", Strings.Partition, 2);
            AddHeaderLabel("lblHeaderZoneDefinition", Strings.Definition, 3);
            AddHeaderLabel("lblHeaderZoneAttributes", Strings.Attributes, 4);
            AddHeaderLabel("lblHeaderZoneSensorType", Strings.SensorType, 5);
            AddHeaderLabel("lblHeaderZoneSensorID", Strings.SensorID, 6);
            AddHeaderLabel("lblHeaderZoneModel", Strings.Model, 7);
            AddHeaderLabel("lblHeaderZoneRemove", Strings.Remove, 8);
        } // Create
        #endregion

        #region Unload
        public void Unload()
        { // Unload
            // Only a Zones manager is detached; with any other manager, or none, nothing changes.
            if (this.dataManager != null && this.dataManager is Data.Managers.Zones)
            {
                this.DataChanged -= ((Data.Managers.Zones)this.dataManager).table_DataChanged;
                this.dataManager.ElementChanged -= this.UpdateElement;
                this.dataManager = null;
            }
        } // Unload
        #endregion

        #region Virtual Methods
        internal override void LoadElements(BaseDataManager manager)
        { // LoadElements
            this.Create();
            this.dataManager = manager;
            // Removing before adding leaves exactly one ElementChanged subscription, even after
            // repeated reloads.
            this.dataManager.ElementChanged -= this.UpdateElement;
            this.dataManager.ElementChanged += this.UpdateElement;

            this.SuspendLayout();
            for (int i = 0; i < this.dataManager.Elements.Count; i++)
            {
                var element = this.dataManager.Elements[i];

                // Zones marked for removal get no row. For every other zone, AddRow reserves a row
                // for its ID, and UpdateScreen fills it.
                if (element.MarkedToRemove.Value == false)
                {
                    this.UpdateScreen(element, AddRow(element.ID));
                }
            }
            this.ResumeLayout();

            // The same remove-then-add pattern keeps a single DataChanged subscription.
            this.DataChanged -= manager.table_DataChanged;
            this.DataChanged += manager.table_DataChanged;
        } // LoadElements
        #endregion

        #region Modification Methods
        internal bool AddZone(ZoneElement zone, bool wireless, bool keyboard)
        { // AddZone

            // An ID of ushort.MaxValue means the zone has none yet. It gets the next free ID from
            // the wireless range, else the keyboard range, else the wired range, so wireless wins
            // when both flags are set.
            if (zone.ID == ushort.MaxValue)
            {
                if (wireless)
                    zone.SetID(this.dataManager.GetNextAvailableID(Zones.InitialWirelessID, Zones.LastWirelessID));
                else if (keyboard)
                    zone.SetID(this.dataManager.GetNextAvailableID(Zones.InitialKeyboardID, Zones.LastRealKeyboardID));
                else
                    zone.SetID(this.dataManager.GetNextAvailableID(Zones.InitialWiredID, Zones.LastRealWiredID));
            }

            // If the range had no free ID, the ID is still ushort.MaxValue and the zone is
            // rejected.
            if (zone.ID == ushort.MaxValue)
                return false;

            // IsKeyboard is set only when the zone is accepted.
            zone.IsKeyboard = keyboard;
            this.AddElement(zone);
            return true;
        } // AddZone

        private ZoneElement FindZoneFromRow(int row)
        { // FindZoneFromRow
            return (ZoneElement) this.dataManager.GetElementByID(this.FetchIDFromRow(row));
        } // FindZoneFromRow

        /// <summary>
        /// Returns null when any of columns 1 to 6 is empty, the row is 0, or no zone has the row's
        /// ID; otherwise it copies the row's controls into the zone and returns it.
        /// </summary>
        internal ZoneElement GetZoneData(int row)
        { // GetZoneData
            ushort id = this.FetchIDFromRow(row);
            ZoneElement el = (ZoneElement)this.dataManager.GetElementByID(id);

            // Check for null pointers
            if (this.GetControlFromPosition(1, row) == null ||
                this.GetControlFromPosition(2, row) == null ||
                this.GetControlFromPosition(3, row) == null ||
                this.GetControlFromPosition(4, row) == null ||
                this.GetControlFromPosition(5, row) == null ||
                this.GetControlFromPosition(6, row) == null ||
                row == 0 || el == null)
                return null;  

            try
            {
                // Check for wireless sensor id / partition duplication
                if (el.IsWireless)
                { // if wireless
                    // For a wireless zone, a false result from CheckIfSensorIDExists for the typed
                    // ID is treated as a duplicate. A warning is shown, the row is redrawn from
                    // the stored zone, focus returns to the sensor ID box, and null is returned.
                    if (!((Zones)dataManager).CheckIfSensorIDExists(id, ((IDTextBox)this.GetControlFromPosition(6, row)).Text))
                    {
                        MessageBox.Show(Strings.ZoneDuplicateSensorID);
                        this.UpdateScreen(el);
                        ((IDTextBox)this.GetControlFromPosition(6, row)).Focus();
                        ((IDTextBox)this.GetControlFromPosition(6, row)).SelectAll();
                        return null;
                    }
                } // if wireless
    
                // UpdateZone takes name, partition, definition, attributes, sensor type and sensor
                // ID in column order 1 to 6.
                el.UpdateZone(((CTextBox)this.GetControlFromPosition(1, row)).Text,
                    ((ComboBox)this.GetControlFromPosition(2, row)).Text,
                    ((ComboBox)this.GetControlFromPosition(3, row)).Text,
                    ((MultipleCheckboxTable)this.GetControlFromPosition(4, row)).Value,
                    ((ComboBox)this.GetControlFromPosition(5, row)).Text,
                    ((IDTextBox)this.GetControlFromPosition(6, row)).Text);
            }
            catch { }
            return el;
        } // GetZoneData
        
        /// <summary>
        /// Asks the manager for the zone paired with el by a double sensor type. If the paired zone
        /// is marked for removal, its row is removed; if it has no row yet, it is added; otherwise
        /// its row is redrawn.
        /// </summary>
        private void CheckDoubleSensorType(ZoneElement el)
        { // CheckDoubleSensorType
            ZoneElement other = ((Zones)dataManager).CheckDoubleSensorType(el);
            if (other != null)
            { // if there is already a sensor with this double type
                if (other.MarkedToRemove.Value) // if added by mistake, delete
                    this.RemoveRow(this.FindRowFromID(other.ID));
                else // update add if exist already
                {
                    // A FindRowFromID result equal to RowStyles.Count is taken as no row for this
                    // ID, so the paired zone is added as a new row.
                    if (this.FindRowFromID(other.ID) == this.RowStyles.Count) 
                        this.AddElement(other);
                    else
                        this.UpdateScreen(other);
                }
            } // if there is already a sensor with this double type
        } // CheckDoubleSensorType

        public override void UpdateScreen(BaseElement element)
        { // UpdateScreen
            // Finds the row that holds the element's ID and draws into it.
            this.UpdateScreen(element, this.FindRowFromID(element.ID));
        } // UpdateScreen
        
        public override void UpdateScreen(BaseElement element, int row)
        { // UpdateScreen
            // Elements that are not zones, or are hidden, are left undrawn.
            if (!(element is ZoneElement) || !element.Visible.Value)
                return;

            ZoneElement el = (ZoneElement) element;
            int col = 0;

            // Label ID
            Label lblID = (Label)this.GetControlFromPosition(col, row);
            // Each control is created only when its cell is empty, so widths, item lists and
            // handlers are set up once per row, and later redraws only refresh values.
            if (lblID == null)
            {
                lblID = this.AddLabel(String.Format("lblZoneID{0}", el.ID), col, row);
            }
            lblID.Text = el.ID.ToString();
            
            // Text Box Name
            CTextBox tbName = (CTextBox)this.GetControlFromPosition(++col, row);
            if (tbName == null)
            {
                tbName = this.AddTextBox(String.Format("tbZoneName{0}", el.ID), col, row, false);
                tbName.Width = 90;
            }
            tbName.Text = el.Name.ToString();

            // ComboBox Partition
            ComboBox cbPartition = (ComboBox)this.GetControlFromPosition(++col, row);
            if (cbPartition == null)
            {
                cbPartition = this.AddComboBox(String.Format("cbZonePartition{0}", el.ID), col, row);
                cbPartition.Width = 60;
                // Partition choices come from the zone's partition members and are filled only at
                // creation.
                foreach (string partition in el.Partition.Members.Values)
                {
                    cbPartition.Items.Add(partition);
                }
            }
            cbPartition.Text = el.Partition.ToString();

            // ComboBox Definition
            ComboBox cbDefinition = (ComboBox)this.GetControlFromPosition(++col, row);
            if (cbDefinition == null)
            {
                cbDefinition = this.AddComboBox(String.Format("cbZoneDefinition{0}", el.ID), col, row);
                cbDefinition.Width = 170;
                foreach (string definition in el.Definition.Members.Values)
                {
                    cbDefinition.Items.Add(definition);
                }
                // The definition handler runs on SelectedIndexChanged, so every new selection
                // reapplies the checkbox and sensor-type rules at once.
                cbDefinition.SelectedIndexChanged += this.cbZoneDefinition_Leave;
            }
            cbDefinition.Text = el.Definition.ToString();

            // MultipleCheckboxTable
            MultipleCheckboxTable checkboxTable = (MultipleCheckboxTable)this.GetControlFromPosition(++col, row);
            if (checkboxTable == null)
            {
                checkboxTable = this.AddCheckboxTable(String.Format("mctAttributes{0}", el.ID), col, row);
                // Adds one checkbox per attribute member, keyed by its weight; the boxes are then
                // set from el.Attributes.Value on every draw.
                foreach (BoolByteField boolbyte in el.Attributes.Members)
                {
                    checkboxTable.AddCheckbox(boolbyte.Name, boolbyte.Weight);
                }
            }
            checkboxTable.Value = el.Attributes.Value;

            // ComboBox SensorType
            ComboBox cbSensorType = (ComboBox)this.GetControlFromPosition(++col, row);
            if (cbSensorType == null)
            {
                cbSensorType = this.AddComboBox(String.Format("cbZoneSensorType{0}", el.ID), col, row);
                cbSensorType.Width = 170;

                foreach (string sensortype in el.SensorType.Members.Values)
                {
                    cbSensorType.Items.Add(sensortype);
                }
                // Virtual zones get no sensor-type handler, and their combo box is disabled below.
                if (!el.IsVirtual)
                    cbSensorType.SelectionChangeCommitted += this.CheckSensorTypeChange;
            }
            cbSensorType.Text = el.SensorType.ToString();

            // Disabled on every redraw of a virtual zone; no code in this class re-enables it.
            if (el.IsVirtual)
                cbSensorType.Enabled = false;

            // Text Box SensorID
            IDTextBox txtSensorID = (IDTextBox)this.GetControlFromPosition(++col, row);
            if (txtSensorID == null)
            {
                txtSensorID = this.AddSensorIDTextBox(String.Format("tbZoneSensorID{0}", el.ID), col, row);
                txtSensorID.Width = 90;
                // The sensor ID box reports bad input through RegExNoMatch and InvalidVerifier,
                // which are handled by the two warning methods further down.
                txtSensorID.RegExNoMatch += this.ZoneSensorMismatch;
                txtSensorID.InvalidVerifier += this.ZoneSensorInvalidVerifier;
            }
            txtSensorID.Text = el.SensorID.ToString();
            // Only wireless zones can edit the sensor ID.
            if (!el.IsWireless)
                txtSensorID.Enabled = false;

            // GenerateModel button
            ImageButton imageTemplate = (ImageButton)this.GetControlFromPosition(++col, row);
            if (imageTemplate == null)
            {
                imageTemplate = this.AddImageButton(String.Format("btnZoneGenerateModel{0}", el.ID), col, row, Resources.icon_gerar_modelo);
                imageTemplate.Click += this.GenerateTemplate;
            }
            // Virtual zones cannot generate a model or be removed from the grid.
            if (el.IsVirtual)
                imageTemplate.Enabled = false;

            // Remove button
            ImageButton imageRemove = (ImageButton)this.GetControlFromPosition(++col, row);
            if (imageRemove == null)
            {
                imageRemove = this.AddImageButton(String.Format("btnZoneRemove{0}", el.ID), col, row, Resources.bt_empty);
                imageRemove.Click += this.RemoveElement;
            }
            if (el.IsVirtual)
                imageRemove.Enabled = false;

            // The paired zone is reconciled only after this row's controls all exist.
            if (el.HasDoubleSensorType)
                this.CheckDoubleSensorType(el);

            // Runs the definition rules once per draw, with the definition combo box as sender and
            // no event args, so the checkboxes reflect the stored definition even before any user
            // change.
            this.cbZoneDefinition_Leave(cbDefinition, null);
        } // UpdateScreen
        
        /// <summary>
        /// An intelligent definition, or a PIR sensor type, disables and clears the chime checkbox;
        /// otherwise chime is re-enabled. A 24-hour supervisory definition disables and clears
        /// audible, a standard 24-hour fire definition disables and sets it, and any other
        /// definition re-enables it. Forced values are written straight into el.Attributes.Value.
        /// For wireless zones, the PIR sensor option is removed from the sensor-type list while the
        /// definition is intelligent, and put back otherwise.
        /// </summary>
        private void cbZoneDefinition_Leave(Object sender, EventArgs e)
        { // cbZoneDefinition_Leave
            if (sender is Control)
            {
                int row = GetRow((Control)sender);

                ZoneElement el = (ZoneElement)this.dataManager.GetElementByID(this.FetchIDFromRow(row));

                Control chkbox = GetControlFromPosition(4, row);
                if (chkbox != null)
                {
                    MultipleCheckboxTable tbchk = chkbox as MultipleCheckboxTable;

                    // The definition is tested against the combo box's current text, while the
                    // sensor-type test takes no argument.
                    if (el.Definition.IsIntelligent(((ComboBox)sender).Text) || el.SensorType.IsPIR())
                    {
                        tbchk.EnableCheckbox(false, el.Attributes.ChimeWeight);
                        tbchk.SetCheckbox(false, el.Attributes.ChimeWeight);
                        el.Attributes.Value = tbchk.Value;
                    }
                    else
                    {
                        tbchk.EnableCheckbox(true, el.Attributes.ChimeWeight);
                    }

                    if (el.Definition.IsSupervisory24H(((ComboBox)sender).Text))
                    {
                        tbchk.EnableCheckbox(false, el.Attributes.AudibleWeight);
                        tbchk.SetCheckbox(false, el.Attributes.AudibleWeight);
                        el.Attributes.Value = tbchk.Value;
                    }
                    else if (el.Definition.IsStandard24HoursFire(((ComboBox)sender).Text))
                    {
                        tbchk.EnableCheckbox(false, el.Attributes.AudibleWeight);
                        tbchk.SetCheckbox(true, el.Attributes.AudibleWeight);
                        el.Attributes.Value = tbchk.Value;
                    }
                    else
                    {
                        tbchk.EnableCheckbox(true, el.Attributes.AudibleWeight);
                    }

                    ComboBox cb;
                    if (el.Definition.IsIntelligent(((ComboBox)sender).Text))
                    {
                        if (el.IsWireless)
                        {
                            cb = GetControlFromPosition(5, row) as ComboBox;
                            // The Contains checks keep the PIR option from being added twice or
                            // removed when absent.
                            if (cb.Items.Contains(Strings.PIRSensor))
                                cb.Items.Remove(Strings.PIRSensor);
                        }
                    }
                    else
                    {
                        if (el.IsWireless)
                        {
                            cb = GetControlFromPosition(5, row) as ComboBox;
                            if (!cb.Items.Contains(Strings.PIRSensor))
                                cb.Items.Add(Strings.PIRSensor);
                        }
                    }
                }
            }
        } // cbZoneDefinition_Leave

        /// <summary>
        /// Runs when the user commits a sensor-type choice. It first reads the row into its zone
        /// and reconciles the paired zone, then mirrors the definition rules: a PIR sensor or an
        /// intelligent definition disables and clears chime. A PIR sensor also removes the
        /// Intelligent option from the definition list, and any other type puts it back.
        /// </summary>
        private void CheckSensorTypeChange(Object sender, EventArgs e)
        { // CheckSensorTypeChange
            if (sender is Control)
            {
                // GetZoneData runs first, so the zone already holds the newly chosen sensor type
                // when the pairing check runs.
                this.CheckDoubleSensorType(this.GetZoneData(this.GetRow((Control)sender)));

                int row = GetRow((Control)sender);

                ZoneElement el = (ZoneElement)this.dataManager.GetElementByID(this.FetchIDFromRow(row));

                Control chkbox = GetControlFromPosition(4, row);
                if (chkbox != null)
                {
                    MultipleCheckboxTable tbchk = chkbox as MultipleCheckboxTable;

                    // The sensor type is tested against the combo box's current text, while the
                    // definition test takes no argument.
                    if (el.SensorType.IsPIR(((ComboBox)sender).Text) || el.Definition.IsIntelligent())
                    {
                        tbchk.EnableCheckbox(false, el.Attributes.ChimeWeight);
                        tbchk.SetCheckbox(false, el.Attributes.ChimeWeight);
                        el.Attributes.Value = tbchk.Value;
                    }
                    else
                    {
                        tbchk.EnableCheckbox(true, el.Attributes.ChimeWeight);
                    }

                    ComboBox cb;
                    if (el.SensorType.IsPIR(((ComboBox)sender).Text))
                    {
                        cb = GetControlFromPosition(3, row) as ComboBox;
                        // The Contains checks keep the Intelligent option from being added twice
                        // or removed when absent.
                        if (cb.Items.Contains(Strings.Intelligent))
                            cb.Items.Remove(Strings.Intelligent);
                    }
                    else
                    {
                        cb = GetControlFromPosition(3, row) as ComboBox;
                        if (!cb.Items.Contains(Strings.Intelligent))
                            cb.Items.Add(Strings.Intelligent);
                    }
                }
            }
        } // CheckSensorTypeChange

        /// <summary>
        /// Warns, redraws the row from the stored zone so the rejected sensor ID is replaced, and
        /// returns focus to the box.
        /// </summary>
        private void ZoneSensorInvalidVerifier(Object sender, EventArgs e)
        { // ZoneSensorInvalidVerifier
            MessageBox.Show(Strings.ZoneSensorInvalidVerifier);
            if (sender is Control)
            {
                this.UpdateScreen(this.FindZoneFromRow(this.GetRow((Control)sender)));
                ((Control)sender).Focus();
            }
        } // ZoneSensorInvalidVerifier

        /// <summary>
        /// Warns and refocuses without redrawing, so the typed text stays in place for correction.
        /// </summary>
        private void ZoneSensorMismatch(Object sender, EventArgs e)
        { // ZoneSensorMismatch
            MessageBox.Show(Strings.ZoneSensorError);
            if (sender is Control)
            {
                ((Control)sender).Focus();
            }
        } // ZoneSensorMismatch
        #endregion

        /// <summary>
        /// After confirmation, the row's zone is marked for removal. A non-null result from
        /// MarkForRemoval is a second zone, and its row is removed too, before the clicked row.
        /// With no manager bound, only the clicked row is removed.
        /// </summary>
        protected override void RemoveElement(Object sender, EventArgs e)
        { // RemoveElement
            if (sender is Control)
            {
                if (MessageBox.Show(Strings.RemoveZone, Strings.RemoveTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    int row = GetRow((Control)sender);

                    this.SuspendLayout();
                    if (this.dataManager != null)
                    {
                        ushort id = this.FetchIDFromRow(row);
                        ZoneElement el = ((Zones)this.dataManager).MarkForRemoval(id);

                        // Check if there is a second element (SensorType=DoubleZone) to be deleted
                        if (el != null)
                        { // if el != null
                            this.RemoveRow(this.FindRowFromID(el.ID));
                        } // if el != null
                    }

                    this.RemoveRow(row);
                    this.ResumeLayout();
                }
            }
        } // RemoveElement

        #region Zone templates
        private void GenerateTemplate(Object sender, EventArgs e)
        { // GenerateTemplate
            // The ID is read from the clicked button's row before the modal dialog opens.
            ushort id = this.FetchIDFromRow(this.GetRow((Control)sender));

            ZoneTemplateNameDialog dialog = new ZoneTemplateNameDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ZoneElement zone = (ZoneElement)this.dataManager.GetElementByID(id);
                if (zone != null)
                {
                    // Builds a new zone from the clicked row's zone and gives it the typed name;
                    // an empty name is accepted as typed.
                    ZoneElement zoneTemplate = new ZoneElement(zone);
                    zoneTemplate.Name.Value = dialog.ModelName;
                    this.CreateZoneTemplate(zoneTemplate);
                }
            }
        } // GenerateTemplate

        /// <summary>
        /// The explicit accessors only forward to the backing delegate, which lets
        /// CreateZoneTemplate test it for null and invoke it directly.
        /// </summary>
        public event ZoneTemplateDelegate ZoneTemplateCreated
        { // ZoneTemplateCreated
            add
            {
                this.zoneTemplateCreated += value;
            }
            remove
            {
                this.zoneTemplateCreated -= value;
            }
        } // ZoneTemplateCreated

        /// <summary>
        /// Raises ZoneTemplateCreated with the zone; with no subscribers, nothing happens.
        /// </summary>
        public void CreateZoneTemplate(ZoneElement zone)
        { // CreateZoneTemplate
            if (this.zoneTemplateCreated != null)
            {
                this.zoneTemplateCreated(zone);
            }
        } // CreateZoneTemplate
        #endregion

    } // ZoneTable
}
