/*
 * Hosts the zone template table for a ZoneTemplateManager. The constructor that takes a manager
 * fills the table from it and listens for the manager's duplicate-name event. The header button
 * adds a new wired or wireless zone and saves, and the bottom button saves and closes the dialog
 * with OK. The parameterless constructor leaves mgr null and loads no rows.
 */
using System;
using System.Windows.Forms;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.Templates;

namespace HomeAlarm.UI.Controls.Templates.Zone
{
    public partial class ZoneTemplateForm : Form
    {
        public ZoneTemplateManager mgr = null;

        public ZoneTemplateForm()
        {
            InitializeComponent();
        }
        public ZoneTemplateForm(ZoneTemplateManager modelMgr)
        {
            InitializeComponent();
            this.mgr = modelMgr;
            this.zmTable.LoadElements(mgr);
            mgr.NameAlreadyExists += new ZoneTemplateManager.ushortDelegate(mgr_NameAlreadyExists);
            // The manager outlives the form, so a closed form stops answering its events.
            FormClosed += (sender, e) => mgr.NameAlreadyExists -= mgr_NameAlreadyExists;
            Text = Strings.ZoneTemplates;
            lblText.Text = Strings.ZoneTemplatesMgmnt;
        }

        /// <summary>
        /// Shows the duplicate-name message, then focuses column 1 of that zone's row, which holds
        /// the zone's name text box.
        /// </summary>
        void mgr_NameAlreadyExists(ushort id)
        {
            MessageBox.Show(Strings.TemplateNameAlreadyExists);
            zmTable.GetControlFromPosition(1, zmTable.FindRowFromID(id)).Focus();
        }
        private void ibZoneModelAdd_Click(object sender, EventArgs e)
        {
            this.mgr.Save();
            // Setting DialogResult closes a form that was shown modally.
            DialogResult = DialogResult.OK;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool add = false;
            DialogResult res = MessageBox.Show(
                Strings.AddingZoneTemplateDialog,
                Strings.AddingZoneTemplateTitle,
                MessageBoxButtons.YesNoCancel);

            // Yes adds a wireless zone and No adds a wired one. Cancel adds nothing and skips the
            // save.
            if (res == DialogResult.Yes)
            {
                add = zmTable.AddZone(new HomeAlarm.Data.Elements.Zone(), true);
            }
            else if (res == DialogResult.No)
            {
                add = zmTable.AddZone(new HomeAlarm.Data.Elements.Zone(), false);
            }

            if (add) mgr.Save();

        }
    }
}
