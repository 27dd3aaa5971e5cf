/*
 * Shows keypad records as a four-column table of ID, name, keypad ID and a remove button, and
 * writes row edits back to a data manager. LoadElements rebuilds the header and rows and
 * subscribes two ways: the manager's ElementChanged refreshes rows here, and this table's
 * DataChanged reaches the manager's table_DataChanged. Unload undoes both subscriptions.
 * UpdateScreen both builds a row on first use and refreshes it later. GetKeyboardData turns a row
 * back into a Keyboard. Removal only marks the element in the manager and drops the row, and
 * marked elements are skipped on the next load.
 */
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls
{
    class KeyboardTable : CTableLayout
    {
        public KeyboardTable()
            : base()
        {
        }

        /// <summary>
        /// Empties the table and writes the header into row 0. The column order here must match the
        /// positions UpdateScreen fills, which are 0 to 3.
        /// </summary>
        public void Create()
        {
            this.Clear();

            AddHeaderLabel("lblHeaderKeyboardID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderKeyboardName", Strings.Name, 1);
            AddHeaderLabel("lblHeaderKeyboardSensorID", Strings.KeyboardID, 2);            
            AddHeaderLabel("lblHeaderKeyboardRemove", Strings.Remove, 3);
        }

        /// <summary>
        /// Does nothing when no manager is loaded or the manager is not a Keyboards. Otherwise it
        /// undoes both subscriptions made in LoadElements and drops the manager, so the next load
        /// starts from nothing.
        /// </summary>
        public void Unload()
        {
            if ((dataManager != null) && (dataManager is Keyboards))
            {
                this.DataChanged -= ((Keyboards)dataManager).table_DataChanged;
                dataManager.ElementChanged -= UpdateElement;
                dataManager = null;
            }
        }

        internal override void LoadElements(BaseDataManager manager)
        {
            this.Create();

            this.dataManager = manager;
            // The manager must be assigned before the rows are built, because the handlers below
            // read it. Removed first, so that a reload on the same manager (the summary tab) does
            // not subscribe twice.
            this.dataManager.ElementChanged -= UpdateElement;
            this.dataManager.ElementChanged += UpdateElement;
            // Layout is suspended so all rows are added in one layout pass instead of one pass per
            // row.
            this.SuspendLayout();

            for (int i = 0; i < this.dataManager.Elements.Count; i++)
            {
                BaseElement elem = this.dataManager.Elements[i];
                // Elements marked for removal stay in the manager's list but get no row.
                if (elem.MarkedToRemove.Value == false)
                {
                    // AddRow returns the new row's index, and its cells are still empty, so
                    // UpdateScreen creates every control.
                    UpdateScreen(elem, AddRow(elem.ID));
                }
            }

            this.ResumeLayout();
            // Unsubscribed before subscribing, as with ElementChanged above, so a reload does not
            // forward each change twice.
            this.DataChanged -= manager.table_DataChanged;
            this.DataChanged += manager.table_DataChanged;
        }

        internal bool AddNewElement()
        {
            // Asks for a free ID between the manager's InitialID and LastID. ushort.MaxValue is
            // taken to mean none is left, and then nothing is added and false is returned.
            ushort id = this.dataManager.GetNextAvailableID(((Keyboards)this.dataManager).InitialID, ((Keyboards)this.dataManager).LastID);
            if (id != ushort.MaxValue)
            {
                this.AddElement(new Keyboard(id));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new Keyboard from the row's cells. Returns null if the name or ID cell is
        /// missing, the row ID is 0, a just-edited keypad ID is rejected, or reading the row
        /// throws, so the stored keypad is left as it was.
        /// </summary>
        internal Keyboard GetKeyboardData(int row)
        {            
            ushort id = this.FetchIDFromRow(row);
            Keyboard kb = new Keyboard(id);

            if ((GetControlFromPosition(1, row) == null) || (GetControlFromPosition(2, row) == null)
                || (id == 0) || (kb == null)) return null;

            try
            {
                // When CheckIfIDExists returns false for this row and the typed keypad ID, the
                // entry is rejected, but only if the box was just edited. The flag is cleared
                // first, so the message shows once per edit. The text is then reset and selected
                // for retyping, and null keeps the stored keypad unchanged.
                if (((Keyboards)this.dataManager).CheckIfIDExists(id, ((IDTextBox)GetControlFromPosition(2, row)).Text) == false)
                {
                    if (((CTextBox)GetControlFromPosition(2, row)).RecentlyChanged == true)
                    {
                        ((CTextBox)GetControlFromPosition(2, row)).RecentlyChanged = false;

                        MessageBox.Show(Strings.KeyboardDuplicateID);
                        ((IDTextBox)GetControlFromPosition(2, row)).Text = "000000000";
                        ((IDTextBox)GetControlFromPosition(2, row)).Focus();
                        ((IDTextBox)GetControlFromPosition(2, row)).SelectAll();
                        return null;
                    }
                }

                // When the box was not recently changed, a false check falls through to here and
                // the row is still read. Any exception from the casts or from UpdateKeyboard is
                // caught below.
                kb.UpdateKeyboard(
                    ((CTextBox)GetControlFromPosition(1, row)).Text,
                    ((IDTextBox)GetControlFromPosition(2, row)).Text);
            }
            catch
            {
                return null;
            }

            return kb;
        }

        public override void UpdateScreen(BaseElement element)
        {
            // Finds the row from the element's ID and refreshes that row.
            this.UpdateScreen(element, FindRowFromID(element.ID));
        }

        public override void UpdateScreen(BaseElement element, int row)
        {
            // Rows for non-Keyboard or hidden elements are left as they are.
            if (!(element is Keyboard) || element.Visible.Value == false) return;

            Keyboard kb = (Keyboard)element;

            // position is incremented before each lookup, so the cells are filled in header order
            // 0, 1, 2, 3.
            int position = 0;

            Label lblID = (Label)GetControlFromPosition(position, row);
            if (lblID == null)
            {
                lblID = AddLabel("lblKeyboardID" + kb.ID, position, row);
            }
            lblID.Text = kb.ID.ToString();

            CTextBox tbName = (CTextBox)GetControlFromPosition(++position, row);
            if (tbName == null)
            {
                tbName = AddTextBox("tbKeyboardName" + kb.ID, position, row, false);
                tbName.Width = 90;
            }
            tbName.Text = kb.Name.ToString();

            IDTextBox tbKeyboardSensorID = (IDTextBox)GetControlFromPosition(++position, row);
            if (tbKeyboardSensorID == null)
            {
                tbKeyboardSensorID = AddSensorIDTextBox("tbKeyboardSensorID" + kb.ID, position, row);
                tbKeyboardSensorID.Width = 90;
                // Handlers are attached only when the box is created, so repeated refreshes do not
                // stack them.
                tbKeyboardSensorID.RegExNoMatch += IDMismatch;
                tbKeyboardSensorID.InvalidVerifier += InvalidVerifier;
            }
            tbKeyboardSensorID.Text = kb.KID.ToString();

            ImageButton btnRemove = (ImageButton)GetControlFromPosition(++position, row);
            if (btnRemove == null)
            {
                btnRemove = AddImageButton("btnKeyboardRemove" + kb.ID, position, row, Resources.bt_empty);
                // RemoveElement finds the row from the clicked button, so the button needs no
                // stored ID.
                btnRemove.Click += RemoveElement;
            }
        }

        /// <summary>
        /// Warns once per edit, using the RecentlyChanged flag, and returns focus to the box
        /// without changing its text.
        /// </summary>
        private void InvalidVerifier(object sender, EventArgs e)
        {
            if (sender is CTextBox)
            {
                if (((CTextBox)sender).RecentlyChanged == true)
                {
                    ((CTextBox)sender).RecentlyChanged = false;

                    MessageBox.Show(Strings.KeyboardIDInvalidVerifier);
                    ((Control)sender).Focus();
                }
            }
        }

        /// <summary>
        /// Warns once per edit. It then restores the stored keypad ID by redrawing the row from the
        /// element whose ID is in that row, and refocuses the box.
        /// </summary>
        private void IDMismatch(object sender, EventArgs e)
        {
            if (sender is CTextBox)
            {
                if (((CTextBox)sender).RecentlyChanged == true)
                {
                    ((CTextBox)sender).RecentlyChanged = false;

                    MessageBox.Show(Strings.KeyboardIDError);
                    UpdateScreen(this.dataManager.GetElementByID
                        (FetchIDFromRow(GetRow(((Control)sender)))));
                    ((Control)sender).Focus();
                }
            }
        }

        protected override void RemoveElement(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                if (MessageBox.Show(Strings.RemoveKeyboard, Strings.RemoveTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The row must be read before RemoveRow, because the ID is fetched from its
                    // cells. Without a manager the row is still removed, but nothing is marked.
                    int row = GetRow((Control)sender);
                    this.SuspendLayout();

                    if (this.dataManager != null)
                    {
                        ushort id = FetchIDFromRow(row);
                        ((Keyboards)this.dataManager).MarkForRemoval(id);
                    }

                    this.RemoveRow(row);
                    this.ResumeLayout();
                }
            }
        }
    }
}
