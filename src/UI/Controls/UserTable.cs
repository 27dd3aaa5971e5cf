/*
 * Shows the users of a Users data manager as a grid of editable rows, one per user, under a header
 * row built by Create. LoadElements binds the table to a manager: it subscribes UpdateElement to
 * the manager's ElementChanged and the manager's table_DataChanged to the table's DataChanged,
 * then draws each element through UpdateScreen. Unload removes both subscriptions. UpdateScreen
 * creates a row's controls the first time and only refreshes their values after that, while
 * GetUserData reads a row back, checks its password and writes it into the User. Many members cast
 * the manager to Users, so LoadElements must have been given a Users manager first.
 */
using System;
using System.Windows.Forms;

using HomeAlarm.DataTypes;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Exceptions;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;

namespace HomeAlarm.UI.Controls
{
    /// <summary>
    /// Every method here uses the same column layout: 0 ID label, 1 name text box, 2 password box,
    /// 3 partition combo box, 4 rights checkbox table, 5 remove button.
    /// </summary>
    internal class UserTable : CTableLayout
    { // UserTable

        #region Constructors
        public UserTable()
            : base()
        {
        } // UserTable
        #endregion

        #region Table Creation
        /// <summary>
        /// Clears the table and rebuilds the header row; its column indexes must match the
        /// positions that UpdateScreen and GetUserData read and write.
        /// </summary>
        public void Create()
        { // Create
            Clear();
            AddHeaderLabel("lblHeaderUserID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderUserName", Strings.Name, 1);
            AddHeaderLabel("lblHeaderUserPassword", Strings.Password, 2);
            AddHeaderLabel("lblHeaderUserPartition", Strings.Partition, 3);
            AddHeaderLabel("lblHeaderUserRights", Strings.Rights, 4);
            AddHeaderLabel("lblHeaderUserRemove", Strings.Remove, 5);
        } // Create
        #endregion

        #region Unload
        public void Unload()
        { // Unload
            // Only a Users manager is detached; with any other manager, or none, the subscriptions
            // and the reference stay as they are.
            if (this.dataManager != null && this.dataManager is Data.Managers.Users)
            {
                this.DataChanged -= ((Data.Managers.Users)this.dataManager).table_DataChanged;
                this.dataManager.ElementChanged -= this.UpdateElement;
                // Clearing the reference makes a second Unload do nothing.
                this.dataManager = null;
            }
        } // Unload
        #endregion

        #region Virtual Methods
        internal override void LoadElements(BaseDataManager manager) 
        { // LoadElements
            // Create clears the table first, so every load starts from an empty grid with a fresh
            // header.
            this.Create();
            this.dataManager = manager;
            // Removed first, so that a reload on the same manager (LengthChanged, the summary tab)
            // does not subscribe twice.
            this.dataManager.ElementChanged -= this.UpdateElement;
            this.dataManager.ElementChanged += this.UpdateElement;

            for (int i = 0; i < this.dataManager.Elements.Count; i++)
            {
                var element = this.dataManager.Elements[i];
                // UpdateScreen silently skips elements that are not a User or are not visible, so
                // those get no controls.
                UpdateScreen(element);
            }

            // The same remove-then-add pattern is used for DataChanged, so repeated loads leave
            // exactly one subscription.
            this.DataChanged -= manager.table_DataChanged;
            this.DataChanged += manager.table_DataChanged;
        } // LoadElements
        #endregion

        #region Modification Methods
        internal bool AddNewElement()
        { // AddNewElement
            // Asks the manager for the next free ID in the Users range; ushort.MaxValue means no
            // ID is free, and then nothing is added and false is returned.
            ushort id = this.dataManager.GetNextAvailableID(((Users)this.dataManager).InitialID, ((Users)this.dataManager).LastID);
            if (id != ushort.MaxValue)
            {
                // The new user is built with the current PasswordLength, so its password box
                // matches the length used by the other rows.
                this.AddElement(new User(id, ((Users)this.dataManager).PasswordLength));
                return true;
            }

            return false;
        } // AddNewElement

