/*
 * Main window of the program, moving through three pages of tcMain: login, the client list, and
 * the selected client's editor, whose inner tcClient has one tab per section. The constructor
 * loads the user, zone-template and partition-template managers. Login, or startup when user
 * management is off, opens the client list. OpenClient sets ActiveClient, the state every later
 * handler reads. LoadActiveClient then saves and detaches the client through ClientUnload and
 * refills every tab from it. Upload and download configure the shared ProtocolManager from a
 * ConnectionForm and stop it when the progress dialog closes. ibHome walks back from client to
 * list and from list to login.
 */
using HomeAlarm.UI;
using HomeAlarm.Protocol;
using HomeAlarm.Data.Elements;
using HomeAlarm.Utils;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using HomeAlarm.Data.Templates;
using HomeAlarm.UI.Controls.Templates.Zone;
using HomeAlarm.UI.Controls.Templates.Partition;
using System.IO;
using System.Text.RegularExpressions;
using HomeAlarm.Data.AccessControl;
using HomeAlarm.UI.Controls.Zone;

namespace HomeAlarm
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The client being edited; null while the client list or login page is shown. ClientUnload
        /// and most handlers dereference it without checking.
        /// </summary>
        private Client ActiveClient = null;
        /// <summary>
        /// The logged-in user; stays null when user management is disabled, and is cleared again on
        /// logout. New and imported client IDs are added to its VisibleClients.
        /// </summary>
        private SoftwareUser currentUser = null;
        /// <summary>
        /// One ProtocolManager shared by upload, download and buffer export; ConnectionForm
        /// settings are applied to it before each transfer.
        /// </summary>
        private ProtocolManager protocolMgr;
        /// <summary>
        /// Replaced by the template form's manager after that form closes, so later reads see its
        /// edits.
        /// </summary>
        private ZoneTemplateManager zoneTemplateMgr;
		private PartitionTemplateManager partTemplateMgr;
        private SoftwareUserManager softUserMgr;

        /// <summary>
        /// Steps run in dependency order: controls must exist before managers are wired to them,
        /// and the zone template list must be loaded before the combo box is filled from it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            protocolMgr = new ProtocolManager();
            // Older plain client files are converted before the client list reads the folder.
            if (Directory.Exists(Files.CryptographLocalFiles.oldClientsPath))
                Files.CryptographLocalFiles.CryptographAndMove();
            // The client table is built only after any old plain client files have been converted
            // and moved.
            clientTable.Create();
            clientTable.OpenClient += new UI.Controls.ClientTable.OpenClientDelegate(OpenClient);
            // A change of password length in the general settings is passed straight to the user
            // table.
            generalConfigPanel.LengthChanged += new UI.Controls.GeneralConfig.GeneralConfigPanel.LengthChangedDelegate(userTable.LengthChanged);
            DoubleBuffered = true;

            softUserMgr = new SoftwareUserManager();
            softUserMgr.Load();
            loginPanel.SetUserManager(softUserMgr);

            zoneTemplateMgr = new ZoneTemplateManager();
            zoneTemplateMgr.Load();
            // Called directly to fill the template combo box for the first time; both arguments
            // are ignored.
            cbZoneModel_Enter(null, null);
            zoneTable.ZoneTemplateCreated += new UI.Controls.ZoneTable.ZoneTemplateDelegate(zoneTable_ZoneTemplateCreated);
            labelZoneTemplate.Text = Properties.Strings.SelectZoneTemplate;

			partTemplateMgr = new PartitionTemplateManager();
			partTemplateMgr.Load();
		}

        #region MainForm

        /// <summary>
        /// Menu captions come from the localized resource strings, so the designer's texts are only
        /// defaults.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            tsmiExit.Text = Properties.Strings.TSMIExit;
            tsmiExportClient.Text = Properties.Strings.TSMIExportClient;
            tsmiFile.Text = Properties.Strings.TSMIFile;
            tsmiHelp.Text = Properties.Strings.TSMIHelp;
            tsmiImportClient.Text = Properties.Strings.TSMIImportClient;
            tsmiPartitionTemplate.Text = Properties.Strings.TSMIPartitions;
            tsmiTemplate.Text = Properties.Strings.TSMITemplates;
            tsmiUsers.Text = Properties.Strings.TSMIUsers;
            tsmiZoneTemplate.Text = Properties.Strings.TSMIZones;
            tsmiManual.Text = Properties.Strings.Manual;
            tsmiLingua.Text = Properties.Strings.Language;
            tsmiAbout.Text = Properties.Strings.About;
            tsmiExportBuffer.Text = Properties.Strings.TSMIExportBuffer;

            var assembly = Assembly.GetExecutingAssembly();
            var assemblyVersion = assembly.GetName().Version;

            // Format {MAJOR}.{MINOR}.{BUILD} without trailing zeros
            string version = string.Format("v{0:00}.{1:00}.{2:00}", assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
            // Trailing ".00" groups are stripped: version 1.2.0 formats as "v01.02.00" and becomes
            // "v01.02", and 1.0.0 becomes "v01". In 2.0.3 ("v02.00.03") the zero is not trailing,
            // so that string is kept.
            version = Regex.Replace(version, @"(\.00)+$", "");
            
            Text = "Belvavex - Home Alarm - " + version;

            lblClients.Text = Properties.Strings.Clients;

            // With user management off there is no login step: the table is built with the admin
            // flag set and no visible-client list, and the client list opens at once. Otherwise
            // the menu stays hidden until LoginOk.
            if (!softUserMgr.Enabled)
            {
                tsmiUsers.Visible = true;
                clientTable.Create(true, null);
                ibHome.Visible = ibHome.Enabled = true;
                tcMain.SelectedTab = tpClients;
            }
            else
                menuStrip.Visible = false;

			if (softUserMgr.Enabled)
				loginPanel.Focus();
        }

        private void protocolMgr_ExceptionMessage(string error)
        {
            MessageBox.Show(error);
        }

        /// <summary>
        /// The dialog is seeded with the table's next free ID. A created client is also made
        /// visible to the logged-in user, so it still appears when that user's list is rebuilt.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
			NewClientForm newClient = new NewClientForm(clientTable.GetNextAvailableID());
			if (newClient.ShowDialog() == DialogResult.OK)
			{
				clientTable.AddClient(newClient.ReturnClient);
				if (currentUser != null)
					currentUser.VisibleClients.Add(newClient.ReturnClient.ID);
			}
		}
        #endregion

        #region LoginGeneral

        /// <summary>
        /// Only admins see the Users menu. The client table is rebuilt from the user's admin flag
        /// and its list of visible client IDs.
        /// </summary>
        private void loginPanel_LoginOk(SoftwareUser user)
        {
            tsmiUsers.Visible = user.Admin.Value;

            clientTable.Create(user.Admin.Value, user.VisibleClients);
            currentUser = user;

            ibHome.Visible = menuStrip.Visible =
            ibHome.Enabled = true;

            tcMain.SelectedTab = tpClients;
        }
        #endregion

        #region ClientTable

        /// <summary>
        /// ActiveClient is set before any tab changes, because changing tcClient's tab raises
        /// Deselected, whose handler saves ActiveClient and reloads it when leaving Summary.
        /// </summary>
        private void OpenClient(Client client)
        {
            ActiveClient = client;
            
            tcMain.SelectedTab = tpSelectedClient;
            tcClient.SelectedTab = tpClient;

            // Transfer buttons and client export are usable only while a client is open; ibHome
            // turns them off again.
            ibHome.Visible = ibUpload.Visible = ibDownload.Visible =
            ibUpload.Enabled = ibDownload.Enabled = tsmiExportClient.Enabled = true;

            LoadActiveClient();
        }

        /// <summary>
        /// Used both to open a client and to refresh the panels after a download or after leaving
        /// Summary. Layout is suspended so the panels are not laid out one by one while they
        /// refill.
        /// </summary>
        private void LoadActiveClient()
        {
            SuspendLayout();
            // ClientUnload saves the client and removes its parameter handler, so the += that
            // follows leaves exactly one subscription even on a reload.
            ClientUnload();
            protocolMgr.ParameterChanged += new ProtocolManager.ParameterChangedDelegate(ActiveClient.HandleParameterChange);
            clientPanel.LoadClient(ActiveClient, true);

            generalConfigPanel.LoadConfig(ActiveClient.GeneralConfig);
            // Applied to the user collection before the user table loads, so user codes are shown
            // at the configured length.
            ActiveClient.Users.SetPasswordLength(ActiveClient.GeneralConfig.PasswordLength.Value);

            userTable.LoadElements(ActiveClient.Users);
            // The zone ranges are static: the client's own model sets them before its zones load.
            ActiveClient.Zones.SetVersion(ActiveClient.Version);
            zoneTable.LoadElements(ActiveClient.Zones);
            // The PGM table takes its zone bounds from the zone collection after SetVersion has
            // set them.
            pgmTable.SetMinMaxZones(ActiveClient.Zones.MinZone, ActiveClient.Zones.MaxZone);
            pgmTable.LoadElements(ActiveClient.PGMs);
            partitionPanel1.LoadPartition(partTemplateMgr, ActiveClient.Partition1);
            partitionPanel2.LoadPartition(partTemplateMgr, ActiveClient.Partition2);
            keyboardTable.LoadElements(ActiveClient.Keyboards);
            eventTable.LoadElements(ActiveClient.Events);
            
            lblClient.Label = Properties.Strings.Name + ":";
            lblClient.Value = ActiveClient.Name;

            ResumeLayout();
        }
        #endregion

        #region Layout

        /// <summary>
        /// Adds an element to whichever tab is shown. The table methods return false when the limit
        /// is reached, and a matching message is shown. On other tabs nothing happens; their
        /// buttons disable ibAdd.
        /// </summary>
        private void ibAdd_Click(object sender, EventArgs e)
        {
            if (tcClient.SelectedTab == tpUser)
            {
                if (!userTable.AddNewElement())
                    MessageBox.Show(Properties.Strings.NoMoreUsersAllowed);
            }
            else if (tcClient.SelectedTab == tpZone)
            {
                // AddZone takes the zone, then the wireless flag, then the keyboard flag: keyboard
                // is (false, true), wired is (false, false) and wireless is (true, false).
                using (ZoneTypeDialog zoneDialog = new ZoneTypeDialog())
                if (zoneDialog.ShowDialog() == DialogResult.OK)
                {
                    if (zoneDialog.Selected == ZoneTypeDialog.Type.Keyboard)
                    {
                        if (!zoneTable.AddZone(new Zone(), false, true))
                        {
                            MessageBox.Show(Properties.Strings.NoMoreKeyboardZonesAllowed);
                        }
                    }
                    else if (zoneDialog.Selected == ZoneTypeDialog.Type.Wired)
                    {
                        if (!zoneTable.AddZone(new Zone(), false, false))
                        {
                            MessageBox.Show(Properties.Strings.NoMoreWiredZonesAllowed);
                        }
                    }
                    else if (zoneDialog.Selected == ZoneTypeDialog.Type.Wireless)
                    {
                        if (!zoneTable.AddZone(new Zone(), true, false))
                        {
                            MessageBox.Show(Properties.Strings.NoMoreWirelessZonesAllowed);
                        }
                    }
                }
            }
            else if (tcClient.SelectedTab == tpPGM)
            {
                if (!pgmTable.AddNewElement())
                    MessageBox.Show(Properties.Strings.NoMorePGMsAllowed);
            }
            else if (tcClient.SelectedTab == tpKeyboard)
            {
                if (!keyboardTable.AddNewElement())
                    MessageBox.Show(Properties.Strings.NoMoreKeyboardsAllowed);
            }
        }

        /// <summary>
        /// Each section button selects its tab and enables ibAdd only for sections that can grow:
        /// users, zones, PGMs and keyboards.
        /// </summary>
        private void ibClientInformation_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpClient;
            ibAdd.Enabled = false;
        }

        private void ibUsers_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpUser;
            ibAdd.Enabled = true;
        }

        private void ibZones_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpZone;
            ibAdd.Enabled = true;
        }

        private void ibPGMs_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpPGM;
            ibAdd.Enabled = true;
        }

        private void ibKeyboard_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpKeyboard;
            ibAdd.Enabled = true;
        }

        private void ibEvents_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpEvents;
            ibAdd.Enabled = false;
        }

        private void ibPartitions_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpPartition;
            ibAdd.Enabled = false;
        }

        private void ibGeneralConfig_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpGeneralConfig;
            ibAdd.Enabled = false;
        }

        /// <summary>
        /// The loading panel is raised over the summary while LoadClient builds it, and the summary
        /// is brought to the front afterwards.
        /// </summary>
        private void ibSummary_Click(object sender, EventArgs e)
        {
            tcClient.SelectedTab = tpSummary;
            ibAdd.Enabled = false;
            summaryPanel.SendToBack();
            panelLoading.BringToFront();
            summaryPanel.LoadClient(ActiveClient);
            panelLoading.SendToBack();
            summaryPanel.BringToFront();
        }

        /// <summary>
        /// Each tab change saves the client. Leaving Summary also reloads every panel through
        /// ReloadClient, which saves again inside ClientUnload.
        /// </summary>
        private void tcClient_Deselected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tpSummary)
            {
                ReloadClient();
            }

            ActiveClient.Save();
        }

        /// <summary>
        /// Highlights only the button whose tab is now shown, clearing all the others.
        /// </summary>
        private void tcClient_Selected(object sender, TabControlEventArgs e)
        {
            ibClientInformation.SetSelected(e.TabPage == tpClient);
            ibPartitions.SetSelected(e.TabPage == tpPartition);
            ibPGMs.SetSelected(e.TabPage == tpPGM);
            ibSummary.SetSelected(e.TabPage == tpSummary);
            ibUsers.SetSelected(e.TabPage == tpUser);
            ibZones.SetSelected(e.TabPage == tpZone);
            ibGeneralConfig.SetSelected(e.TabPage == tpGeneralConfig);
            ibKeyboard.SetSelected(e.TabPage == tpKeyboard);
            ibEvents.SetSelected(e.TabPage == tpEvents);
        }

        /// <summary>
        /// From the client list, ibHome logs out if user management is on and does nothing
        /// otherwise. From a client, it returns to the list. ClientUnload runs before ActiveClient
        /// is cleared, because it needs the client to save and detach.
        /// </summary>
        private void ibHome_Click(object sender, EventArgs e)
        {           
            if (tcMain.SelectedTab == tpClients)
            {
				if (softUserMgr.Enabled)
				{
					currentUser = null;
					tcMain.SelectedTab = tpLogin;
					ibHome.Visible = menuStrip.Visible = ibHome.Enabled = false;
					loginPanel.Clear();
				}
            }
            else
            {
                tsmiExportClient.Enabled = ibDownload.Visible = ibUpload.Visible =
                ibDownload.Enabled = ibUpload.Enabled = false;

                tcMain.SelectedTab = tpClients;
                ClientUnload();
                ActiveClient = null;
            }
        }

        /// <summary>
        /// Needs a non-null ActiveClient. It detaches the protocol handler, saves the client, and
        /// unloads the panels that LoadActiveClient filled.
        /// </summary>
        private void ClientUnload()
        {
            protocolMgr.ParameterChanged -= ActiveClient.HandleParameterChange;
            
            ActiveClient.Save();
            generalConfigPanel.Unload();
            clientPanel.Unload();
            pgmTable.Unload();
            userTable.Unload();
            zoneTable.Unload();
            keyboardTable.Unload();
            eventTable.Unload();
            summaryPanel.Unload();
        }

        /// <summary>
        /// Sends the client's configuration to the panel. ConnectionForm supplies the serial port,
        /// PSL and password. The client's password length and version are passed to the UploadForm.
        /// </summary>
        private void ibUpload_Click(object sender, EventArgs e)
        {
            using (ConnectionForm connection = new ConnectionForm())
            {
                if (connection.ShowDialog(this) == DialogResult.OK)
                {
                    protocolMgr.Configure(connection.SerialPort, connection.PSL, connection.Password);

                    using (UploadForm f = new UploadForm(
                        protocolMgr,
                        Properties.Strings.UploadProgress,
                        ActiveClient,
                        ActiveClient.GeneralConfig.PasswordLength.Value,
                        ActiveClient.Version))
                    {
                        var res = f.ShowDialog(this);
                        
                        if (res == DialogResult.OK)
                        {
                            string warning = Properties.Strings.UploadComplete;

                            // After a successful upload, any general settings or events that could
                            // not be written are listed in one message.
                            var forbiddenParams = ActiveClient.GeneralConfig.ListForbiddenMembers();
                            if (forbiddenParams.Count > 0)
                            {
                                warning += Properties.Strings.ForbiddenParameterWriteWarn;
                                warning += string.Join(", ", forbiddenParams.ToArray());
                                warning += ". ";
                            }

                            var forbiddenEvents = ActiveClient.Events.ListForbiddenEvents();
                            if (forbiddenEvents.Count > 0)
                            {
                                warning += Properties.Strings.ForbiddenEventWriteWarn;
                                warning += string.Join(", ", forbiddenEvents.ToArray());
                                warning += ". ";
                            }

                            MessageBox.Show(warning);
                        }
                        else if (res == DialogResult.Cancel)
                        {
                            protocolMgr.CancelAllMessages();
                            MessageBox.Show(Properties.Strings.UploadCancelled);
                        }
                    }
                    // Reached whatever the dialog result was, so the manager is stopped and the
                    // client saved even after an error result that shows no message.
                    protocolMgr.Stop();
                    ActiveClient.Save();
                }
            }
        }

        /// <summary>
        /// Reads the panel's configuration into ActiveClient. DownloadOver reloads every panel once
        /// the data has arrived. The result messages use the read warnings rather than the write
        /// ones.
        /// </summary>
        private void ibDownload_Click(object sender, EventArgs e)
        {
            using (ConnectionForm connection = new ConnectionForm())
            {
                if (connection.ShowDialog(this) == DialogResult.OK)
                {
                    protocolMgr.Configure(connection.SerialPort, connection.PSL, connection.Password);

                    using (DownloadForm f = new DownloadForm(
                        protocolMgr,
                        ActiveClient,
                        Properties.Strings.DownloadProgress))
                    {
                        f.DownloadOver += ReloadClient;
                        var res = f.ShowDialog(this);

                        if (res == DialogResult.OK)
                        {
                            string warning = Properties.Strings.DownloadComplete;

                            var forbiddenParams = ActiveClient.GeneralConfig.ListForbiddenMembers();
                            if (forbiddenParams.Count > 0)
                            {
                                warning += Properties.Strings.ForbiddenParameterReadWarn;
                                warning += string.Join(", ", forbiddenParams.ToArray());
                                warning += ". ";
                            }

                            var forbiddenEvents = ActiveClient.Events.ListForbiddenEvents();
                            if (forbiddenEvents.Count > 0)
                            {
                                warning += Properties.Strings.ForbiddenEventReadWarn;
                                warning += string.Join(", ", forbiddenEvents.ToArray());
                                warning += ". ";
                            }

                            MessageBox.Show(warning);
                        }
                        else if (res == DialogResult.Cancel)
                        {
                            protocolMgr.CancelAllMessages();
                            MessageBox.Show(Properties.Strings.DownloadCancelled);
                        }
                        // The handler is removed before the form is disposed, so a later download
                        // does not reload twice.
                        f.DownloadOver -= ReloadClient;
                    }
                    protocolMgr.Stop();
                }
            }
        }

        /// <summary>
        /// Parameterless wrapper used as the DownloadOver handler and when leaving the Summary tab.
        /// </summary>
        private void ReloadClient()
        {
            LoadActiveClient();
        }
        #endregion

        #region MenuStrip

        /// <summary>
        /// The import itself is done in openFileDialog_FileOk.
        /// </summary>
        private void importClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.ShowDialog();
        }
        /// <summary>
        /// Only existing files whose extension is exactly ".pst" are imported; the comparison is
        /// case-sensitive, so "a.PST" is ignored. The imported client's new ID is made visible to
        /// the logged-in user.
        /// </summary>
        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (File.Exists(openFileDialog.FileName))
            {
                if (Path.GetExtension(openFileDialog.FileName) == ".pst")
                {
                    ushort ID = clientTable.ImportClient(new Client(openFileDialog.FileName, true));
                    if (currentUser != null)
                        currentUser.VisibleClients.Add(ID);
                }
            }
        }
        /// <summary>
        /// Without an open client there is nothing to export, so the dialog is not shown.
        /// </summary>
        private void exportClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveClient != null)
            {
                saveFileDialog.ShowDialog();
            }
        }
        /// <summary>
        /// The client is saved first so the copy is current. An existing target is deleted first,
        /// because File.Copy without overwrite throws when the destination exists.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Path.GetExtension(saveFileDialog.FileName) == ".pst")
            {
                ActiveClient.Save();
                // The client's own file already holds them, and is neither deleted nor copied.
                if (string.Equals(Path.GetFullPath(saveFileDialog.FileName), Path.GetFullPath(ActiveClient.clientFilePath), StringComparison.OrdinalIgnoreCase))
                    return;
                if (File.Exists(saveFileDialog.FileName))
                {
                    File.Delete(saveFileDialog.FileName);
                }
                File.Copy(ActiveClient.clientFilePath, saveFileDialog.FileName);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves an open client on any close, including the Exit menu.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ActiveClient != null)
            {
                ActiveClient.Save();
            }
        }

        /// <summary>
        /// The form may replace the manager, so it is taken back and the template combo box is
        /// rebuilt.
        /// </summary>
        private void zonesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZoneTemplateForm zoneTempl = new ZoneTemplateForm(zoneTemplateMgr);
            zoneTempl.ShowDialog();
            zoneTemplateMgr = zoneTempl.mgr;
            cbZoneModel_Enter(null, null);
        }

        /// <summary>
        /// The partition panels get the manager only in LoadActiveClient, so an open client's
        /// panels pick up the new one at the next reload.
        /// </summary>
        private void partitionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PartitionTemplateForm partitionsForm = new PartitionTemplateForm(partTemplateMgr);
            partitionsForm.ShowDialog();
            partTemplateMgr = partitionsForm.mgr;
        }

        /// <summary>
        /// The user form also receives the client table's manager; its user manager replaces the
        /// form's current one when it closes.
        /// </summary>
        private void UsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UI.Controls.AccessControl.UserForm userForm = new UI.Controls.AccessControl.UserForm(softUserMgr, clientTable.Manager);
            userForm.ShowDialog();
            softUserMgr = userForm.mgr;
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            UI.Help.About about = new UI.Help.About();
            about.ShowDialog();
        }

        private void tsmiHelp_Click(object sender, EventArgs e)
        {

        }

        private void softwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to open the manual, such as a missing file or no PDF viewer, is
                // silently ignored. Mono would run the document as a program, so elsewhere than
                // on Windows the desktop's xdg-open opens it.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    Process.Start("xdg-open", "\"" + Path.Combine(Application.StartupPath, "Manual.pdf") + "\"");
                else
                    Process.Start(Application.StartupPath + "\\Manual.pdf");
            }
            catch
            {
            }
        }

		/// <summary>
		/// Rebuilt each time focus enters, so templates added elsewhere appear. Index 0 is the
		/// placeholder, so the selection resets to it each time.
		/// </summary>
		private void cbZoneModel_Enter(object sender, EventArgs e)
		{
			cbZoneModel.Items.Clear();
			cbZoneModel.Items.Add(Properties.Strings.SelectTemplate);
			cbZoneModel.SelectedIndex = 0;
			foreach (Zone zone in zoneTemplateMgr.Elements)
			{
				cbZoneModel.Items.Add(zone.Name);
			}
		}

		/// <summary>
		/// The placeholder and blank entries are skipped. The template is looked up by name, so
		/// with duplicate names GetElementByName decides which one is used.
		/// </summary>
		private void ibZoneModelAdd_Click(object sender, EventArgs e)
		{
			if (cbZoneModel.SelectedItem.ToString() != "" && 
                cbZoneModel.SelectedItem.ToString() != Properties.Strings.SelectTemplate)
			{
				Zone zone = zoneTemplateMgr.GetElementByName(cbZoneModel.SelectedItem.ToString());
				if (zone != null)
				{
					// The zone is added as a copy, with its ID set to ushort.MaxValue and its name
					// cleared, so the template itself is not changed.
					Zone tempZone = new Zone(zone);
					tempZone.ID = ushort.MaxValue;
					tempZone.Name.Value = "";
					// The flags are passed in AddZone's order, wireless then keyboard, and on
					// failure the message follows that same order.
					if (!zoneTable.AddZone(tempZone, zone.IsWireless, zone.IsKeyboard))
                    {
                        if (zone.IsWireless)
                        {
                            MessageBox.Show(Properties.Strings.NoMoreWirelessZonesAllowed);
                        }
                        else if (zone.IsKeyboard)
                        {
                            MessageBox.Show(Properties.Strings.NoMoreKeyboardZonesAllowed);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Strings.NoMoreWiredZonesAllowed);
                        }
                    }
				}
			}
		}

		/// <summary>
		/// A zone saved as a template from the table is stored at once and written to disk.
		/// </summary>
		private void zoneTable_ZoneTemplateCreated(Zone zone)
		{
			zoneTemplateMgr.AddZone(zone);
			zoneTemplateMgr.Save();
		}
        #endregion

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HomeAlarm.UI.Update.UpdateForm update = new UI.Update.UpdateForm();
            // Shown modeless, so the main window stays usable.
            update.Show();
        }

        /// <summary>
        /// The new language is only stored here and is used after a restart. An exception while
        /// storing it shows the registry error message instead.
        /// </summary>
        private void portuguêsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.Language = "pt-BR";
                MessageBox.Show(Properties.Strings.LanguageChangeRestartSoftware);
            }
            catch
            {
				MessageBox.Show(Properties.Strings.LanguageChangeRegistryError);
			}
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.Language = "en-US";
				MessageBox.Show(Properties.Strings.LanguageChangeRestartSoftware);
			}
            catch
            {
				MessageBox.Show(Properties.Strings.LanguageChangeRegistryError);
			}
        }

        private void españolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.Language = "es-ES";
				MessageBox.Show(Properties.Strings.LanguageChangeRestartSoftware);
			}
            catch
            {
				MessageBox.Show(Properties.Strings.LanguageChangeRegistryError);
			}
        }

        /// <summary>
        /// The export dialog uses the same ProtocolManager as upload and download.
        /// </summary>
        private void tsmiExportBuffer_Click(object sender, EventArgs e)
        {
            using (ExportBufferForm f = new ExportBufferForm(protocolMgr))
            {
                f.ShowDialog();
            }
        }
    }
}
