namespace HomeAlarm
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImportClient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportClient = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExportBuffer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiLingua = new System.Windows.Forms.ToolStripMenuItem();
            this.portuguêsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.españolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZoneTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPartitionTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiManual = new System.Windows.Forms.ToolStripMenuItem();
            this.softwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.ibHome = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibDownload = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibUpload = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tcMain = new HomeAlarm.UI.Controls.Base.CTabControl();
            this.tpLogin = new System.Windows.Forms.TabPage();
            this.panelPLogin = new System.Windows.Forms.Panel();
            this.loginPanel = new HomeAlarm.UI.Controls.LoginPanel();
            this.tpClients = new System.Windows.Forms.TabPage();
            this.tlpClients = new System.Windows.Forms.TableLayoutPanel();
            this.panelClientsHeader = new System.Windows.Forms.Panel();
            this.lblClients = new System.Windows.Forms.Label();
            this.btnAdd = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.panelClients = new System.Windows.Forms.Panel();
            this.clientTable = new HomeAlarm.UI.Controls.ClientTable();
            this.tpSelectedClient = new System.Windows.Forms.TabPage();
            this.tlpSelectedClient = new System.Windows.Forms.TableLayoutPanel();
            this.tcClient = new HomeAlarm.UI.Controls.Base.CTabControl();
            this.tpClient = new System.Windows.Forms.TabPage();
            this.clientPanel = new HomeAlarm.UI.Controls.Client.ClientPanel();
            this.tpUser = new System.Windows.Forms.TabPage();
            this.userTable = new HomeAlarm.UI.Controls.UserTable();
            this.tpGeneralConfig = new System.Windows.Forms.TabPage();
            this.generalConfigPanel = new HomeAlarm.UI.Controls.GeneralConfig.GeneralConfigPanel();
            this.tpZone = new System.Windows.Forms.TabPage();
            this.tlpZoneTab = new System.Windows.Forms.TableLayoutPanel();
            this.panelTopZone = new System.Windows.Forms.Panel();
            this.zoneTable = new HomeAlarm.UI.Controls.ZoneTable();
            this.panelBottomZone = new System.Windows.Forms.Panel();
            this.ibZoneModelAdd = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.cbZoneModel = new System.Windows.Forms.ComboBox();
            this.labelZoneTemplate = new System.Windows.Forms.Label();
            this.tpPGM = new System.Windows.Forms.TabPage();
            this.pgmTable = new HomeAlarm.UI.Controls.PGMTable();
            this.tpPartition = new System.Windows.Forms.TabPage();
            this.tlpPartition = new System.Windows.Forms.TableLayoutPanel();
            this.partitionPanel1 = new HomeAlarm.UI.Controls.Partition.PartitionPanelWTempl();
            this.partitionPanel2 = new HomeAlarm.UI.Controls.Partition.PartitionPanelWTempl();
            this.tpSummary = new System.Windows.Forms.TabPage();
            this.summaryPanel = new HomeAlarm.UI.Controls.Summary.SummaryPanel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.tpKeyboard = new System.Windows.Forms.TabPage();
            this.keyboardTable = new HomeAlarm.UI.Controls.KeyboardTable();
            this.tpEvents = new System.Windows.Forms.TabPage();
            this.eventTable = new HomeAlarm.UI.Controls.EventTable();
            this.tlpSelectedClientLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ibSummary = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibClientInformation = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibGeneralConfig = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibPGMs = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibZones = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.tlpSelectedClientLabel = new System.Windows.Forms.TableLayoutPanel();
            this.ibAdd = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.lblClient = new HomeAlarm.UI.Controls.PanelLabelText();
            this.ibPartitions = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibUsers = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibKeyboard = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.ibEvents = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.tlpLayout.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpLogin.SuspendLayout();
            this.panelPLogin.SuspendLayout();
            this.tpClients.SuspendLayout();
            this.tlpClients.SuspendLayout();
            this.panelClientsHeader.SuspendLayout();
            this.panelClients.SuspendLayout();
            this.tpSelectedClient.SuspendLayout();
            this.tlpSelectedClient.SuspendLayout();
            this.tcClient.SuspendLayout();
            this.tpClient.SuspendLayout();
            this.tpUser.SuspendLayout();
            this.tpGeneralConfig.SuspendLayout();
            this.tpZone.SuspendLayout();
            this.tlpZoneTab.SuspendLayout();
            this.panelTopZone.SuspendLayout();
            this.panelBottomZone.SuspendLayout();
            this.tpPGM.SuspendLayout();
            this.tpPartition.SuspendLayout();
            this.tlpPartition.SuspendLayout();
            this.tpSummary.SuspendLayout();
            this.tpKeyboard.SuspendLayout();
            this.tpEvents.SuspendLayout();
            this.tlpSelectedClientLayout.SuspendLayout();
            this.tlpSelectedClientLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiTemplate,
            this.tsmiUsers,
            this.tsmiHelp,
            this.tsmiAbout});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1018, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiImportClient,
            this.tsmiExportClient,
            this.toolStripSeparator3,
            this.tsmiExportBuffer,
            this.toolStripSeparator1,
            this.tsmiLingua,
            this.toolStripSeparator2,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(61, 20);
            this.tsmiFile.Text = "&Arquivo";
            // 
            // tsmiImportClient
            // 
            this.tsmiImportClient.Name = "tsmiImportClient";
            this.tsmiImportClient.Size = new System.Drawing.Size(161, 22);
            this.tsmiImportClient.Text = "&Importar Cliente";
            this.tsmiImportClient.Click += new System.EventHandler(this.importClientToolStripMenuItem_Click);
            // 
            // tsmiExportClient
            // 
            this.tsmiExportClient.Name = "tsmiExportClient";
            this.tsmiExportClient.Size = new System.Drawing.Size(161, 22);
            this.tsmiExportClient.Text = "&Exportar Cliente";
            this.tsmiExportClient.Click += new System.EventHandler(this.exportClientToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(158, 6);
            // 
            // tsmiExportBuffer
            // 
            this.tsmiExportBuffer.Name = "tsmiExportBuffer";
            this.tsmiExportBuffer.Size = new System.Drawing.Size(161, 22);
            this.tsmiExportBuffer.Text = "E&xportar Buffer...";
            this.tsmiExportBuffer.Click += new System.EventHandler(this.tsmiExportBuffer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(158, 6);
            // 
            // tsmiLingua
            // 
            this.tsmiLingua.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portuguêsToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.españolToolStripMenuItem});
            this.tsmiLingua.Name = "tsmiLingua";
            this.tsmiLingua.Size = new System.Drawing.Size(161, 22);
            this.tsmiLingua.Text = "&Língua";
            // 
            // portuguêsToolStripMenuItem
            // 
            this.portuguêsToolStripMenuItem.Name = "portuguêsToolStripMenuItem";
            this.portuguêsToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.portuguêsToolStripMenuItem.Text = "Português";
            this.portuguêsToolStripMenuItem.Click += new System.EventHandler(this.portuguêsToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // españolToolStripMenuItem
            // 
            this.españolToolStripMenuItem.Name = "españolToolStripMenuItem";
            this.españolToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.españolToolStripMenuItem.Text = "Español";
            this.españolToolStripMenuItem.Click += new System.EventHandler(this.españolToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(161, 22);
            this.tsmiExit.Text = "E&xit";
            this.tsmiExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tsmiTemplate
            // 
            this.tsmiTemplate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZoneTemplate,
            this.tsmiPartitionTemplate});
            this.tsmiTemplate.Name = "tsmiTemplate";
            this.tsmiTemplate.Size = new System.Drawing.Size(65, 20);
            this.tsmiTemplate.Text = "&Modelos";
            // 
            // tsmiZoneTemplate
            // 
            this.tsmiZoneTemplate.Name = "tsmiZoneTemplate";
            this.tsmiZoneTemplate.Size = new System.Drawing.Size(122, 22);
            this.tsmiZoneTemplate.Text = "&Zonas";
            this.tsmiZoneTemplate.Click += new System.EventHandler(this.zonesToolStripMenuItem_Click);
            // 
            // tsmiPartitionTemplate
            // 
            this.tsmiPartitionTemplate.Name = "tsmiPartitionTemplate";
            this.tsmiPartitionTemplate.Size = new System.Drawing.Size(122, 22);
            this.tsmiPartitionTemplate.Text = "&Partições";
            this.tsmiPartitionTemplate.Click += new System.EventHandler(this.partitionsToolStripMenuItem_Click);
            // 
            // tsmiUsers
            // 
            this.tsmiUsers.Name = "tsmiUsers";
            this.tsmiUsers.Size = new System.Drawing.Size(64, 20);
            this.tsmiUsers.Text = "&Usuários";
            this.tsmiUsers.Visible = false;
            this.tsmiUsers.Click += new System.EventHandler(this.UsersToolStripMenuItem_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiManual,
            this.updateToolStripMenuItem});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(50, 20);
            this.tsmiHelp.Text = "&Ajuda";
            this.tsmiHelp.Click += new System.EventHandler(this.tsmiHelp_Click);
            // 
            // tsmiManual
            // 
            this.tsmiManual.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.softwareToolStripMenuItem});
            this.tsmiManual.Name = "tsmiManual";
            this.tsmiManual.Size = new System.Drawing.Size(135, 22);
            this.tsmiManual.Text = "&Manual";
            // 
            // softwareToolStripMenuItem
            // 
            this.softwareToolStripMenuItem.Name = "softwareToolStripMenuItem";
            this.softwareToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.softwareToolStripMenuItem.Text = "&Software";
            this.softwareToolStripMenuItem.Click += new System.EventHandler(this.softwareToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.updateToolStripMenuItem.Text = "A&tualização";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(49, 20);
            this.tsmiAbout.Text = "&Sobre";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tlpLayout
            // 
            this.tlpLayout.ColumnCount = 1;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLayout.Controls.Add(this.panelTop, 0, 0);
            this.tlpLayout.Controls.Add(this.tcMain, 0, 1);
            this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLayout.Location = new System.Drawing.Point(0, 24);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 2;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Size = new System.Drawing.Size(1018, 674);
            this.tlpLayout.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.BackgroundImage = global::HomeAlarm.Properties.Resources.topo;
            this.panelTop.Controls.Add(this.ibHome);
            this.panelTop.Controls.Add(this.ibDownload);
            this.panelTop.Controls.Add(this.ibUpload);
            this.panelTop.Controls.Add(this.pictureBox1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1012, 76);
            this.panelTop.TabIndex = 1;
            // 
            // ibHome
            // 
            this.ibHome.BackColor = System.Drawing.Color.Transparent;
            this.ibHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibHome.Enabled = false;
            this.ibHome.FlatAppearance.BorderSize = 0;
            this.ibHome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibHome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibHome.Image = global::HomeAlarm.Properties.Resources.bt_home;
            this.ibHome.ImageDefault = null;
            this.ibHome.ImageHover = null;
            this.ibHome.ImagePress = null;
            this.ibHome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibHome.Location = new System.Drawing.Point(0, 0);
            this.ibHome.Name = "ibHome";
            this.ibHome.Size = new System.Drawing.Size(80, 73);
            this.ibHome.TabIndex = 0;
            this.ibHome.UseVisualStyleBackColor = true;
            this.ibHome.Visible = false;
            this.ibHome.Click += new System.EventHandler(this.ibHome_Click);
            // 
            // ibDownload
            // 
            this.ibDownload.BackColor = System.Drawing.Color.Transparent;
            this.ibDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibDownload.Enabled = false;
            this.ibDownload.FlatAppearance.BorderSize = 0;
            this.ibDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibDownload.Image = global::HomeAlarm.Properties.Resources.download;
            this.ibDownload.ImageDefault = global::HomeAlarm.Properties.Resources.download;
            this.ibDownload.ImageHover = global::HomeAlarm.Properties.Resources.download_hover;
            this.ibDownload.ImagePress = global::HomeAlarm.Properties.Resources.download_press;
            this.ibDownload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibDownload.Location = new System.Drawing.Point(266, 18);
            this.ibDownload.Name = "ibDownload";
            this.ibDownload.Size = new System.Drawing.Size(157, 36);
            this.ibDownload.TabIndex = 2;
            this.ibDownload.UseVisualStyleBackColor = false;
            this.ibDownload.Visible = false;
            this.ibDownload.Click += new System.EventHandler(this.ibDownload_Click);
            // 
            // ibUpload
            // 
            this.ibUpload.BackColor = System.Drawing.Color.Transparent;
            this.ibUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibUpload.Enabled = false;
            this.ibUpload.FlatAppearance.BorderSize = 0;
            this.ibUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibUpload.Image = global::HomeAlarm.Properties.Resources.upload;
            this.ibUpload.ImageDefault = global::HomeAlarm.Properties.Resources.upload;
            this.ibUpload.ImageHover = global::HomeAlarm.Properties.Resources.upload_hover;
            this.ibUpload.ImagePress = global::HomeAlarm.Properties.Resources.upload_press;
            this.ibUpload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibUpload.Location = new System.Drawing.Point(95, 18);
            this.ibUpload.Name = "ibUpload";
            this.ibUpload.Size = new System.Drawing.Size(157, 36);
            this.ibUpload.TabIndex = 1;
            this.ibUpload.UseVisualStyleBackColor = false;
            this.ibUpload.Visible = false;
            this.ibUpload.Click += new System.EventHandler(this.ibUpload_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = global::HomeAlarm.Properties.Resources.logo;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(708, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(304, 76);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpLogin);
            this.tcMain.Controls.Add(this.tpClients);
            this.tcMain.Controls.Add(this.tpSelectedClient);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(3, 85);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(1012, 586);
            this.tcMain.TabIndex = 0;
            this.tcMain.TabStop = false;
            // 
            // tpLogin
            // 
            this.tpLogin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpLogin.Controls.Add(this.panelPLogin);
            this.tpLogin.Location = new System.Drawing.Point(4, 22);
            this.tpLogin.Name = "tpLogin";
            this.tpLogin.Padding = new System.Windows.Forms.Padding(3);
            this.tpLogin.Size = new System.Drawing.Size(1004, 560);
            this.tpLogin.TabIndex = 1;
            this.tpLogin.Text = "tpLogin";
            // 
            // panelPLogin
            // 
            this.panelPLogin.Controls.Add(this.loginPanel);
            this.panelPLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPLogin.Location = new System.Drawing.Point(3, 3);
            this.panelPLogin.Name = "panelPLogin";
            this.panelPLogin.Size = new System.Drawing.Size(998, 554);
            this.panelPLogin.TabIndex = 0;
            // 
            // loginPanel
            // 
            this.loginPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loginPanel.Location = new System.Drawing.Point(229, 154);
            this.loginPanel.Name = "loginPanel";
            this.loginPanel.Size = new System.Drawing.Size(545, 239);
            this.loginPanel.TabIndex = 0;
            this.loginPanel.LoginOk += new HomeAlarm.UI.Controls.LoginPanel.SoftwareUserDelegate(this.loginPanel_LoginOk);
            // 
            // tpClients
            // 
            this.tpClients.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpClients.Controls.Add(this.tlpClients);
            this.tpClients.Location = new System.Drawing.Point(4, 22);
            this.tpClients.Name = "tpClients";
            this.tpClients.Padding = new System.Windows.Forms.Padding(3);
            this.tpClients.Size = new System.Drawing.Size(1004, 560);
            this.tpClients.TabIndex = 0;
            this.tpClients.Text = "Clients";
            // 
            // tlpClients
            // 
            this.tlpClients.AutoSize = true;
            this.tlpClients.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpClients.ColumnCount = 1;
            this.tlpClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClients.Controls.Add(this.panelClientsHeader, 0, 0);
            this.tlpClients.Controls.Add(this.panelClients, 0, 1);
            this.tlpClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpClients.Location = new System.Drawing.Point(3, 3);
            this.tlpClients.Name = "tlpClients";
            this.tlpClients.RowCount = 2;
            this.tlpClients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpClients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClients.Size = new System.Drawing.Size(998, 554);
            this.tlpClients.TabIndex = 0;
            // 
            // panelClientsHeader
            // 
            this.panelClientsHeader.AutoSize = true;
            this.panelClientsHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelClientsHeader.Controls.Add(this.lblClients);
            this.panelClientsHeader.Controls.Add(this.btnAdd);
            this.panelClientsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClientsHeader.Location = new System.Drawing.Point(3, 3);
            this.panelClientsHeader.Name = "panelClientsHeader";
            this.panelClientsHeader.Size = new System.Drawing.Size(992, 44);
            this.panelClientsHeader.TabIndex = 0;
            // 
            // lblClients
            // 
            this.lblClients.AutoSize = true;
            this.lblClients.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblClients.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClients.Location = new System.Drawing.Point(10, 10);
            this.lblClients.Name = "lblClients";
            this.lblClients.Size = new System.Drawing.Size(66, 24);
            this.lblClients.TabIndex = 0;
            this.lblClients.Text = "Clients";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Image = global::HomeAlarm.Properties.Resources.bt_incluir_novo;
            this.btnAdd.ImageDefault = global::HomeAlarm.Properties.Resources.bt_incluir_novo;
            this.btnAdd.ImageHover = global::HomeAlarm.Properties.Resources.bt_incluir_novo_hover;
            this.btnAdd.ImagePress = global::HomeAlarm.Properties.Resources.bt_incluir_novo_press;
            this.btnAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdd.Location = new System.Drawing.Point(833, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(159, 44);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panelClients
            // 
            this.panelClients.AutoScroll = true;
            this.panelClients.Controls.Add(this.clientTable);
            this.panelClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClients.Location = new System.Drawing.Point(3, 53);
            this.panelClients.Name = "panelClients";
            this.panelClients.Size = new System.Drawing.Size(992, 498);
            this.panelClients.TabIndex = 1;
            // 
            // clientTable
            // 
            this.clientTable.AutoSize = true;
            this.clientTable.BackColor = System.Drawing.Color.White;
            this.clientTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.clientTable.ColumnCount = 9;
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.26213F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.26213F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.47573F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 353F));
            this.clientTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.clientTable.Location = new System.Drawing.Point(0, 0);
            this.clientTable.Name = "clientTable";
            this.clientTable.RowCount = 1;
            this.clientTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.clientTable.Size = new System.Drawing.Size(992, 2);
            this.clientTable.TabIndex = 0;
            // 
            // tpSelectedClient
            // 
            this.tpSelectedClient.BackColor = System.Drawing.Color.Transparent;
            this.tpSelectedClient.Controls.Add(this.tlpSelectedClient);
            this.tpSelectedClient.Location = new System.Drawing.Point(4, 22);
            this.tpSelectedClient.Name = "tpSelectedClient";
            this.tpSelectedClient.Padding = new System.Windows.Forms.Padding(3);
            this.tpSelectedClient.Size = new System.Drawing.Size(1004, 560);
            this.tpSelectedClient.TabIndex = 0;
            this.tpSelectedClient.Text = "SelectedClient";
            // 
            // tlpSelectedClient
            // 
            this.tlpSelectedClient.ColumnCount = 1;
            this.tlpSelectedClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelectedClient.Controls.Add(this.tcClient, 0, 1);
            this.tlpSelectedClient.Controls.Add(this.tlpSelectedClientLayout, 0, 0);
            this.tlpSelectedClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSelectedClient.Location = new System.Drawing.Point(3, 3);
            this.tlpSelectedClient.Name = "tlpSelectedClient";
            this.tlpSelectedClient.RowCount = 2;
            this.tlpSelectedClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpSelectedClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelectedClient.Size = new System.Drawing.Size(998, 554);
            this.tlpSelectedClient.TabIndex = 0;
            // 
            // tcClient
            // 
            this.tcClient.Controls.Add(this.tpClient);
            this.tcClient.Controls.Add(this.tpUser);
            this.tcClient.Controls.Add(this.tpGeneralConfig);
            this.tcClient.Controls.Add(this.tpZone);
            this.tcClient.Controls.Add(this.tpPGM);
            this.tcClient.Controls.Add(this.tpPartition);
            this.tcClient.Controls.Add(this.tpSummary);
            this.tcClient.Controls.Add(this.tpKeyboard);
            this.tcClient.Controls.Add(this.tpEvents);
            this.tcClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcClient.Location = new System.Drawing.Point(3, 133);
            this.tcClient.Name = "tcClient";
            this.tcClient.SelectedIndex = 0;
            this.tcClient.Size = new System.Drawing.Size(992, 418);
            this.tcClient.TabIndex = 1;
            this.tcClient.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcClient_Selected);
            this.tcClient.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tcClient_Deselected);
            // 
            // tpClient
            // 
            this.tpClient.BackColor = System.Drawing.Color.Transparent;
            this.tpClient.Controls.Add(this.clientPanel);
            this.tpClient.Location = new System.Drawing.Point(4, 22);
            this.tpClient.Name = "tpClient";
            this.tpClient.Padding = new System.Windows.Forms.Padding(3);
            this.tpClient.Size = new System.Drawing.Size(984, 392);
            this.tpClient.TabIndex = 1;
            this.tpClient.Text = "Client";
            // 
            // clientPanel
            // 
            this.clientPanel.Location = new System.Drawing.Point(3, 6);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(736, 294);
            this.clientPanel.TabIndex = 0;
            // 
            // tpUser
            // 
            this.tpUser.AutoScroll = true;
            this.tpUser.BackColor = System.Drawing.Color.Transparent;
            this.tpUser.Controls.Add(this.userTable);
            this.tpUser.Location = new System.Drawing.Point(4, 22);
            this.tpUser.Name = "tpUser";
            this.tpUser.Padding = new System.Windows.Forms.Padding(3);
            this.tpUser.Size = new System.Drawing.Size(984, 392);
            this.tpUser.TabIndex = 2;
            this.tpUser.Text = "Users";
            // 
            // userTable
            // 
            this.userTable.AutoSize = true;
            this.userTable.BackColor = System.Drawing.Color.White;
            this.userTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.userTable.ColumnCount = 6;
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.userTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.userTable.Location = new System.Drawing.Point(3, 3);
            this.userTable.Margin = new System.Windows.Forms.Padding(0);
            this.userTable.Name = "userTable";
            this.userTable.RowCount = 1;
            this.userTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userTable.Size = new System.Drawing.Size(978, 2);
            this.userTable.TabIndex = 0;
            // 
            // tpGeneralConfig
            // 
            this.tpGeneralConfig.BackColor = System.Drawing.Color.Transparent;
            this.tpGeneralConfig.Controls.Add(this.generalConfigPanel);
            this.tpGeneralConfig.Location = new System.Drawing.Point(4, 22);
            this.tpGeneralConfig.Name = "tpGeneralConfig";
            this.tpGeneralConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneralConfig.Size = new System.Drawing.Size(984, 392);
            this.tpGeneralConfig.TabIndex = 3;
            this.tpGeneralConfig.Text = "General Config";
            // 
            // generalConfigPanel
            // 
            this.generalConfigPanel.AutoSize = true;
            this.generalConfigPanel.Location = new System.Drawing.Point(6, 6);
            this.generalConfigPanel.Name = "generalConfigPanel";
            this.generalConfigPanel.Size = new System.Drawing.Size(732, 256);
            this.generalConfigPanel.TabIndex = 0;
            // 
            // tpZone
            // 
            this.tpZone.AutoScroll = true;
            this.tpZone.BackColor = System.Drawing.Color.Transparent;
            this.tpZone.Controls.Add(this.tlpZoneTab);
            this.tpZone.Location = new System.Drawing.Point(4, 22);
            this.tpZone.Name = "tpZone";
            this.tpZone.Padding = new System.Windows.Forms.Padding(3);
            this.tpZone.Size = new System.Drawing.Size(984, 392);
            this.tpZone.TabIndex = 4;
            this.tpZone.Text = "Zone";
            // 
            // tlpZoneTab
            // 
            this.tlpZoneTab.ColumnCount = 1;
            this.tlpZoneTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZoneTab.Controls.Add(this.panelTopZone, 0, 0);
            this.tlpZoneTab.Controls.Add(this.panelBottomZone, 0, 1);
            this.tlpZoneTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZoneTab.Location = new System.Drawing.Point(3, 3);
            this.tlpZoneTab.Name = "tlpZoneTab";
            this.tlpZoneTab.RowCount = 2;
            this.tlpZoneTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZoneTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpZoneTab.Size = new System.Drawing.Size(978, 386);
            this.tlpZoneTab.TabIndex = 1;
            // 
            // panelTopZone
            // 
            this.panelTopZone.AutoScroll = true;
            this.panelTopZone.Controls.Add(this.zoneTable);
            this.panelTopZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopZone.Location = new System.Drawing.Point(3, 3);
            this.panelTopZone.Name = "panelTopZone";
            this.panelTopZone.Size = new System.Drawing.Size(972, 340);
            this.panelTopZone.TabIndex = 0;
            // 
            // zoneTable
            // 
            this.zoneTable.AutoSize = true;
            this.zoneTable.BackColor = System.Drawing.Color.White;
            this.zoneTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.zoneTable.ColumnCount = 9;
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.96154F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.07692F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.96154F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.zoneTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.zoneTable.Location = new System.Drawing.Point(0, 0);
            this.zoneTable.Name = "zoneTable";
            this.zoneTable.RowCount = 1;
            this.zoneTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.zoneTable.Size = new System.Drawing.Size(972, 2);
            this.zoneTable.TabIndex = 1;
            // 
            // panelBottomZone
            // 
            this.panelBottomZone.AutoSize = true;
            this.panelBottomZone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBottomZone.Controls.Add(this.ibZoneModelAdd);
            this.panelBottomZone.Controls.Add(this.cbZoneModel);
            this.panelBottomZone.Controls.Add(this.labelZoneTemplate);
            this.panelBottomZone.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBottomZone.Location = new System.Drawing.Point(583, 349);
            this.panelBottomZone.Name = "panelBottomZone";
            this.panelBottomZone.Size = new System.Drawing.Size(392, 34);
            this.panelBottomZone.TabIndex = 1;
            // 
            // ibZoneModelAdd
            // 
            this.ibZoneModelAdd.BackColor = System.Drawing.Color.Transparent;
            this.ibZoneModelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibZoneModelAdd.FlatAppearance.BorderSize = 0;
            this.ibZoneModelAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibZoneModelAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibZoneModelAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibZoneModelAdd.Image = ((System.Drawing.Image)(resources.GetObject("ibZoneModelAdd.Image")));
            this.ibZoneModelAdd.ImageDefault = ((System.Drawing.Image)(resources.GetObject("ibZoneModelAdd.ImageDefault")));
            this.ibZoneModelAdd.ImageHover = ((System.Drawing.Image)(resources.GetObject("ibZoneModelAdd.ImageHover")));
            this.ibZoneModelAdd.ImagePress = ((System.Drawing.Image)(resources.GetObject("ibZoneModelAdd.ImagePress")));
            this.ibZoneModelAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibZoneModelAdd.Location = new System.Drawing.Point(314, -1);
            this.ibZoneModelAdd.Name = "ibZoneModelAdd";
            this.ibZoneModelAdd.Size = new System.Drawing.Size(75, 36);
            this.ibZoneModelAdd.TabIndex = 3;
            this.ibZoneModelAdd.UseVisualStyleBackColor = true;
            this.ibZoneModelAdd.Click += new System.EventHandler(this.ibZoneModelAdd_Click);
            // 
            // cbZoneModel
            // 
            this.cbZoneModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZoneModel.FormattingEnabled = true;
            this.cbZoneModel.Location = new System.Drawing.Point(187, 8);
            this.cbZoneModel.Name = "cbZoneModel";
            this.cbZoneModel.Size = new System.Drawing.Size(121, 21);
            this.cbZoneModel.TabIndex = 1;
            this.cbZoneModel.Enter += new System.EventHandler(this.cbZoneModel_Enter);
            // 
            // labelZoneTemplate
            // 
            this.labelZoneTemplate.AutoSize = true;
            this.labelZoneTemplate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelZoneTemplate.Location = new System.Drawing.Point(-3, 11);
            this.labelZoneTemplate.Name = "labelZoneTemplate";
            this.labelZoneTemplate.Size = new System.Drawing.Size(186, 13);
            this.labelZoneTemplate.TabIndex = 0;
            this.labelZoneTemplate.Text = "Choose a template to add a new zone";
            // 
            // tpPGM
            // 
            this.tpPGM.AutoScroll = true;
            this.tpPGM.BackColor = System.Drawing.Color.Transparent;
            this.tpPGM.Controls.Add(this.pgmTable);
            this.tpPGM.Location = new System.Drawing.Point(4, 22);
            this.tpPGM.Name = "tpPGM";
            this.tpPGM.Padding = new System.Windows.Forms.Padding(3);
            this.tpPGM.Size = new System.Drawing.Size(984, 392);
            this.tpPGM.TabIndex = 5;
            this.tpPGM.Text = "PGM";
            // 
            // pgmTable
            // 
            this.pgmTable.AutoSize = true;
            this.pgmTable.BackColor = System.Drawing.Color.White;
            this.pgmTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pgmTable.ColumnCount = 8;
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.00258F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.99965F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.99792F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.99792F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.00191F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.pgmTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgmTable.Location = new System.Drawing.Point(3, 3);
            this.pgmTable.Name = "pgmTable";
            this.pgmTable.RowCount = 1;
            this.pgmTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pgmTable.Size = new System.Drawing.Size(978, 2);
            this.pgmTable.TabIndex = 0;
            // 
            // tpPartition
            // 
            this.tpPartition.AutoScroll = true;
            this.tpPartition.BackColor = System.Drawing.Color.Transparent;
            this.tpPartition.Controls.Add(this.tlpPartition);
            this.tpPartition.Location = new System.Drawing.Point(4, 22);
            this.tpPartition.Name = "tpPartition";
            this.tpPartition.Padding = new System.Windows.Forms.Padding(3);
            this.tpPartition.Size = new System.Drawing.Size(984, 392);
            this.tpPartition.TabIndex = 6;
            this.tpPartition.Text = "Partition";
            // 
            // tlpPartition
            // 
            this.tlpPartition.ColumnCount = 2;
            this.tlpPartition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPartition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPartition.Controls.Add(this.partitionPanel1, 0, 0);
            this.tlpPartition.Controls.Add(this.partitionPanel2, 1, 0);
            this.tlpPartition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPartition.Location = new System.Drawing.Point(3, 3);
            this.tlpPartition.Name = "tlpPartition";
            this.tlpPartition.RowCount = 1;
            this.tlpPartition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPartition.Size = new System.Drawing.Size(978, 386);
            this.tlpPartition.TabIndex = 0;
            // 
            // partitionPanel1
            // 
            this.partitionPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partitionPanel1.Location = new System.Drawing.Point(3, 3);
            this.partitionPanel1.Name = "partitionPanel1";
            this.partitionPanel1.Size = new System.Drawing.Size(483, 380);
            this.partitionPanel1.TabIndex = 2;
            // 
            // partitionPanel2
            // 
            this.partitionPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partitionPanel2.Location = new System.Drawing.Point(492, 3);
            this.partitionPanel2.Name = "partitionPanel2";
            this.partitionPanel2.Size = new System.Drawing.Size(483, 380);
            this.partitionPanel2.TabIndex = 3;
            // 
            // tpSummary
            // 
            this.tpSummary.BackColor = System.Drawing.Color.Transparent;
            this.tpSummary.Controls.Add(this.summaryPanel);
            this.tpSummary.Controls.Add(this.panelLoading);
            this.tpSummary.Location = new System.Drawing.Point(4, 22);
            this.tpSummary.Name = "tpSummary";
            this.tpSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tpSummary.Size = new System.Drawing.Size(984, 392);
            this.tpSummary.TabIndex = 7;
            this.tpSummary.Text = "Summary";
            // 
            // summaryPanel
            // 
            this.summaryPanel.AutoScroll = true;
            this.summaryPanel.AutoSize = true;
            this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryPanel.Location = new System.Drawing.Point(3, 3);
            this.summaryPanel.Name = "summaryPanel";
            this.summaryPanel.Size = new System.Drawing.Size(978, 386);
            this.summaryPanel.TabIndex = 0;
            // 
            // panelLoading
            // 
            this.panelLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoading.Location = new System.Drawing.Point(3, 3);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(978, 386);
            this.panelLoading.TabIndex = 1;
            // 
            // tpKeyboard
            // 
            this.tpKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.tpKeyboard.Controls.Add(this.keyboardTable);
            this.tpKeyboard.Location = new System.Drawing.Point(4, 22);
            this.tpKeyboard.Name = "tpKeyboard";
            this.tpKeyboard.Size = new System.Drawing.Size(984, 392);
            this.tpKeyboard.TabIndex = 8;
            this.tpKeyboard.Text = "Keyboard";
            // 
            // keyboardTable
            // 
            this.keyboardTable.AutoSize = true;
            this.keyboardTable.BackColor = System.Drawing.Color.White;
            this.keyboardTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.keyboardTable.ColumnCount = 4;
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 239F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.keyboardTable.Location = new System.Drawing.Point(0, 4);
            this.keyboardTable.Name = "keyboardTable";
            this.keyboardTable.RowCount = 2;
            this.keyboardTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.keyboardTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.keyboardTable.Size = new System.Drawing.Size(462, 15);
            this.keyboardTable.TabIndex = 0;
            // 
            // tpEvents
            // 
            this.tpEvents.AutoScroll = true;
            this.tpEvents.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpEvents.Controls.Add(this.eventTable);
            this.tpEvents.Location = new System.Drawing.Point(4, 22);
            this.tpEvents.Name = "tpEvents";
            this.tpEvents.Padding = new System.Windows.Forms.Padding(3);
            this.tpEvents.Size = new System.Drawing.Size(984, 392);
            this.tpEvents.TabIndex = 9;
            this.tpEvents.Text = "Events";
            // 
            // eventTable
            // 
            this.eventTable.AutoSize = true;
            this.eventTable.BackColor = System.Drawing.Color.White;
            this.eventTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.eventTable.ColumnCount = 4;
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.eventTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.eventTable.Location = new System.Drawing.Point(3, 3);
            this.eventTable.Name = "eventTable";
            this.eventTable.RowCount = 1;
            this.eventTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.eventTable.Size = new System.Drawing.Size(978, 2);
            this.eventTable.TabIndex = 0;
            // 
            // tlpSelectedClientLayout
            // 
            this.tlpSelectedClientLayout.ColumnCount = 10;
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpSelectedClientLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelectedClientLayout.Controls.Add(this.ibSummary, 8, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibClientInformation, 0, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibGeneralConfig, 1, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibPGMs, 5, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibZones, 3, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.tlpSelectedClientLabel, 9, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibPartitions, 2, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibUsers, 4, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibKeyboard, 6, 0);
            this.tlpSelectedClientLayout.Controls.Add(this.ibEvents, 7, 0);
            this.tlpSelectedClientLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSelectedClientLayout.Location = new System.Drawing.Point(3, 3);
            this.tlpSelectedClientLayout.Name = "tlpSelectedClientLayout";
            this.tlpSelectedClientLayout.RowCount = 1;
            this.tlpSelectedClientLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelectedClientLayout.Size = new System.Drawing.Size(992, 124);
            this.tlpSelectedClientLayout.TabIndex = 0;
            // 
            // ibSummary
            // 
            this.ibSummary.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibSummary.BackColor = System.Drawing.Color.Transparent;
            this.ibSummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibSummary.FlatAppearance.BorderSize = 0;
            this.ibSummary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibSummary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibSummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibSummary.Image = global::HomeAlarm.Properties.Resources.bt_resumo;
            this.ibSummary.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibSummary.ImageDefault = global::HomeAlarm.Properties.Resources.bt_resumo;
            this.ibSummary.ImageHover = global::HomeAlarm.Properties.Resources.bt_resumo_press;
            this.ibSummary.ImagePress = global::HomeAlarm.Properties.Resources.bt_resumo_press;
            this.ibSummary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibSummary.Location = new System.Drawing.Point(756, 3);
            this.ibSummary.Name = "ibSummary";
            this.ibSummary.Size = new System.Drawing.Size(86, 118);
            this.ibSummary.TabIndex = 9;
            this.ibSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibSummary.UseVisualStyleBackColor = true;
            this.ibSummary.Click += new System.EventHandler(this.ibSummary_Click);
            // 
            // ibClientInformation
            // 
            this.ibClientInformation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibClientInformation.BackColor = System.Drawing.Color.Transparent;
            this.ibClientInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibClientInformation.FlatAppearance.BorderSize = 0;
            this.ibClientInformation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibClientInformation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibClientInformation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibClientInformation.Image = global::HomeAlarm.Properties.Resources.bt_info_cliente_press;
            this.ibClientInformation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibClientInformation.ImageDefault = ((System.Drawing.Image)(resources.GetObject("ibClientInformation.ImageDefault")));
            this.ibClientInformation.ImageHover = global::HomeAlarm.Properties.Resources.bt_info_cliente_press;
            this.ibClientInformation.ImagePress = global::HomeAlarm.Properties.Resources.bt_info_cliente_press;
            this.ibClientInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibClientInformation.Location = new System.Drawing.Point(4, 3);
            this.ibClientInformation.Name = "ibClientInformation";
            this.ibClientInformation.Size = new System.Drawing.Size(86, 118);
            this.ibClientInformation.TabIndex = 0;
            this.ibClientInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibClientInformation.UseVisualStyleBackColor = true;
            this.ibClientInformation.Click += new System.EventHandler(this.ibClientInformation_Click);
            // 
            // ibGeneralConfig
            // 
            this.ibGeneralConfig.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibGeneralConfig.BackColor = System.Drawing.Color.Transparent;
            this.ibGeneralConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibGeneralConfig.FlatAppearance.BorderSize = 0;
            this.ibGeneralConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibGeneralConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibGeneralConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibGeneralConfig.Image = global::HomeAlarm.Properties.Resources.bt_config_geral;
            this.ibGeneralConfig.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibGeneralConfig.ImageDefault = global::HomeAlarm.Properties.Resources.bt_config_geral;
            this.ibGeneralConfig.ImageHover = global::HomeAlarm.Properties.Resources.bt_config_geral_press;
            this.ibGeneralConfig.ImagePress = global::HomeAlarm.Properties.Resources.bt_config_geral_press;
            this.ibGeneralConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibGeneralConfig.Location = new System.Drawing.Point(98, 3);
            this.ibGeneralConfig.Name = "ibGeneralConfig";
            this.ibGeneralConfig.Size = new System.Drawing.Size(86, 118);
            this.ibGeneralConfig.TabIndex = 1;
            this.ibGeneralConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibGeneralConfig.UseVisualStyleBackColor = true;
            this.ibGeneralConfig.Click += new System.EventHandler(this.ibGeneralConfig_Click);
            // 
            // ibPGMs
            // 
            this.ibPGMs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibPGMs.BackColor = System.Drawing.Color.Transparent;
            this.ibPGMs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibPGMs.FlatAppearance.BorderSize = 0;
            this.ibPGMs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibPGMs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibPGMs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibPGMs.Image = global::HomeAlarm.Properties.Resources.bt_pgm;
            this.ibPGMs.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibPGMs.ImageDefault = global::HomeAlarm.Properties.Resources.bt_pgm;
            this.ibPGMs.ImageHover = global::HomeAlarm.Properties.Resources.bt_pgm_press;
            this.ibPGMs.ImagePress = global::HomeAlarm.Properties.Resources.bt_pgm_press;
            this.ibPGMs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibPGMs.Location = new System.Drawing.Point(474, 3);
            this.ibPGMs.Name = "ibPGMs";
            this.ibPGMs.Size = new System.Drawing.Size(86, 118);
            this.ibPGMs.TabIndex = 6;
            this.ibPGMs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibPGMs.UseVisualStyleBackColor = true;
            this.ibPGMs.Click += new System.EventHandler(this.ibPGMs_Click);
            // 
            // ibZones
            // 
            this.ibZones.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibZones.BackColor = System.Drawing.Color.Transparent;
            this.ibZones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibZones.FlatAppearance.BorderSize = 0;
            this.ibZones.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibZones.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibZones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibZones.Image = global::HomeAlarm.Properties.Resources.bt_zonas;
            this.ibZones.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibZones.ImageDefault = global::HomeAlarm.Properties.Resources.bt_zonas;
            this.ibZones.ImageHover = global::HomeAlarm.Properties.Resources.bt_zonas_press;
            this.ibZones.ImagePress = global::HomeAlarm.Properties.Resources.bt_zonas_press;
            this.ibZones.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibZones.Location = new System.Drawing.Point(286, 3);
            this.ibZones.Name = "ibZones";
            this.ibZones.Size = new System.Drawing.Size(86, 118);
            this.ibZones.TabIndex = 4;
            this.ibZones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibZones.UseVisualStyleBackColor = true;
            this.ibZones.Click += new System.EventHandler(this.ibZones_Click);
            // 
            // tlpSelectedClientLabel
            // 
            this.tlpSelectedClientLabel.ColumnCount = 1;
            this.tlpSelectedClientLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelectedClientLabel.Controls.Add(this.ibAdd, 0, 1);
            this.tlpSelectedClientLabel.Controls.Add(this.lblClient, 0, 0);
            this.tlpSelectedClientLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSelectedClientLabel.Location = new System.Drawing.Point(849, 3);
            this.tlpSelectedClientLabel.Name = "tlpSelectedClientLabel";
            this.tlpSelectedClientLabel.RowCount = 2;
            this.tlpSelectedClientLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelectedClientLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSelectedClientLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSelectedClientLabel.Size = new System.Drawing.Size(140, 118);
            this.tlpSelectedClientLabel.TabIndex = 10;
            // 
            // ibAdd
            // 
            this.ibAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ibAdd.BackColor = System.Drawing.Color.Transparent;
            this.ibAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibAdd.Enabled = false;
            this.ibAdd.FlatAppearance.BorderSize = 0;
            this.ibAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibAdd.ForeColor = System.Drawing.Color.White;
            this.ibAdd.Image = global::HomeAlarm.Properties.Resources.incluir_novo;
            this.ibAdd.ImageDefault = global::HomeAlarm.Properties.Resources.incluir_novo;
            this.ibAdd.ImageHover = global::HomeAlarm.Properties.Resources.incluir_novo_hover;
            this.ibAdd.ImagePress = global::HomeAlarm.Properties.Resources.incluir_novo_press;
            this.ibAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibAdd.Location = new System.Drawing.Point(3, 81);
            this.ibAdd.Name = "ibAdd";
            this.ibAdd.Size = new System.Drawing.Size(134, 34);
            this.ibAdd.TabIndex = 1;
            this.ibAdd.Text = " ";
            this.ibAdd.UseVisualStyleBackColor = false;
            this.ibAdd.Click += new System.EventHandler(this.ibAdd_Click);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lblClient.BackColor = System.Drawing.Color.Transparent;
            this.lblClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClient.Label = "Cliente:";
            this.lblClient.Location = new System.Drawing.Point(3, 3);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(134, 72);
            this.lblClient.TabIndex = 0;
            this.lblClient.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClient.Value = "Cliente Exemplo";
            // 
            // ibPartitions
            // 
            this.ibPartitions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibPartitions.BackColor = System.Drawing.Color.Transparent;
            this.ibPartitions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibPartitions.FlatAppearance.BorderSize = 0;
            this.ibPartitions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibPartitions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibPartitions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibPartitions.Image = global::HomeAlarm.Properties.Resources.bt_particoes;
            this.ibPartitions.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibPartitions.ImageDefault = global::HomeAlarm.Properties.Resources.bt_particoes;
            this.ibPartitions.ImageHover = global::HomeAlarm.Properties.Resources.bt_particoes_press;
            this.ibPartitions.ImagePress = global::HomeAlarm.Properties.Resources.bt_particoes_press;
            this.ibPartitions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibPartitions.Location = new System.Drawing.Point(192, 3);
            this.ibPartitions.Name = "ibPartitions";
            this.ibPartitions.Size = new System.Drawing.Size(86, 118);
            this.ibPartitions.TabIndex = 3;
            this.ibPartitions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibPartitions.UseVisualStyleBackColor = true;
            this.ibPartitions.Click += new System.EventHandler(this.ibPartitions_Click);
            // 
            // ibUsers
            // 
            this.ibUsers.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibUsers.BackColor = System.Drawing.Color.Transparent;
            this.ibUsers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibUsers.FlatAppearance.BorderSize = 0;
            this.ibUsers.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibUsers.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibUsers.Image = global::HomeAlarm.Properties.Resources.bt_usuarios;
            this.ibUsers.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibUsers.ImageDefault = global::HomeAlarm.Properties.Resources.bt_usuarios;
            this.ibUsers.ImageHover = global::HomeAlarm.Properties.Resources.bt_usuarios_press;
            this.ibUsers.ImagePress = global::HomeAlarm.Properties.Resources.bt_usuarios_press;
            this.ibUsers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibUsers.Location = new System.Drawing.Point(380, 3);
            this.ibUsers.Name = "ibUsers";
            this.ibUsers.Size = new System.Drawing.Size(86, 118);
            this.ibUsers.TabIndex = 5;
            this.ibUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibUsers.UseVisualStyleBackColor = true;
            this.ibUsers.Click += new System.EventHandler(this.ibUsers_Click);
            // 
            // ibKeyboard
            // 
            this.ibKeyboard.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.ibKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibKeyboard.FlatAppearance.BorderSize = 0;
            this.ibKeyboard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibKeyboard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibKeyboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibKeyboard.Image = global::HomeAlarm.Properties.Resources.bt_teclado;
            this.ibKeyboard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibKeyboard.ImageDefault = global::HomeAlarm.Properties.Resources.bt_teclado;
            this.ibKeyboard.ImageHover = global::HomeAlarm.Properties.Resources.bt_teclado_press;
            this.ibKeyboard.ImagePress = global::HomeAlarm.Properties.Resources.bt_teclado_press;
            this.ibKeyboard.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibKeyboard.Location = new System.Drawing.Point(568, 3);
            this.ibKeyboard.Name = "ibKeyboard";
            this.ibKeyboard.Size = new System.Drawing.Size(86, 118);
            this.ibKeyboard.TabIndex = 7;
            this.ibKeyboard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibKeyboard.UseVisualStyleBackColor = true;
            this.ibKeyboard.Click += new System.EventHandler(this.ibKeyboard_Click);
            // 
            // ibEvents
            // 
            this.ibEvents.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ibEvents.BackColor = System.Drawing.Color.Transparent;
            this.ibEvents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibEvents.FlatAppearance.BorderSize = 0;
            this.ibEvents.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibEvents.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibEvents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibEvents.Image = global::HomeAlarm.Properties.Resources.bt_eventos;
            this.ibEvents.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ibEvents.ImageDefault = global::HomeAlarm.Properties.Resources.bt_eventos;
            this.ibEvents.ImageHover = global::HomeAlarm.Properties.Resources.bt_eventos_press;
            this.ibEvents.ImagePress = global::HomeAlarm.Properties.Resources.bt_eventos_press;
            this.ibEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ibEvents.Location = new System.Drawing.Point(662, 3);
            this.ibEvents.Name = "ibEvents";
            this.ibEvents.Size = new System.Drawing.Size(86, 118);
            this.ibEvents.TabIndex = 8;
            this.ibEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ibEvents.UseVisualStyleBackColor = true;
            this.ibEvents.Click += new System.EventHandler(this.ibEvents_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "pst";
            this.openFileDialog.Filter = "Belvavex files | *.pst";
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "pst";
            this.saveFileDialog.Filter = "Belvavex files | *.pst";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 698);
            this.Controls.Add(this.tlpLayout);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Belvavex - Home Alarm - v0.00";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tlpLayout.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpLogin.ResumeLayout(false);
            this.panelPLogin.ResumeLayout(false);
            this.tpClients.ResumeLayout(false);
            this.tpClients.PerformLayout();
            this.tlpClients.ResumeLayout(false);
            this.tlpClients.PerformLayout();
            this.panelClientsHeader.ResumeLayout(false);
            this.panelClientsHeader.PerformLayout();
            this.panelClients.ResumeLayout(false);
            this.panelClients.PerformLayout();
            this.tpSelectedClient.ResumeLayout(false);
            this.tlpSelectedClient.ResumeLayout(false);
            this.tcClient.ResumeLayout(false);
            this.tpClient.ResumeLayout(false);
            this.tpUser.ResumeLayout(false);
            this.tpUser.PerformLayout();
            this.tpGeneralConfig.ResumeLayout(false);
            this.tpGeneralConfig.PerformLayout();
            this.tpZone.ResumeLayout(false);
            this.tlpZoneTab.ResumeLayout(false);
            this.tlpZoneTab.PerformLayout();
            this.panelTopZone.ResumeLayout(false);
            this.panelTopZone.PerformLayout();
            this.panelBottomZone.ResumeLayout(false);
            this.panelBottomZone.PerformLayout();
            this.tpPGM.ResumeLayout(false);
            this.tpPGM.PerformLayout();
            this.tpPartition.ResumeLayout(false);
            this.tlpPartition.ResumeLayout(false);
            this.tpSummary.ResumeLayout(false);
            this.tpSummary.PerformLayout();
            this.tpKeyboard.ResumeLayout(false);
            this.tpKeyboard.PerformLayout();
            this.tpEvents.ResumeLayout(false);
            this.tpEvents.PerformLayout();
            this.tlpSelectedClientLayout.ResumeLayout(false);
            this.tlpSelectedClientLabel.ResumeLayout(false);
            this.tlpSelectedClientLabel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private HomeAlarm.UI.Controls.Base.CTabControl tcClient;
        private System.Windows.Forms.TabPage tpClients;
        private System.Windows.Forms.TabPage tpClient;
        private System.Windows.Forms.TabPage tpUser;
        private HomeAlarm.UI.Controls.Base.ImageButton btnAdd;
        private HomeAlarm.UI.Controls.UserTable userTable;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.TableLayoutPanel tlpLayout;
        private HomeAlarm.UI.Controls.Base.ImageButton ibUpload;
        private HomeAlarm.UI.Controls.Base.ImageButton ibDownload;
        private HomeAlarm.UI.Controls.Base.ImageButton ibClientInformation;
        private HomeAlarm.UI.Controls.Base.CTabControl tcMain;
        private System.Windows.Forms.TabPage tpSelectedClient;
        private System.Windows.Forms.TableLayoutPanel tlpClients;
        private System.Windows.Forms.Panel panelClientsHeader;
        private System.Windows.Forms.TableLayoutPanel tlpSelectedClient;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private HomeAlarm.UI.Controls.Base.ImageButton ibSummary;
        private HomeAlarm.UI.Controls.Base.ImageButton ibPGMs;
        private HomeAlarm.UI.Controls.Base.ImageButton ibPartitions;
        private HomeAlarm.UI.Controls.Base.ImageButton ibZones;
        private HomeAlarm.UI.Controls.Base.ImageButton ibGeneralConfig;
        private System.Windows.Forms.TableLayoutPanel tlpSelectedClientLayout;
        private System.Windows.Forms.TableLayoutPanel tlpSelectedClientLabel;
        private HomeAlarm.UI.Controls.Base.ImageButton ibHome;
        private HomeAlarm.UI.Controls.Base.ImageButton ibAdd;
        private HomeAlarm.UI.Controls.PanelLabelText lblClient;
        private System.Windows.Forms.TabPage tpGeneralConfig;
        private HomeAlarm.UI.Controls.Client.ClientPanel clientPanel;
        private System.Windows.Forms.TabPage tpZone;
        private System.Windows.Forms.Label lblClients;
        private System.Windows.Forms.TabPage tpPGM;
        private HomeAlarm.UI.Controls.PGMTable pgmTable;
        private System.Windows.Forms.TabPage tpPartition;
        private System.Windows.Forms.TableLayoutPanel tlpPartition;
        private HomeAlarm.UI.Controls.GeneralConfig.GeneralConfigPanel generalConfigPanel;
        private System.Windows.Forms.TabPage tpSummary;
        private HomeAlarm.UI.Controls.Summary.SummaryPanel summaryPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmiImportClient;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportClient;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.TabPage tpLogin;
        private HomeAlarm.UI.Controls.LoginPanel loginPanel;
        private System.Windows.Forms.Panel panelPLogin;
        private HomeAlarm.UI.Controls.Base.ImageButton ibUsers;
        private System.Windows.Forms.TableLayoutPanel tlpZoneTab;
        private System.Windows.Forms.Panel panelTopZone;
        private HomeAlarm.UI.Controls.ZoneTable zoneTable;
        private System.Windows.Forms.Panel panelBottomZone;
        private System.Windows.Forms.ComboBox cbZoneModel;
        private System.Windows.Forms.Label labelZoneTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmiTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoneTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmiPartitionTemplate;
        private HomeAlarm.UI.Controls.Base.ImageButton ibZoneModelAdd;
        private HomeAlarm.UI.Controls.Partition.PartitionPanelWTempl partitionPanel1;
        private HomeAlarm.UI.Controls.Partition.PartitionPanelWTempl partitionPanel2;
        private System.Windows.Forms.ToolStripMenuItem tsmiUsers;
        private System.Windows.Forms.ToolStripMenuItem tsmiManual;
        private System.Windows.Forms.ToolStripMenuItem softwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.TabPage tpKeyboard;
        private HomeAlarm.UI.Controls.Base.ImageButton ibKeyboard;
        private HomeAlarm.UI.Controls.KeyboardTable keyboardTable;
        private System.Windows.Forms.TabPage tpEvents;
        private HomeAlarm.UI.Controls.Base.ImageButton ibEvents;
        private HomeAlarm.UI.Controls.EventTable eventTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiLingua;
        private System.Windows.Forms.ToolStripMenuItem portuguêsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem españolToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Panel panelClients;
        private HomeAlarm.UI.Controls.ClientTable clientTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportBuffer;
    }
}