        /// <summary>
        /// Returns null when any of columns 1 to 4 is empty, the ID is 0, no element has the row's
        /// ID, or the password check throws. If CheckIfPasswordIsValid rejects the text, the User
        /// is returned without being updated.
        /// </summary>
        internal User GetUserData(int row)
        { // GetUserData
            ushort id = this.FetchIDFromRow(row);
            User el = (User)this.dataManager.GetElementByID(id);
            if (el == null)
                new User(id, ((Users)this.dataManager).PasswordLength);
            
            // Check for null pointers
            if (this.GetControlFromPosition(1, row) == null ||
                this.GetControlFromPosition(2, row) == null ||
                this.GetControlFromPosition(3, row) == null ||
                this.GetControlFromPosition(4, row) == null ||
                id == 0 || el == null)
                return null;
            
            try
            {
                // The length check runs before the manager's check: with PasswordLength 4, a
                // 3-character entry throws InvalidPasswordException here, and the manager is never
                // asked.
                if (((CTextBox)this.GetControlFromPosition(2, row)).Text.Length != ((Users)this.dataManager).PasswordLength)
                    throw new InvalidPasswordException();

                // UpdateUser takes the rights (column 4) before the partition (column 3), unlike
                // the column order.
                if (((Users)this.dataManager).CheckIfPasswordIsValid(id, ((CTextBox)this.GetControlFromPosition(2, row)).Text))
                    el.UpdateUser(((CTextBox)this.GetControlFromPosition(1, row)).Text, 
                        ((CTextBox)this.GetControlFromPosition(2, row)).Text, 
                        ((MultipleCheckboxTable)this.GetControlFromPosition(4, row)).Value, 
                        ((ComboBox)this.GetControlFromPosition(3, row)).Text);
                else
                {
                    // The warning appears only if the password box was edited since the last
                    // warning. RecentlyChanged is cleared first, so reading the same row again
                    // does not repeat the message.
                    if (((CTextBox)this.GetControlFromPosition(2, row)).RecentlyChanged)
                    {
                        ((CTextBox)this.GetControlFromPosition(2, row)).RecentlyChanged = false;
                        MessageBox.Show(Strings.UserPasswordRestricted);
                        ((CTextBox)this.GetControlFromPosition(2, row)).Focus();
                        ((CTextBox)this.GetControlFromPosition(2, row)).SelectAll();
                        // Redrawing the row from the element puts the stored password back in
                        // place of the rejected text.
                        this.UpdateScreen(el);
                    }
                }
            }
            catch(UserException ex)
            {
                if (((CTextBox)this.GetControlFromPosition(2, row)).RecentlyChanged)
                {
                    ((CTextBox)this.GetControlFromPosition(2, row)).RecentlyChanged = false;
                    // The exception message is used as a format string, with the password length
                    // as its {0} argument.
                    MessageBox.Show(string.Format(ex.Message, ((Users)this.dataManager).PasswordLength));
                    ((CTextBox)this.GetControlFromPosition(2, row)).Focus();
                    ((CTextBox)this.GetControlFromPosition(2, row)).SelectAll();
                    this.UpdateScreen(el);
                }
                
                // Any UserException yields null, whether or not a warning was shown.
                return null;
            }
            
            return el;
        } // GetUserData
        
        /// <summary>
        /// Finds the row that holds the element's ID and draws into it.
        /// </summary>
        public override void UpdateScreen(BaseElement element)
        { // UpdateScreen
            this.UpdateScreen(element, this.FindRowFromID(element.ID));
        } // UpdateScreen

