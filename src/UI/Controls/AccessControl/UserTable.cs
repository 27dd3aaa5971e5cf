/*
 * Shows software users as rows of ID, name, an edit button and a remove button, relying on
 * CTableLayout to keep the rows sorted by ID. LoadElements rebuilds the table from a manager. It
 * subscribes the manager's ElementChanged to UpdateElement and the table's DataChanged to the
 * manager's table_DataChanged. Unload detaches both, so each reload must be preceded by Unload or
 * the handlers are attached twice. Removing a user asks for confirmation, drops the user from the
 * manager and the table, then saves. Modifying opens an edit form and, when it returns OK, reloads
 * the table from the form's manager.
 */
using System;
using System.Collections.Generic;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.AccessControl;
using HomeAlarm.Data.Elements;
using System.Windows.Forms;
using HomeAlarm.Properties;

namespace HomeAlarm.UI.Controls.AccessControl
{
    internal class UserTable : CTableLayout
    {
        /// <summary>
        /// Client manager handed on to each edit form; SetClients stores it and it is passed on as
        /// given.
        /// </summary>
        private Clients clMgr;

        #region Fetching and Populating

        /// <summary>
        /// Creates a UserTable
        /// </summary>
        public void Create()
        {
            // Clear removes every row, including the header row, so the header labels are rebuilt
            // in row 0 afterwards.
            Clear();

            AddHeaderLabel("lblHeaderUserID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderUserName", Strings.Name, 1);
            AddHeaderLabel("lblHeaderUserModify", Strings.Modify, 2);
            AddHeaderLabel("lblHeaderUserRemove", Strings.Remove, 3);
        }

        /// <summary>
        /// Removes handlers to exiting managers
        /// </summary>
        public void Unload()
        {
            // Only a SoftwareUserManager had its handlers attached by LoadElements; clearing the
            // reference makes a second Unload do nothing.
            if ((dataManager != null) && (dataManager is SoftwareUserManager))
            {
                    DataChanged -= ((SoftwareUserManager)dataManager).table_DataChanged;
                    dataManager.ElementChanged -= new BaseDataManager.ElementChangedDelegate(UpdateElement);
                    dataManager = null;
            }
        }

        internal void SetClients(Clients clMgr)
        {
            this.clMgr = clMgr;
        }

        internal override void LoadElements(BaseDataManager manager)
        {
            // Resets the table to just the header row, so a reload never leaves rows from a
            // previous manager.
            Create();

            //set handler to existing manager
            dataManager = manager;
            dataManager.ElementChanged += new BaseDataManager.ElementChangedDelegate(UpdateElement);

            // Layout is suspended so all rows are added with one layout pass at the end.
            SuspendLayout();
            for (   int i = 0;
                    i < dataManager.Elements.Count;
                    i++)
            {
                BaseElement item = dataManager.Elements[i];
                // AddRow finds or inserts the row that keeps IDs ascending, whatever the order of
                // the manager's list.
                UpdateScreen(item, AddRow(item.ID));
            }
            ResumeLayout();
            // The manager is cast here, so it must be a SoftwareUserManager; any other type throws
            // after the rows are already built.
            DataChanged += ((SoftwareUserManager)dataManager).table_DataChanged;
        }

        public override void UpdateScreen(BaseElement element, int row)
        {
            // Elements of other types are ignored and the row is left untouched.
            if (!(element is SoftwareUser)) return;

            SoftwareUser user = (SoftwareUser)element;

            int column = 0;

            
            // Each cell is reused when it already holds a control, so redrawing an existing row
            // only updates its texts.
            Label lblIDBox = (Label)GetControlFromPosition(column, row);
            if (lblIDBox == null)
            {
                lblIDBox = AddLabel(String.Format("lblUserID{0}", user.ID), column, row);
            }
            lblIDBox.Text = user.ID.ToString();

            Label lblUsernameBox = (Label)GetControlFromPosition(++column, row);
            if (lblUsernameBox == null)
            {
                lblUsernameBox = AddLabel(String.Format("lblUserName{0}", user.ID), column, row);
            }
            lblUsernameBox.Text = user.Username.ToString();

            ImageButton btnModify = (ImageButton)GetControlFromPosition(++column, row);
            if (btnModify == null)
            {
                btnModify = AddImageButton(String.Format("btnUserModify{0}", user.ID), column, row, Resources.icon_edit);
                // Click handlers are attached only when the button is created, so repeated updates
                // of the same row never add a second handler.
                btnModify.Click += new EventHandler(ModifyElement);
            }

            ImageButton btnRemove = (ImageButton)GetControlFromPosition(++column, row);
            if (btnRemove == null)
            {
                btnRemove = AddImageButton(String.Format("btnUserRemove{0}", user.ID), column, row, Resources.bt_empty);
                btnRemove.Click += new EventHandler(RemoveElement);
            }
        }
        #endregion

        #region Screen Add/Modify

        protected override void RemoveElement(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                // Same steps as CTableLayout.RemoveElement but with a user-specific prompt,
                // followed by saving the manager once the row is gone.
                if (MessageBox.Show(Strings.RemoveUser, Strings.RemoveTitle, MessageBoxButtons.YesNo) ==
                     System.Windows.Forms.DialogResult.Yes)
                {
                    int row = GetRow((Control)sender);
                    if (dataManager != null)
                    {
                        dataManager.RemoveElement(FetchIDFromRow(row));
                    }

                    SuspendLayout();
                    RemoveRow(row);// Remove the row
                    ResumeLayout();

                    ((SoftwareUserManager)dataManager).Save();
                }
            }
        }


        protected void ModifyElement(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                // The row of the clicked button leads to the ID label in column 0 of that row.
                ushort id = FetchIDFromRow(GetRow((Control)sender));

                //loadform
                UserEditForm form = new UserEditForm((SoftwareUserManager)dataManager, clMgr);
                form.LoadUser(id);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Unload runs before LoadElements so the old handlers are detached and not
                    // attached twice; the table is then rebuilt from the form's manager.
                    Unload();
                    LoadElements(form.mgr);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here whatever the result.
                form.Dispose();
            }
        }

        #endregion

    }
}
