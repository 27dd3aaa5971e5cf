/*
 * Base table for lists of data elements: row 0 holds header labels and each later row shows one
 * element, with its ID as the text of a Label in column 0. Rows are kept in ascending ID order.
 * AddRow uses FindRowFromID to reuse the row of a known ID or to insert a new row before the first
 * larger ID. RemoveRow disposes a row's controls and shifts the rows below it up. Subclasses
 * implement LoadElements and UpdateScreen. The Add helpers place controls whose Leave or
 * ValueChanged events feed OnDataChanged, which raises DataChanged with the control's row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using System.Drawing;
using HomeAlarm.Data.Managers;
using HomeAlarm.Properties;
using HomeAlarm.Utils;
using HomeAlarm.UI.Controls.Base;

namespace HomeAlarm.UI.Controls
{
    /// <summary>
    /// Class that serves as basis for tables of data elements
    /// </summary>
    public class CTableLayout : TableLayoutPanel
    {
        /// <summary>
        /// Manager whose elements the table shows; subclasses set it in LoadElements, and
        /// AddElement and RemoveElement use it.
        /// </summary>
        protected BaseDataManager dataManager;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// Inits the base for the table
        /// </summary>
        public CTableLayout()
        {
            InitializeComponent();

            // Double buffering cuts flicker while rows are rebuilt.
            DoubleBuffered = true;

            //Default values
            GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            // Together with AddRows growth, the panel sizes itself to fit its rows.
            AutoSize = true;
            CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            BackColor = Color.White;
            
        }
        
        #region Control Functions

        #region AddTextBoxes

        /// <summary>
        /// Creates a Textbox with the hex validator
        /// </summary>
        /// <param name="name"></param>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        internal CHexTextBox AddHexTextBox(string name, int column, int row, int numc)
        {
            CHexTextBox txtBox = new CHexTextBox(numc);

            txtBox.Name = name;
            // DataChanged is raised when focus leaves; CHexTextBox raises Leave only when its text
            // has the required digit count.
            txtBox.Leave += new EventHandler(OnDataChanged);
            txtBox.Anchor = AnchorStyles.None;
            AddToControls(txtBox, column, row);

            return txtBox;
        }

        /// <summary>
        /// Normal Text
        /// </summary>
        /// <param name="name"></param>
        /// <param name="numeric"></param>
        /// <returns></returns>
        internal CTextBox AddTextBox(string name, int column, int row, bool numeric)
        {
            CTextBox txtBox = new CTextBox(numeric);

            txtBox.Name = name;
            txtBox.Leave += new EventHandler(OnDataChanged);
            txtBox.Anchor = AnchorStyles.None;

            AddToControls(txtBox, column, row);

            return txtBox;
        }
        //only numeric
        internal CNumericTextBox AddTextBox(string name, int column, int row, int size)
        {
            CNumericTextBox txtBox = new CNumericTextBox();

            txtBox.Name = name;
            txtBox.Leave += new EventHandler(OnDataChanged);
            txtBox.Anchor = AnchorStyles.None;
            // Replaces the default limit of 20 set by CNumericTextBox.
            txtBox.MaxLength = size;

            AddToControls(txtBox, column, row);

            return txtBox;
        }
        /// <summary>
        /// Adds a TextBox with a Mask set on Creation
        /// </summary>
        /// <param name="name"></param>
        /// <param name="column"></param>
        /// <param name="numeric"></param>
        /// <returns></returns>
        internal CMaskedTextBox AddMaskedTextBox(string name, int column, int row, bool numeric, string mask)
        {
            CMaskedTextBox txtBox = new CMaskedTextBox(mask, numeric);

            txtBox.Name = name;
            txtBox.Leave += new EventHandler(OnDataChanged);
            txtBox.Anchor = AnchorStyles.None;

            AddToControls(txtBox, column, row);

            return txtBox;
        }

        /// <summary>
        /// return normal Masked textbox
        /// </summary>
        /// <param name="name"></param>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <param name="numc"></param>
        /// <returns></returns>
        internal CMaskedTextBox AddMaskedTextBox(string name, int column, int row, int numc)
        {
            CMaskedTextBox txtBox = new CMaskedTextBox(numc);

            txtBox.Name = name;
            txtBox.Leave += new EventHandler(OnDataChanged);
            txtBox.Anchor = AnchorStyles.None;

            AddToControls(txtBox, column, row);

            return txtBox;
        }

        /// <summary>
        /// Creates TextBox for sensors
        /// </summary>
        /// <param name="name"></param>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        internal IDTextBox AddSensorIDTextBox(string name, int column, int row)
        {
            IDTextBox txtBox = new IDTextBox();

            txtBox.Name = name;
            // IDTextBox raises Leave only for a well-formed ID with a correct check digit, so
            // DataChanged never reports an invalid one.
            txtBox.Leave += new EventHandler(OnDataChanged);
            txtBox.Anchor = AnchorStyles.None;

            AddToControls(txtBox, column, row);

            return txtBox;
        }

        #endregion
        #region AddComboBox

        internal ComboBox AddComboBox(string name, int column, int row)
        {
            ComboBox cmbBox = new ComboBox();

            cmbBox.Name = name;
            cmbBox.Leave += new EventHandler(OnDataChanged);
            cmbBox.Anchor = AnchorStyles.None;
            // DropDownList allows only items from the list, with no typed text.
            cmbBox.DropDownStyle = ComboBoxStyle.DropDownList;

            AddToControls(cmbBox, column, row);

            return cmbBox;
        }

        #endregion

        #region Add Buttons
        internal CheckBox AddCheckBox(string name, int column, int row)
        {
            CheckBox cb = new CheckBox();

            cb.Name = name;
            cb.Leave += new EventHandler(OnDataChanged);
            cb.Anchor = AnchorStyles.None;
            cb.Text = "";
            cb.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Same row-style handling as AddToControls, but the check box keeps its default
            // margin.
            if (RowStyles.Count <= row)
                RowStyles.Add(new RowStyle(SizeType.AutoSize));

            Controls.Add(cb, column, row);

            return cb;
        }

        public void AddHeaderLabel(string name, string text, int column)
        {
            Label lbl = new Label();

            lbl.Text = text;
            lbl.BackColor = Color.FromArgb(64, 90, 125);
            lbl.ForeColor = Color.White;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Dock = DockStyle.Fill;

            // Header cells always go in row 0, which data rows never use.
            AddToControls(lbl, column, 0);
        }
        public Label AddLabel(string name, int column, int row)
        {
            Label lbl = new Label();

            lbl.Name = name;
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;

            AddToControls(lbl, column, row);
            
            return lbl;
        }

        public ImageButton AddImageButton(string name, int column, int row, Bitmap image)
        {
            ImageButton btn = new ImageButton();

            btn.Name = name;
            // All four image slots get the same bitmap, so the button looks the same on hover and
            // on press.
            btn.Image = btn.ImageDefault = btn.ImageHover = btn.ImagePress = image;

            btn.Anchor = AnchorStyles.None;
            AddToControls(btn, column, row);

            return btn;
        }

        public MultipleCheckboxTable AddCheckboxTable(string name, int column, int row) 
        {
            MultipleCheckboxTable table = new MultipleCheckboxTable(2);

            table.Name = name;
            table.Anchor = AnchorStyles.None;
            AddToControls(table, column, row);

            // Changes are reported through ValueChanged rather than Leave.
            table.ValueChanged += new EventHandler(OnDataChanged);
            return table;
        }
       
        #endregion

        #endregion

        #region Generals

        /// <summary>
        /// Adds to the Table and sets Dockstyle to Fill
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="column"></param>
        /// <param name="row"></param>
        private void AddToControls(Control ctrl, int column, int row)
        {
            ctrl.Margin = new Padding(0, 0, 0, 0);

            // Appends one AutoSize row style when the target row has none, so a cell placed in the
            // next new row gets its own style.
            if (RowStyles.Count <= row)
                RowStyles.Add(new RowStyle(SizeType.AutoSize));

            Controls.Add(ctrl, column, row);
        }

        internal int AddRow(ushort id)
        {
            // Returns the existing row for a known ID, or RowStyles.Count when the ID is absent or
            // is ushort.MaxValue.
            int row=FindRowFromID(id); //new row

            int endRow = row;
            // Only a new ID reaches this branch; a known ID keeps its row and the caller just
            // redraws it.
            if (row == RowStyles.Count)
            {
                //incremental order
                if (id != ushort.MaxValue)
                {
                    // Row 0 is the header, so the scan starts at 1 and stops at the first ID
                    // larger than the new one; ushort.MaxValue skips the scan and always goes
                    // last.
                    for (int i = 1; i < RowStyles.Count; i++)
                    {
                        if (GetControlFromPosition(0, i) is Label)
                        {
                            if (id < int.Parse(((Label)GetControlFromPosition(0, i)).Text))
                            {
                                row = i;
                                break;
                            }
                        }
                    }
                }
            
                // Example: with IDs 3 and 7 in rows 1 and 2 (three styles), adding 5 picks row 2,
                // inserts a style there, moves ID 7's controls to row 3 and returns 2.
                RowStyles.Insert(row, new RowStyle(SizeType.AutoSize));
                // Appending at the end needs no shift, since no control sits at or below the new
                // row.
                if (row < endRow)//not last row
                {
                    foreach (Control ctrl in Controls)
                    {
                        int newRow = GetRow(ctrl);
                        if (newRow >= row)
                        {
                            SetRow(ctrl, newRow + 1);
                        }
                    }
                }
                return row;
            }
            return row;
        }

        internal void AddElement(BaseElement element)
        {
            // The element is given to the manager before its row is placed and drawn from its ID.
            dataManager.AddElement(element);
            SuspendLayout();
            UpdateScreen(element, AddRow(element.ID));
            ResumeLayout();
        }

        internal virtual void LoadElements(BaseDataManager manager)
        {
            //To be implemented in sub classes
        }

        /// <summary>
        /// Requires Parent to be set, since the parent's layout is suspended and resumed around the
        /// removal.
        /// </summary>
        internal void Clear()
        {
            // ensure the execution of PerformLayout()
            // on the entire Form after the clear
            this.Parent.SuspendLayout();

            // insure no messages are processed until
            // we are ready to update everything
            this.SuspendLayout();

            // loop till no rows in any TLP are remaining
            while (this.RowStyles.Count > 0)
            {
                // Removing row 0 repeatedly empties the whole table, header included, because
                // every later row moves up each time.
                RemoveRow(0);
            }

            // see above
            this.Parent.ResumeLayout();

            // finish-up in preparation of processing
            this.ResumeLayout();

            // Refresh repaints the now empty table at once.
            this.Refresh();
        }

        protected void RemoveRow(int rowNumber)
        {
            // An index equal to the row count names no row and is ignored; this is what
            // FindRowFromID returns for an unknown ID.
            if (rowNumber == RowStyles.Count) return;


            // Delete all controls of the row that shift to be removed
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards because removing a control shifts the indexes of the
                // controls after it.
                Control c = this.Controls[i];
                int row = GetRow(c);
                if (row == rowNumber)
                {
                    this.Controls.Remove(c);
                    // Removed controls are disposed here, so any references held elsewhere must
                    // not be reused.
                    c.Dispose();
                }
            }

            // Remove the row from the row styles
            this.RowStyles.RemoveAt(rowNumber);
            // Move up controls that are in lower rows
            foreach (Control c in this.Controls)
            {
                int row = this.GetRow(c);
                if (row > rowNumber)
                {
                    // Each control below the removed row moves up one, keeping rows contiguous
                    // after the style is removed.
                    this.SetRow(c, row - 1);
                }
            }
        }

        /// <summary>
        /// Event when data is to be removed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void RemoveElement(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                if (MessageBox.Show(Strings.RemoveCheck, Strings.RemoveTitle, MessageBoxButtons.YesNo) ==
                     System.Windows.Forms.DialogResult.Yes)
                {
                    int row = GetRow((Control)sender);
                    if (dataManager != null)
                    {
                        // The manager is updated before the row is removed, because the ID is read
                        // from the row's column 0 label.
                        dataManager.RemoveElement(FetchIDFromRow(row));
                    }

                    SuspendLayout();
                    RemoveRow(row);// Remove the row
                    ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Determines id number for current row
        /// </summary>
        /// <param name="row"></param>
        protected ushort FetchIDFromRow(int row)
        {
            // Row 0 is the header and yields 0; other rows parse their column 0 label as a ushort.
            if (row > 0)
            {
                return ushort.Parse(((Label)GetControlFromPosition(0, row)).Text);
            }
            return 0;
        }

        /// <summary>
        /// Determines new row coordinate for id element
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal int FindRowFromID(int id)
        {
            // ushort.MaxValue marks an element without an ID yet, so no lookup is made.
            if (id != ushort.MaxValue)//dont lookup for new
            {
                for (int i = 1; i < RowStyles.Count; i++)
                {
                    if (GetControlFromPosition(0, i) is Label)
                    {
                        if (id == int.Parse(((Label)GetControlFromPosition(0, i)).Text))
                            return i;
                    }
                }
            }
            // When nothing is found, this is the index just past the last row.
            return RowStyles.Count;
        }



        #region Events

        public delegate void ChangedDelegate(CTableLayout table, int row);
        public event ChangedDelegate DataChanged;
        /// <summary>
        /// Event fired when a Data has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDataChanged(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                // Contains also covers nested controls; senders outside this table are ignored.
                if (this.Contains((Control)sender))
                if (DataChanged != null)
                {
                    // Subscribers receive this table and the row of the changed control.
                    DataChanged(this, GetRow((Control)sender));
                }
            }
        }

        protected delegate void UpdateScreenDelegate(BaseElement element);
        protected void UpdateElement(BaseElement element)
        {
            // The manager's ElementChanged may be raised off the UI thread; BeginInvoke queues the
            // update on the control's thread without waiting for it.
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateScreenDelegate(UpdateScreen), element);
            }
            else
            {
                UpdateScreen(element);
            }
        }
        /// <summary>
        /// Empty here; a subclass overrides it to redraw an element given only the element.
        /// </summary>
        public virtual void UpdateScreen(BaseElement element)
        {
            //To be implemented in subclasses
        }

        public virtual void UpdateScreen(BaseElement element, int row)
        {
            //To be implemented in subclasses
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing, before the panel's own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