        public override void UpdateScreen(BaseElement element, int row)
        { // UpdateScreen
            if (!(element is User) || !element.Visible.Value)
                return;

            User el = (User)element;
            int col = 0;

            // Layout is suspended while up to six controls are created or updated, and resumed
            // once at the end.
            this.SuspendLayout();

            // Label ID
            Label lblID = (Label)this.GetControlFromPosition(col, row);
            // Each control is created only when its cell is empty. A redraw therefore reuses the
            // row's controls, and handlers attached at creation stay single.
            if (lblID == null)
            {
                lblID = this.AddLabel(String.Format("lblUserID{0}", el.ID), col, row);
            }
            lblID.Text = el.ID.ToString();

            // Text Box Name
            CTextBox tbName = (CTextBox)this.GetControlFromPosition(++col, row);
            if (tbName == null)
            {
                tbName = this.AddTextBox(String.Format("tbUserName{0}", el.ID), col, row, false);
            }
            tbName.Text = el.Name.ToString();

            // Text Box Password
            CMaskedTextBox maskPassword = (CMaskedTextBox) this.GetControlFromPosition(++col, row);
            if(maskPassword == null)
            {
                // The password box is sized by the manager's PasswordLength; LengthChanged reloads
                // the table after changing that length.
                maskPassword = this.AddMaskedTextBox(String.Format("tbUserPassword{0}", el.ID), col, row, ((Users)this.dataManager).PasswordLength);
            }
            maskPassword.Text = el.Password.ToString();

            // ComboBox Partition
            ComboBox cbPartition = (ComboBox)this.GetControlFromPosition(++col, row);
            if (cbPartition == null)
            {
                cbPartition = this.AddComboBox(String.Format("cbUserPartition{0}", el.ID), col, row);

                // Partition choices come from the element's partition members and are filled only
                // once, when the combo box is created.
                foreach (string partition in el.Partition.Members.Values)
                {
                    cbPartition.Items.Add(partition);
                }
            }
            cbPartition.Text = el.Partition.ToString();

            // MultipleCheckboxTable
            MultipleCheckboxTable checkboxTable = (MultipleCheckboxTable)this.GetControlFromPosition(++col, row);
            if (checkboxTable == null)
            {
                checkboxTable = this.AddCheckboxTable(String.Format("mctUserName{0}", el.ID), col, row);
                // Adds one checkbox per rights member, keyed by its weight. Value is then set from
                // el.Rights.Value on every draw.
                foreach (BoolByteField boolbyte in el.Rights.Members)
                {
                    checkboxTable.AddCheckbox(boolbyte.Name, boolbyte.Weight);
                }
            }
            checkboxTable.Value = el.Rights.Value;

            // Remove button
            ImageButton imageRemove = (ImageButton)this.GetControlFromPosition(++col, row);
            if (imageRemove == null)
            {
                imageRemove = this.AddImageButton(String.Format("btnUserRemove{0}", el.ID), col, row, Resources.bt_empty);
                // The handler is attached only at creation, so one click runs RemoveElement once.
                imageRemove.Click += this.RemoveElement;
            }

            this.ResumeLayout();
        } // UpdateScreen

        /// <summary>
        /// Stores the new password length in the manager and reloads every row. This relies on
        /// LoadElements removing its old subscriptions before adding new ones.
        /// </summary>
        public void LengthChanged(byte len)
        { // LengthChanged
            ((Users)dataManager).SetPasswordLength(len);
            this.LoadElements(dataManager);
        } // LengthChanged
        #endregion

        #region RowColChanged
        /// <summary>
        /// Asks for confirmation, marks the row's ID for removal in the manager, then removes the
        /// row from the grid. With no manager bound, only the row is removed.
        /// </summary>
        protected override void RemoveElement(Object sender, EventArgs e)
        { // RemoveElement
            if (sender is Control)
            {
                if (MessageBox.Show(Strings.RemoveUser, Strings.RemoveTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    int row = GetRow((Control)sender);

                    this.SuspendLayout();
                    if (this.dataManager != null)
                    {
                        ushort id = this.FetchIDFromRow(row);    
                        
                        // Deal with changed users profile
                        ((Users)dataManager).MarkForRemoval(id);
                    }

                    this.RemoveRow(row);
                    this.ResumeLayout();
                }
            }
        } // RemoveElement
        #endregion

    } // UserTable
}
