/*
 * Shows a three-column grid of clients (ID, name, a visible checkbox) so the user can mark client
 * IDs. Create draws one row per element of a Clients manager through UpdateScreen, and each row's
 * ID is later read back with FetchIDFromRow. MarkVisible and GetMarked work only on rows already
 * drawn. MarkVisible must run after Create or UpdateScreen, because UpdateScreen unchecks the box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.Elements;
using HomeAlarm.Properties;

namespace HomeAlarm.UI.Controls.Client
{
    internal class ViewClientCheckboxes : CTableLayout
    {
        public Clients Manager
        {
            get
            {
                return (Clients)dataManager;
            }
        }

        /// <summary>
        /// Header labels go in columns 0 to 2, the same columns UpdateScreen fills for each client
        /// row.
        /// </summary>
        public void Create(Clients mgr)
        {
            Clear();

            AddHeaderLabel("lblHeaderClientID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderClientName", Strings.Name, 1);
            AddHeaderLabel("lblHeaderClientIsVisible", Strings.Visible, 2);

            dataManager = mgr;

            for (int i = 0; i < dataManager.Elements.Count; i++)
            {
                BaseElement element = dataManager.Elements[i];
                UpdateScreen(element);
            }
        }

        #region updateScreen

        public override void UpdateScreen(BaseElement element)
        {
            if (!(element is HomeAlarm.Data.Elements.Client))
            {
                return;
            }

            HomeAlarm.Data.Elements.Client client = (HomeAlarm.Data.Elements.Client)element;

            int row = FindRowFromID(client.ID);

            int column = 0;

            SuspendLayout();
            // A control already at this cell is reused and only its text is refreshed, so calling
            // UpdateScreen again for the same client does not add a second set of controls.
            Label lblID = (Label)GetControlFromPosition(column, row);
            if (lblID == null)
            {
                lblID = AddLabel(string.Format("lblClientID{0}", client.ID), column, row);
            }
            lblID.Text = client.ID.ToString();

            Label lblName = (Label)GetControlFromPosition(++column, row);
            if (lblName == null)
            {
                lblName = AddLabel(string.Format("lblClientName{0}", client.ID), column, row);
            }
            lblName.Text = client.Name.ToString();

            CheckBox cbVis = (CheckBox)GetControlFromPosition(++column, row);
            if (cbVis == null)
            {
                cbVis = AddCheckBox(string.Format("cbClientIsVisible{0}", client.ID), column, row);
            }
            // The box is cleared on every refresh, so refreshing a row after MarkVisible drops its
            // mark.
            cbVis.Checked = false;

            ResumeLayout();
        }

        #endregion

        #region Checkbox methods

        /// <summary>
        /// Mark checkboxes visible of the desired ids
        /// </summary>
        /// <param name="visibleIDs">List of the ids that ar to be marked</param>
        internal void MarkVisible(List<ushort> visibleIDs)
        {
            // Header cells are labels, so the CheckBox test skips them. For example, visibleIDs
            // {2, 5} checks only the rows showing ID 2 or 5, and an empty list leaves every box
            // unchecked.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is CheckBox)
                {
                    ((CheckBox)ctrl).Checked = visibleIDs.Contains(FetchIDFromRow(GetRow(ctrl)));
                }
            }
        }
        /// <summary>
        /// Obtain a list of the checkboxes that are marked
        /// </summary>
        /// <returns>List of the marked ids</returns>
        internal List<ushort> GetMarked()
        {
            // IDs are collected in the order the checkboxes appear in Controls, not sorted by ID;
            // an empty result means nothing is marked.
            List<ushort> marked = new List<ushort>();
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is CheckBox)
                {
                    if (((CheckBox)ctrl).Checked)
                    {
                        marked.Add(FetchIDFromRow(GetRow(ctrl)));
                    }
                }
            }

            return marked;
        }

        #endregion
    }
}
